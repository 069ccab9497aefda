using UnityEngine;
using System.Collections;

public static class mycoroutine {
////////////////////////////////////////////////////
	//Corrutina de espera que no detiene el juego
	public static IEnumerator realWaitForSeconds(float time){
		float start = Time.realtimeSinceStartup; //Usa el tiempo real y no el tiempo escalado del juego
		// Checked once per frame, so even a very short wait lasts at least one frame.
		while(Time.realtimeSinceStartup < start + time){
			yield return null;
		}
	}
////////////////////////////////////////////////////
}
