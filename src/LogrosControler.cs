/*
 * Detects newly met achievements every physics step and shows them, with a coin reward that counts
 * up, on a panel that persists across scenes. LogrosConseguir writes a pending achievement index
 * into LogroDesbloqueadoTemp. The coroutine started right after it in FixedUpdate reads that
 * index, marks the achievement in GameController, pays coins from MainMenuController's reward
 * table and resets the index to -1. NotificationPush reuses the same panel, texts and animations
 * for messages from other scripts. The debug level is excluded from detection and display.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class LogrosControler : MonoBehaviour {

	public static LogrosControler instance; 


	GameObject logrosPrefab;



	public int LogroDesbloqueadoTemp;

	public Text textoLogroDesc;


	Text textoMonedas; 
	float[] numMonedas; 

	int nivelesCompletados;


	public Image moneda; 

	// Use this for initialization
	void Awake () {


		logrosPrefab = this.gameObject; 

		MakeSingleton();

		// -1 means no achievement is waiting; both the detector and the panel coroutine test
		// against it.
		LogroDesbloqueadoTemp = -1; 

		// The coin text is child 1 of child 0 of this panel's child 0.
		textoMonedas = logrosPrefab.transform.GetChild (0).gameObject.transform.GetChild (0).gameObject.transform.GetChild (1).gameObject.GetComponent<Text> ();  

	}
	
	void Start () {

		// Refers to MainMenuController's array indexed by achievement number, so that controller
		// must exist by this Start.
		numMonedas = MainMenuController.instance.monedasGanadasPorLogro; 
	

	}


	void FixedUpdate()
	{
		LogrosConseguir (); 


		// A new panel coroutine starts every fixed step; only one passes the guard for a given
		// achievement, because it flags it as earned before its first wait.
		StartCoroutine (controlOfPanel ());






	}


	void MakeSingleton(){
		
		
		if (instance != null) {
			
			Destroy(gameObject);
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		
	}









	IEnumerator controlOfPanel()
	{

		if (Application.loadedLevelName.Equals("NivelDebug") == false) {

			if (LogroDesbloqueadoTemp > -1 && GameController.instance.archievements [LogroDesbloqueadoTemp] == false) {

				AudioController.instance.logro(); 

				gameObject.GetComponent<Animator> ().Play ("LogrosAparecer"); 

				GameController.instance.archievements [LogroDesbloqueadoTemp] = true;

				// Keeps the index for the reward after the waits, since LogrosConseguir runs every
				// step and may write another pending index meanwhile.
				int logroMostrado = LogroDesbloqueadoTemp; 

				string[] textoDelLogro = IdiomController.instance.Logros();


				Debug.Log (textoLogroDesc.name); 

			
				textoLogroDesc.text = IdiomController.instance.LogrosTextoCON () + " \" " + textoDelLogro[LogroDesbloqueadoTemp] + " \" " + IdiomController.instance.LogrosTextoDesbloqueadoCON ();

				textoMonedas.text = GameController.instance.coins.ToString("F0"); 



				yield return new WaitForSeconds (1f); 

				// Coins are added and saved before the count-up, which rebuilds the old total by
				// subtracting the reward again.
				GameController.instance.coins += (int)numMonedas[logroMostrado]; 

				GameController.instance.Save (); 

				AudioController.instance.monedas(); 

			
				// Starts the displayed count at the old total and steps by 4 every 0.1s; a 10-coin
				// reward shows old, old+4, old+8 and then the real total.
				int gameCoins = GameController.instance.coins - (int)numMonedas[logroMostrado]; 



				while( gameCoins < GameController.instance.coins){

					textoMonedas.text = gameCoins.ToString("F0"); 

					yield return new WaitForSeconds (0.1f); 

					gameCoins += 4; 
				}
				textoMonedas.text = GameController.instance.coins.ToString("F0"); 




				yield return new WaitForSeconds (1f); 

				gameObject.GetComponent<Animator> ().Play ("LogrosDesaparecer"); 

				// Clearing the index lets a later step pick up any achievement still unflagged, so
				// pending ones are shown one at a time.
				LogroDesbloqueadoTemp = -1; 

			}

		}


		yield return new WaitForSeconds (1f); 


	}


	void LogrosConseguir()
	{



		// Checks run in order and each overwrites the index, so when several are met in one step
		// the last listed wins and the others wait for a later step.
		if (Application.loadedLevelName.Equals ("NivelDebug") == false) {
		

			//Llega al mundo 2
			if (GameController.instance.levels [10] == true && GameController.instance.archievements [2] == false) {

				LogroDesbloqueadoTemp = 2; 

			}
			
			
			//Logro 3 Llega al mundo 3
			if (GameController.instance.levels [30] == true && GameController.instance.archievements [3] == false) {
				
				LogroDesbloqueadoTemp = 3; 
				
				
			}
			
			
			
			
			//Logro 4 llega al mundo 4
			if (GameController.instance.levels [50] == true&& GameController.instance.archievements [4] == false) {
				
				
				LogroDesbloqueadoTemp = 4; 
				
			}
			
			
			//Logro 5 llega al mundo 5
			if (GameController.instance.levels [70] == true&& GameController.instance.archievements [5] == false) {
				
				
				LogroDesbloqueadoTemp = 5; 
				
			}
			
			//Logro 6 llega al mundo 6
			if (GameController.instance.levels [80] == true && GameController.instance.archievements [6] == false) {
				
				LogroDesbloqueadoTemp = 6; 
				
			}
			
			//Logro 7 llega al mundo 7
			if (GameController.instance.levels [90] == true && GameController.instance.archievements [7] == false) {
				
				LogroDesbloqueadoTemp = 7; 
				
			}
			
			
			//Logro 8 Termina el mundo 1
			if (GameController.instance.highScoreOfLevels [99] > 0 && GameController.instance.archievements [8] == false) {
				
				LogroDesbloqueadoTemp = 8; 
				
			}
			
			
			//Logro 9 Consigue suficientes puntos en los 100 niveles
			if (Application.loadedLevelName.Equals("MenuNiveles") == true) {

				int n = 0; 

				for(int i = 0; i < GameController.instance.highScoreOfLevels.Length; i++){


					// A level counts when its high score exceeds two thirds of its maximum, e.g. a
					// maximum of 300 needs more than 200; this runs only in MenuNiveles, and n
					// must reach exactly 100.
					if(GameController.instance.highScoreOfLevels[i] > MenuNiveles.instance.MaxPoints[i] / 1.5){
							n ++; 
					}
				

				}

				if(n == 100){

					LogroDesbloqueadoTemp = 9; 

				}
				
				
			}
			



			//Logro 10 Terminas todos los niveles del juego
			if (GameController.instance.archievements [10] == false) {

				nivelesCompletados = 0; 

				for(int i = 0 ; i < GameController.instance.levels.Length; i++){

					if(GameController.instance.levels[i]){

						nivelesCompletados ++; 

					}


				
				}

				if(nivelesCompletados == 100 && GameController.instance.highScoreOfLevels [99] > 0){

					LogroDesbloqueadoTemp = 10; 

				}


			}






		}


	}



	public void notification(string notificacion, string monedas)
	{

		StartCoroutine (this.NotificationPush (notificacion, monedas));
	}


	public IEnumerator NotificationPush(string notificacion, string monedas)
	{

		AudioController.instance.logro (); 



		textoLogroDesc.text = notificacion; 
	
		textoMonedas.text = monedas; 

		// An empty coin string hides the coin icon; the icon is turned back on after the panel
		// hides, so achievement displays still show it.
		if (monedas == string.Empty) {
			
			moneda.gameObject.SetActive(false); 

		} else {

			moneda.gameObject.SetActive(true); 



		}


			


		gameObject.GetComponent<Animator> ().Play ("LogrosAparecer"); 
		
		
		yield return new WaitForSeconds (3.5f); 



		gameObject.GetComponent<Animator> ().Play ("LogrosDesaparecer"); 



		yield return new WaitForSeconds (0.5f); 

		moneda.gameObject.SetActive(true); 

	


		
		

	}
}
