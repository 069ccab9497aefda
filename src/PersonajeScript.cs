using UnityEngine;
using System.Collections;

//Script general de los personajes ======================================================
//Controla el movimiento, el destruido y los efectos de destruido del personaje asignado
public class PersonajeScript : MonoBehaviour {

	public Sprite Sprite1, Sprite2; //Sprites asignados por defecto
	/// <summary>
	/// These destroy zones are 30 units out, much wider than the boss bounds of ±8.
	/// </summary>
	private Vector2 PosOnDestroyAbajo, PosOnDestroyArriba, PosOnDestroyDerecha, PosOnDestroyIzquierda; // Posiciones de confinacion de la camara en pantalla, zonas de destruccion
	private bool muerto; //Variable booleana que indica si ha sido destruido en personaje

//===============================METODOS ESTANDARD UNITY==========================================//
//================================================================================================//
//Metodo donde se le asignan los valores de destruccion y se le otorga movimiento al sistema
	void Start () {
		// Must run in Start. The child pieces need the parent's gravity and launch force before
		// they are shown on breaking.
		igualarGravedad(); //Le da la misma gravedad a los trozos en lo premios especiales que se rompen
		PosOnDestroyAbajo = new Vector2(0,-30);
		PosOnDestroyArriba = new Vector2(0,30);
		PosOnDestroyDerecha = new Vector2(30,0);
		PosOnDestroyIzquierda = new Vector2(-30,0);
	}
	
	//Update, metodo que controla si el personaje ha sido tocado
	void Update () {
		if(TouchController.instance != null){ //Se produce si existe, pero puede pasar que al llamar al nivel no este
			// Starts a touch check every frame. Each one waits a little real time before reading
			// the touched object.
			StartCoroutine(isTouchedThisObject());
		}
	}

	void FixedUpdate () { //Delimita zonas para poder eliminar personajes ya fuera de la camara
		PositionDestroy();
	}
//================================================================================================//

//======================================LOGICA CPU================================================//
//Corrutina para detectar si ha tocado este objeto, ya sea con TouchController o 
//con el metodo de MouseDebugController
	IEnumerator isTouchedThisObject () {
		yield return StartCoroutine(mycoroutine.realWaitForSeconds(0.001f));
		if(TouchController.instance.touchedObject == gameObject) {
			if(!muerto){
				// A normal character swaps its sprite, scores 100 and stays in the scene. A bomb
				// takes off 500 points and one life, explodes and is destroyed.
				if(gameObject.tag != "Bomba"){ //Si tiene el tag bomba hara una funcion diferente
					AudioController.instance.golpe();
					gameObject.GetComponent<SpriteRenderer>().sprite = Sprite2; //Cambia el sprite, para el efecto de la muerte y el efecto debajo
					GamePlayController.instance.SetSumPuntuacion(100); //Suma puntos
					muerto = true;
				}else if(gameObject.tag == "Bomba"){
					AudioController.instance.bomba();
					EffectsController.instance.StartCoroutine(EffectsController.instance.Explosion(gameObject.transform.position)); //Necesitamos la posicion para la funcion
					GamePlayController.instance.SetSumPuntuacion(-500); //Al darle a una bomba resta puntos
					GamePlayController.instance.Lifes(1); //Resta una vida
					muerto = true;
					Destroy(gameObject); //Eliminado del personaje
				}
				// This still runs after Destroy because destruction happens at the end of the
				// frame. The Bomba tag matches none of the break effects.
				efectosMuerte();
			}
		}
	}
//Metodo que comprueba las zonas de destruccion del personaje, y en caso de estar fuera de camara lo elimina
	void PositionDestroy () {
		if(gameObject.transform.position.y <= PosOnDestroyAbajo.y){
			Destroy(gameObject);
		}
		if(gameObject.transform.position.y >= PosOnDestroyArriba.y){
			Destroy(gameObject);
		}
		if(gameObject.transform.position.x <= PosOnDestroyIzquierda.x){
			Destroy(gameObject);
		}
		if(gameObject.transform.position.x >= PosOnDestroyDerecha.x){
			Destroy(gameObject);
		}
	}
	/*En caso de personaje especial lanza su efecto de rotura. Dependiendo del tag del personaje
	 * se llama a la corrutina correspondiente
	 */
	void efectosMuerte () {
		if(gameObject.tag == "Galleta"){
			StartCoroutine(GamePlayController.instance.galletaBroke(gameObject));
		}
		if(gameObject.tag == "Piruleta"){
			StartCoroutine(GamePlayController.instance.piruletaBroke(gameObject));
		}
		if(gameObject.tag == "Tortitas"){
			StartCoroutine(GamePlayController.instance.tortitaBroke(gameObject));
		}
		if(gameObject.tag == "Helado"){
			StartCoroutine(GamePlayController.instance.heladoBroke(gameObject));
		}
		if(gameObject.tag == "Magdalena"){
			StartCoroutine(GamePlayController.instance.magdalenaBroke(gameObject));
		}
	}

	/// <summary>
	/// Piruleta needs three children with Rigidbody2D and Galleta nine. Each child gets the
	/// parent's gravity scale and the same addforce push once.
	/// </summary>
	void igualarGravedad () { //Al tener trozos dependientes de su padre, si no se le da su mismo gravedad no podra caer correctamente
		if(gameObject.tag == "Piruleta"){
			for(int i = 0;i < 3;i++){
				GameObject temporalyObject = gameObject.transform.GetChild(i).gameObject;//Cogemos los hijos del personaje
				temporalyObject.GetComponent<Rigidbody2D>().gravityScale = gameObject.GetComponent<Rigidbody2D>().gravityScale; //Les ponemos la misma gravedad
				temporalyObject.GetComponent<Rigidbody2D>().AddForce(GamePlayController.instance.addforce); //Les hace salir disparados como el padre
			}
		}
		if(gameObject.tag == "Galleta"){
			for(int i = 0;i < 9;i++){
				GameObject temporalyObject = gameObject.transform.GetChild(i).gameObject;
				temporalyObject.GetComponent<Rigidbody2D>().gravityScale = gameObject.GetComponent<Rigidbody2D>().gravityScale;
				temporalyObject.GetComponent<Rigidbody2D>().AddForce(GamePlayController.instance.addforce);
			}
		}
	}
}
