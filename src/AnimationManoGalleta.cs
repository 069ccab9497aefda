using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the cookie and hand animations together: first after one second, then every five seconds,
/// for as long as the coroutine keeps running.
/// </summary>
public class AnimationManoGalleta : MonoBehaviour {

	/*Obtencion de los componentes necesarios*/
//================================================================================================//
	[SerializeField]
	private Animator animatorGalleta;		//Obtencion del animator de la galleta

	[SerializeField]
	private Animator animatorMano;		//Obtencion del animator de la mano
//================================================================================================//

//===============================METODOS ESTANDARD UNITY==========================================//
	/*Se inicia la corrutina de animacion*/
	void Start () {
		StartCoroutine(animacion());
	}

	/*Durante la ejecucion, la unica funcion o carga que tendran estos objetos es la corutina que los
	 * reproduce en bucle*/
	
	void Update () {
		
	}
//================================================================================================//

//==========================CORRUTINAS Y METODOS GENERALES========================================//
	/*Corutina de animacion de los dos objetos*/
	IEnumerator animacion(){
		/*Se inicia un tiempo de espera de 1 segundo*/
		yield return new WaitForSeconds(1);
		// This loop has no exit. It ends only when the coroutine is stopped or the object is
		// deactivated or destroyed.
		while(true){

			/*Se reproducen a la vez los animator de cada objeto, en este caso se activan los dos 
			 * a la vez y no de uno en uno*/
			animatorGalleta.Play("galletaanim");
			animatorMano.Play("manoanim");

			/*Una vez se han reproducido, se genera una espera y se inicia el bucle de nuevo*/
			yield return new WaitForSeconds(5);
		}
	}
//================================================================================================//
}
