/*
 * Spawns short-lived particle effects at given 2D points and destroys them once the effect's run
 * time has passed. Each public method is a coroutine, so callers must run it through
 * StartCoroutine, as the touch handler does for Golpe; calling it directly does nothing. Awake
 * publishes the component through the static instance field, which other scripts use to reach the
 * two assigned prefabs.
 */
using UnityEngine;
using System.Collections;

public class EffectsController : MonoBehaviour {

	#region Controlador de partículas en el juego

	public static EffectsController instance;

	public GameObject EfectoGolpe;

	public GameObject EfectoExplosion; 




	#endregion

	void Awake () {

		instance = this; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//Partículas
	public IEnumerator Golpe(Vector2 tapPoint) {


		// In portrait (height greater than width) the hit effect always plays; in landscape it
		// plays only while GamePlayController allows touches.
		if(Screen.height > Screen.width){

			GameObject TemporalyEffect = Instantiate (EfectoGolpe, new Vector3 (tapPoint.x,tapPoint.y, 1f), Quaternion.identity) as GameObject;
			
			// The wait reads duration from the prefab rather than the clone, so the clone lives
			// for the prefab's configured run time.
			yield return new WaitForSeconds (EfectoGolpe.GetComponent<ParticleSystem>().duration);
			Destroy (TemporalyEffect.gameObject);


		}else{

			if(GamePlayController.instance.canTouch == true){
				
				GameObject TemporalyEffect = Instantiate (EfectoGolpe, new Vector3 (tapPoint.x,tapPoint.y, 1f), Quaternion.identity) as GameObject;
				
				yield return new WaitForSeconds (EfectoGolpe.GetComponent<ParticleSystem>().duration);
				Destroy (TemporalyEffect.gameObject);
				
				
			}



		}


	

	}


	//Partículas
	public IEnumerator Explosion(Vector2 BombPosition) {


		if(Screen.height > Screen.width){


			GameObject TemporalyObjectBomb = Instantiate (EfectoExplosion, new Vector3 (BombPosition.x, BombPosition.y, 1f), Quaternion.identity) as GameObject;
			
			// Lifetime comes from the explosion prefab's particle duration.
			yield return new WaitForSeconds (EfectoExplosion.GetComponent<ParticleSystem>().duration);
			Destroy (TemporalyObjectBomb.gameObject);


		}else{

			GameObject TemporalyObjectBomb = Instantiate (EfectoExplosion, new Vector3 (BombPosition.x, BombPosition.y, 1f), Quaternion.identity) as GameObject;
			
			yield return new WaitForSeconds (EfectoExplosion.GetComponent<ParticleSystem>().duration);
			Destroy (TemporalyObjectBomb.gameObject);

		}
		

	}



	//Partículas Explosión gigante
	public IEnumerator GiantExplosion(Vector2 BombPosition) {


		GameObject TemporalyObjectBomb = Instantiate (EfectoExplosion, new Vector3 (BombPosition.x, BombPosition.y, 1f), Quaternion.identity) as GameObject;


		// Sets the root system and its first two children to size 5; the prefab needs at least two
		// children with a ParticleSystem, or GetChild or GetComponent fails here.
		TemporalyObjectBomb.GetComponent<ParticleSystem> ().startSize = 5;


		TemporalyObjectBomb.gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().startSize = 5;  

		TemporalyObjectBomb.gameObject.transform.GetChild (1).gameObject.GetComponent<ParticleSystem> ().startSize = 5; 




		


		yield return new WaitForSeconds (EfectoExplosion.GetComponent<ParticleSystem>().duration);
		Destroy (TemporalyObjectBomb.gameObject);

	}





}
