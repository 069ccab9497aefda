using UnityEngine;
using System.Collections;
using UnityEngine.UI;

//Script de jefes, controla los comportamientos y tipo de muertes del jefe asignado a la instancia.
//Script reusado del script personajes para un cambio menor en el comportamiento
public class JefeScript : MonoBehaviour {

	/*Variables destinadas al desplazamiento y colocacion de los trozos de los jefes*/
	[SerializeField]
	private int vidaTotal; //Variable int sobre la vida total del jefe
	/// <summary>
	/// Set from vidaTotal in Start. Each tap takes one point off, and death starts once it reaches
	/// zero or below.
	/// </summary>
	private int vida; //Variable int sobre la vida actual del jefe

	[SerializeField]
	private int ListaDeTrozos;	//Variable que indica los trozos que tiene el jefe
	/// <summary>
	/// animacionGolpe reads indexes 1 to 5, so every boss except TrozoDonut needs at least six
	/// sprites here.
	/// </summary>
	public Sprite[] fotogramas;		//Array con los sprites del jefe en funcion de la vida actual
	[SerializeField]
	private bool easyMov;		//Variable de movimiento del jefe; si es seguido rapido o no

	[SerializeField]
	private Vector2 ArribaYAbajoVel;
	private Vector2 PosOnDestroyArriba, PosOnDestroyAbajo, PosOnDestroyDerecha, PosOnDestroyIzquierda;
	[SerializeField]
	private Vector2[] localPosOfChilds;		//Vector de posiciones para la clase donut
	[SerializeField]
	private float VelDelimited;		//Velocidad delimitada de avance del jefe
	[SerializeField]
	private Sprite[] pegotes;		//Sprites de muerte del jefe

	private bool isTimeToTrozos, muerto, isLevel100; //Variables privadas de muerte del jefe

//===============================METODOS ESTANDARD UNITY==========================================//
//================================================================================================//
//Start, metodo destinado a comprobar si el juego esta en el modo ultranivel y se encarga de dar varios 
//valores iniciales
	void Start () {
		// In level 100 a beaten boss calls fixUltNivel and destroys itself instead of setting
		// muerto.
		if( GamePlayController.instance.nivel == 100 ){ //Modo ultranivel
			isLevel100 = true;
		}
		vida = vidaTotal;	//Inicializa los valores de vida actuales
 		// Initial vertical push. movimientoJefe then keeps the boss inside the ±8 box set below.
 		GetComponent<Rigidbody2D>().AddForce(new Vector2(0,ArribaYAbajoVel.y));
		// Bounds of 8 units on each axis. movimientoJefe pushes the boss back when it passes them.
		PosOnDestroyAbajo = new Vector2(0,-8);
		PosOnDestroyArriba = new Vector2(0,8);
		PosOnDestroyDerecha = new Vector2(8,0);
		PosOnDestroyIzquierda = new Vector2(-8,0);
		StartCoroutine(HabilidadEspecial());	//Iniciacion de corrutina de habilidad
	}
	
	//Update, metodo para comprobar si toco algun objeto y rotacion del jefe donut
	void Update () {
		if(TouchController.instance != null){
			// A new check starts every frame. Its wait uses real time, so it still finishes while
			// the game's time scale is zero.
			StartCoroutine(isTouchedThisObject());
		}
		rotateDonut();
	}

	void FixedUpdate () { //Llama al movimiento del jefe y comprueba si ha muerto
		movimientoJefe();
		JefeMuerto();
	}
//================================================================================================//
//======================================LOGICA CPU================================================//
//================================================================================================//
//Corrutina que comprueba si se ha tocado algun objeto
	IEnumerator isTouchedThisObject () {
		yield return StartCoroutine(mycoroutine.realWaitForSeconds(0.001f));
		// A tap from either input costs one health point and adds 100 to the score.
		if(TouchController.instance.touchedObject == gameObject) {	//Comprobacion del touch de la pantalla
			if(!muerto && vida > 0){
				AudioController.instance.golpe();
				vida -= 1;		//Le resta vida en funcion del ataque
				print(vida);
				GamePlayController.instance.SetSumPuntuacion(100); //Le da puntos al jugador
				if(vida <= 0){		//Cuando ha finalizado de limpiarse el jefe, le da notificacion
					StartCoroutine(animacionMuerte());
				}
				// The hit animation also runs on the killing tap, so the last sprite change
				// happens alongside the death sequence.
				StartCoroutine(animacionGolpe());		//En caso de golpeado, animacion de golpe
			}
		}
	}
//Comprobacion de que el jefe ha sido destruido
	void JefeMuerto () {
		if(muerto){
			GamePlayController.instance.jefeMuerto = true;
		}
	}
//Movimiento del jefe dentro de los limites de la camara
	void movimientoJefe () {
		// Some deaths destroy the Rigidbody2D, and this check stops all movement after that.
		if(gameObject.GetComponent<Rigidbody2D>() != null){
			// Vertical bounds are tested first. While the boss is out of range vertically, it gets
			// no horizontal force in that step.
			if(gameObject.transform.position.y > PosOnDestroyArriba.y){ //Movimiento de repositon (salto hacia abajo)
				gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0,-ArribaYAbajoVel.y));
			}
			else if(gameObject.transform.position.y < PosOnDestroyAbajo.y){ //Movimiento de repositon (salto hacia arriba)
				gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0,ArribaYAbajoVel.y));
			}
			else if(gameObject.transform.position.x < PosOnDestroyIzquierda.x){ //Control de pos para no salirte de la camara
				// Force is only added while speed is under VelDelimited, which caps how fast the
				// boss returns from the edge.
				if(gameObject.GetComponent<Rigidbody2D>().velocity.x < VelDelimited){ //Control de velocidad para no superar limite
					gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(ArribaYAbajoVel.x,0));
				}
			}
			else if(gameObject.transform.position.x > PosOnDestroyDerecha.x){ //Control de pos para no salirte de la camara
				if(gameObject.GetComponent<Rigidbody2D>().velocity.x > -VelDelimited){ //Control de velocidad para no superar limite
					gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-ArribaYAbajoVel.x,0));
				}
			}
			else{ //Si no entra en los ifs especiales, que siga avanzando de forma random en el eje x
				// The integer Random.Range gives -50 to 49, a small sideways jitter that leans
				// slightly to the left.
				gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-50,50),0));
			}
		}
	}
//================================================================================================//
//================================================================================================//
//================================================================================================//
	IEnumerator animacionMuerte(){ //La muerte del jefe puede variar entre diferentes sprites, se controla por tags
		if(gameObject.tag == "JefeTarrina"){
			gameObject.GetComponent<SpriteRenderer>().sprite = pegotes[0];
			Destroy(gameObject.GetComponent<Rigidbody2D>());
			Destroy(gameObject.GetComponent<BoxCollider2D>());
			if(!isLevel100){
				GamePlayController.instance.jefeMuertoComprobacion = true;
				yield return new WaitForSeconds(3);
				muerto = true;
			}else{
				yield return new WaitForSeconds(3);
				fixUltNivel();
				Destroy(gameObject);
			}
		}
		else if(gameObject.tag == "JefeBatido" || gameObject.tag == "JefeTarta" || gameObject.tag == "JefeMagdalena" || gameObject.tag == "JefeTortitas"){
			gameObject.GetComponent<SpriteRenderer>().sprite = pegotes[0];
			Destroy(gameObject.GetComponent<Rigidbody2D>());
			Destroy(gameObject.GetComponent<BoxCollider2D>());
			if(!isLevel100){
				GamePlayController.instance.jefeMuertoComprobacion = true;
				yield return new WaitForSeconds(3);
				muerto = true;
			}else{
				yield return new WaitForSeconds(3);
				fixUltNivel();
				Destroy(gameObject);
			}
		}
		else if(gameObject.tag == "JefeDonut"){ //Muerte del jefe donut, se divide en dos trozos y se quita el padre
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			// Each of the two children needs a Rigidbody2D, a SpriteRenderer, BoxCollider2Ds and a
			// JefeScript. Its colliders turn on one second after launch, so the second piece
			// becomes tappable about two seconds in.
			for(int i=0; i<2; i++){
				GameObject temporalyObject = gameObject.transform.GetChild(i).gameObject;
				temporalyObject.transform.localPosition = localPosOfChilds[i];
				temporalyObject.GetComponent<Rigidbody2D>().WakeUp();
				temporalyObject.GetComponent<SpriteRenderer>().enabled = true;
				temporalyObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-50,50),Random.Range(-50,50)));
				yield return new WaitForSeconds(1);
				BoxCollider2D[] temporalyColl = temporalyObject.GetComponents<BoxCollider2D>(); //Cada trozo necesita dos collider
				for(int b = 0;b < temporalyColl.Length; b++){
					temporalyColl[b].enabled = true;
				}
				temporalyObject.GetComponent<JefeScript>().enabled = true;
			}
			isTimeToTrozos = true; //Deja paso al comportamiento de la clase trozo
			// Disabling this component stops Update and FixedUpdate, so the hidden parent no
			// longer moves or takes taps. The pieces carry on with their own scripts.
			gameObject.GetComponent<JefeScript>().enabled = false; //Se desactiva en comportamiento del jefe
			Debug.Log(isTimeToTrozos);
		}
		else if(gameObject.tag == "TrozoDonut"){ //Comprueba si le has dado a los dos trozos mediante contador
			// The counter lives in GamePlayController and is shared by both pieces. The first
			// piece to die is destroyed, and the second one finishes the boss.
			GamePlayController.instance.trozosMuertos++; //Suma contador trozos
			if(GamePlayController.instance.trozosMuertos == 1){ //Elimina el primero
				Destroy(gameObject);
			}
			// Outside level 100 the second piece is kept alive so that its FixedUpdate can report
			// muerto.
			if(GamePlayController.instance.trozosMuertos >= 2){ //Activa el segundo y deja paso a gameController para comprobar que ha finalizado nivel con tr
				if(!isLevel100){
					GamePlayController.instance.jefeMuertoComprobacion = true; //Permiso para ejecutar logica tutorial
					muerto = true; //Permitir que GameController pase al siguiente nivel
				}else{
					fixUltNivel();
					Destroy(gameObject);
				}
			}
		}
		/*Comportamiento basado en ocultar el jefe y mostrar sus trozos, y al final del tiempo 
		 * se da por muerto el jefe correspondiente
		 */
		else if(gameObject.tag == "JefePiruleta"){ 
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			for(int i=0; i<3; i++){
				GameObject temporalyObject = gameObject.transform.GetChild(i).gameObject;
				temporalyObject.transform.localPosition = localPosOfChilds[i];
				temporalyObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-50,50),Random.Range(-50,50)));
				temporalyObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			// Unlike the other deaths, this branch does not check isLevel100. It always sets the
			// check flag, and after 5 seconds it sets jefesDestroy to 10.
			GamePlayController.instance.jefeMuertoComprobacion = true;
			yield return new WaitForSeconds(5);
			GamePlayController.instance.jefesDestroy = 10; //Moneda especial de estos jefes
			muerto = true;
		}
		else{ //Caso por defecto de muerte
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			for(int i=0; i<2; i++){
				GameObject temporalyObject = gameObject.transform.GetChild(i).gameObject;
				temporalyObject.transform.localPosition = localPosOfChilds[i];
				temporalyObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-50,50),Random.Range(-50,50)));
				temporalyObject.GetComponent<SpriteRenderer>().enabled = true;
			}
			if(!isLevel100){
				GamePlayController.instance.jefeMuertoComprobacion = true;
				yield return new WaitForSeconds(5);
				muerto = true;
			}else{
				yield return new WaitForSeconds(5);
				fixUltNivel();
				Destroy(gameObject);
			}
		}
	}
//Corrutina de la habilidad especial de los jefes en concreto
	IEnumerator HabilidadEspecial () {
		Debug.Log("habilidadEspecial");
		// These bosses spawn personajes[0] at their own position every 3 seconds until the
		// coroutine stops.
		if(gameObject.tag == "JefeMagdalena" || gameObject.tag == "JefeTortitas" || gameObject.tag == "JefePolo"){
			while(true){ //Instancia especial que genera un personaje cada x tiempo
				Instantiate(GamePlayController.instance.personajes[0],gameObject.transform.position,Quaternion.identity);
				Debug.Log("habilidad");
				yield return new WaitForSeconds(3);
			}
		}
		if(gameObject.tag == "JefePiruleta"){
			// Six minions appear at offsets of one unit to the left and right: level, above and
			// below, all at z 0.
			while(true){ //Esta habilidad genera 6 personajes a la vez alrededor del jefe cada x tiempo
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x-1,gameObject.transform.position.y,0),Quaternion.identity);
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x+1,gameObject.transform.position.y,0),Quaternion.identity);
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x-1,gameObject.transform.position.y-1,0),Quaternion.identity);
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x-1,gameObject.transform.position.y+1,0),Quaternion.identity);
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x+1,gameObject.transform.position.y-1,0),Quaternion.identity);
				Instantiate(GamePlayController.instance.personajes[0],new Vector3(gameObject.transform.position.x+1,gameObject.transform.position.y+1,0),Quaternion.identity);
				yield return new WaitForSeconds(3);
			}
		}
	}
	/*Como se contaban los golpes en base a los sprites generados dividiendo la vida total por la
	 * cantidad de sprites, se usan unos porcentajes deseados y se generan unos numeros
	 * aproximados de vida restante en funcion de la vida total*/
	IEnumerator animacionGolpe(){
		if(gameObject.tag != "TrozoDonut"){ //Tiñe el sprite y cambia el fotograma segun la vida restante
			// A red tint for 0.3 seconds of scaled time.
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0.5f, 0.5f, 1f);
			if(vida <= vidaTotal/1.25 && vida > vidaTotal/1.65){
				gameObject.GetComponent<SpriteRenderer>().sprite = fotogramas[1];
			}else if(vida <= vidaTotal/1.65 && vida > vidaTotal/2){
				gameObject.GetComponent<SpriteRenderer>().sprite = fotogramas[2];
			}else if(vida <= vidaTotal/2 && vida > vidaTotal/3){
				gameObject.GetComponent<SpriteRenderer>().sprite = fotogramas[3];
			}else if(vida <= vidaTotal/3 && vida > vidaTotal/4){
				gameObject.GetComponent<SpriteRenderer>().sprite = fotogramas[4];
			}else if(vida <= vidaTotal/4 && vida > vidaTotal/5){
				gameObject.GetComponent<SpriteRenderer>().sprite = fotogramas[5];
			}
			yield return new WaitForSeconds(0.3f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
		}
		else{ //Devolver a la normalidad en trozos
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0.5f, 0.5f, 1f);
			yield return new WaitForSeconds(0.3f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
		}
	}

	void rotateDonut () { //En funcion de si es el jefe Donut, gira al tiempo del deltatime
		if(gameObject.tag == "JefeDonut"){
			// Turns 30 degrees per second in the negative direction around the z axis.
			gameObject.transform.Rotate(Vector3.forward * -30 * Time.deltaTime);
		}
	}
	/*Comprueba si solo era el ultimo jefe y no el jefe seleccionado el que hay que matar*/
	void fixUltNivel(){ 
		if(gameObject.tag == "JefeGalleta"){ //Monedas asignadas al nivel a superar
			GamePlayController.instance.jefesDestroy = 1;
		}
		else if(gameObject.tag == "JefeCaramelo"){
			GamePlayController.instance.jefesDestroy = 2;
		}
		else if(gameObject.tag == "JefeTarrina"){
			GamePlayController.instance.jefesDestroy = 3;
		}
		else if(gameObject.tag == "JefeBatido"){
			GamePlayController.instance.jefesDestroy = 4;
		}
		else if(gameObject.tag == "JefeTarta"){
			GamePlayController.instance.jefesDestroy = 5;
		}
		else if(gameObject.tag == "JefeMagdalena"){
			GamePlayController.instance.jefesDestroy = 6;
		}
		else if(gameObject.tag == "JefeTortitas"){
			GamePlayController.instance.jefesDestroy = 7;
		}
		else if(gameObject.tag == "TrozoDonut"){
			GamePlayController.instance.jefesDestroy = 8;
		}
		else if(gameObject.tag == "JefePolo"){
			GamePlayController.instance.jefesDestroy = 9;
		}
	}
}
