using UnityEngine;
using UnityEngine.Advertisements;
//Controlador para Videos publiciones
public class AdsController : MonoBehaviour {

	private const string app_id_unityads = "YOUR_UNITY_ADS_GAME_ID"; //Clave de la aplicacion de unity ads

	public static AdsController instance; //Variable de singleton

	public bool Boton;

	private int contadorVideoAds; //Contador de los niveles para poder activar videos publicitarios

	/// <summary>
	/// The first instance survives scene loads. MakeSingleton destroys later copies.
	/// </summary>
	void Awake () {
		MakeSingleton(); //Llamada al singleton
		LoadUnityAds(); //Inicializacion de unityads
	}

	void Start () {
		
	}

	void Update () {
	}

	/// <summary>
	/// Counts each load of MenuNiveles. The ad is tried on a Menu load once the count reaches 6,
	/// and the count resets whether or not an ad was ready.
	/// </summary>
	void OnLevelWasLoaded()
	{
		if(Application.loadedLevelName == "MenuNiveles"){ //Si esta en nivel, incrementa contador
			contadorVideoAds++;
		}
		if(contadorVideoAds >= 6 && Application.loadedLevelName == "Menu"){ //Si llega a seis y esta en menu muestra un anuncio
			ShowUnityAds();
			contadorVideoAds = 0; //Lo inicializa a cero
		}
	}

	void MakeSingleton () {
		if(instance != null){
			Destroy(gameObject);
		}else{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	public void LoadUnityAds () {
		Advertisement.Initialize(app_id_unityads,false);
	}

	//Al completar el anuncio se da el premio de los poderes en este script
	public void ShowUnityAds () {
		if(Advertisement.IsReady()){
			var Option = new ShowOptions{resultCallback = result => {
					if (result == ShowResult.Finished) //Caso para cuando se completa el anuncio
					{
						/*Se le da aleatoriamente este poderes al jugador por un anuncio 
						 * muy util con un poco de probabilidad ya que le damos uno al
						 * azar en vez de ambos.*/
						int rnd = Random.Range(0,2);
						GameController.instance.habilities[rnd] += 5;
						GameController.instance.Save();
						LogrosControler.instance.notification(IdiomController.instance.GanarPoderes(),string.Empty);
					}
					else if (result == ShowResult.Skipped)
					{
					}
					else if (result == ShowResult.Failed)
					{
					}
			}};
			Advertisement.Show(null,Option);
		}
	}
	//Anuncio que tiene un componente de tiempo guardado y no puede ser usado durante X tiempo
	public void ShowUnityAdsWithButton () {
		System.DateTime currentime = System.DateTime.Now;
		// Counts calendar days between the two dates and ignores the time of day. A watch at 23:00
		// yesterday already counts as one day.
		int differenceDays = (currentime.Date - GameController.instance.DateTimeForWatchVideoRewarded.Date).Days; 
		int difHour, differenceTimeHours;
		System.TimeSpan timdif;
		if(differenceDays >= 2){
			if(Advertisement.IsReady()){
				var Option = new ShowOptions{resultCallback = result => {
				if (result == ShowResult.Finished) //Caso para cuando se completa el anuncio
				{
					// The timestamp changes only on a finished ad, so a skipped or failed ad does
					// not start the wait.
					GameController.instance.DateTimeForWatchVideoRewarded = System.DateTime.Now; 
					MainMenuController.instance.VideoWatchedGiveReward();
					AudioController.instance.playBGmusic();
				}
				else if (result == ShowResult.Skipped)
				{
					
				}
				else if (result == ShowResult.Failed)
				{
					
				}
				}
				};
				Advertisement.Show(null,Option);
			}
		}else if(differenceDays == 1){
			// One day apart means the ad is allowed once the current hour reaches the hour of the
			// last watch. Example: watched at 15:40, allowed again from 15:00 the next day.
			if(System.DateTime.Now.Hour >= GameController.instance.DateTimeForWatchVideoRewarded.Hour){
				if(Advertisement.IsReady()){
					var Option = new ShowOptions{resultCallback = result => {
					if (result == ShowResult.Finished) //Caso para cuando se completa el anuncio
					{
						GameController.instance.DateTimeForWatchVideoRewarded = System.DateTime.Now; 
						MainMenuController.instance.VideoWatchedGiveReward();
						AudioController.instance.playBGmusic();
					}
					else if (result == ShowResult.Skipped)
					{
						
					}
					else if (result == ShowResult.Failed)
					{
						
					}
					}
					};
					Advertisement.Show(null,Option);
				}
			}
			else{
				// Hour-of-day difference. Example: watched at 18:00 and now 14:00 gives 4.
				difHour = GameController.instance.DateTimeForWatchVideoRewarded.Hour - System.DateTime.Now.Hour;
				LogrosControler.instance.notification(IdiomController.instance.Esperar() + " " + difHour + " " + IdiomController.instance.Horas(),string.Empty);
			}
		}
		else{
			// The same day, or any negative day count, lands here. Example: watched at 9:30 and
			// now 14:45 is 5 whole hours, which shows 19.
			timdif =  System.DateTime.Now.TimeOfDay - GameController.instance.DateTimeForWatchVideoRewarded.TimeOfDay;
			differenceTimeHours = 24 - timdif.Hours;
			LogrosControler.instance.notification(IdiomController.instance.Esperar() + " " + differenceTimeHours + " " + IdiomController.instance.Horas(),string.Empty);
		}
	}
}
