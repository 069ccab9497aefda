/*
 * Drives the main menu screen: it toggles music and language, opens and closes two sliding button
 * boxes, and runs a coin shop, an achievements panel and the share, rating, video and leaderboard
 * buttons. Persistent state (coins, levels, abilities, achievements, music flag, language, last
 * share times) lives on GameController.instance and is written with Save after most changes.
 * Localized text comes from IdiomController.instance, and pop-up messages go through
 * LogrosControler.instance.notification. Opening the shop or the achievements panel hides menu
 * objects 0 and 1 and greys object 2. The matching back coroutine restores them and also closes
 * any open button box.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {
	/// <summary>
	/// Set in Awake so other scripts can reach this menu without a reference.
	/// </summary>
	public static MainMenuController instance;

	[SerializeField]
	private Animator animator;
	[SerializeField]
	private Animator animator2;
	/// <summary>
	/// Only its length is used, as the lock time for both the options box and the arrow box,
	/// whether opening or closing.
	/// </summary>
	[SerializeField]
	private AnimationClip abrir;
	/// <summary>
	/// True while the options box is closed; chooses whether the next press plays the open or the
	/// close animation.
	/// </summary>
	private bool oculto;
	/// <summary>
	/// Cleared while an options-box animation runs, so presses made during that time do nothing.
	/// </summary>
	private bool poderTocarBotonDeOpciones;
	private bool poderTocarBotonDeFlecha;
	private bool ocultoFlecha;
	[SerializeField]
	private Button musica;
	[SerializeField]
	private Sprite[] botonesDeMusicaImagenes;
	[SerializeField]
	private Sprite[] botonesDeIdiomaImagenes;
	[SerializeField]
	private Button facebook;
	[SerializeField]
	private Button idioma;
	[SerializeField]
	private Animator animatorFlecha;
	[SerializeField]
	private GameObject animatorTienda;
	/// <summary>
	/// Entries 0 and 1 are hidden, and entry 2 is greyed, while the shop or achievements panel is
	/// open; the array needs at least three entries.
	/// </summary>
	[SerializeField]
	private GameObject[] objetosMenu;
	[SerializeField]
	private AnimationClip animacionTiendaAlReves;
	public Text DesBomba;
	public Text desTiempo;
	public Text desVida;
	public Text textoTienda;
	public Text totalMonedas;
	public GameObject panelConfirmacion;
	public Text textoConfirmacion;
	public Text TextoBotonSi;
	public Text TextoBotonNo;
	public Text TextoNoTienesSuficienteDinero;
	/// <summary>
	/// Each of these three flags marks which purchase is waiting in the confirmation panel; at most
	/// one is set by the buy buttons.
	/// </summary>
	private bool bombaEle;
	private bool tiempoEle;
	private bool vidaEle;
	public Text textoGanaMonedas;
	/// <summary>
	/// Read by postCompleted to tell a Facebook post from a Twitter one; it is set outside this
	/// class before that call.
	/// </summary>
	public bool facebookPostCompleted;
	public Text TituloLogros;
	public GameObject panelLogros;
	/// <summary>
	/// Interleaved pairs: entry 2k holds the medal Image and entry 2k+1 the Text for achievement k,
	/// so achievement 3 uses entries 6 and 7.
	/// </summary>
	public GameObject[] textoYMedallaLogros;
	/// <summary>
	/// Replaced in Awake, so any values set in the inspector are discarded.
	/// </summary>
	public float[] monedasGanadasPorLogro;
	public Text[] textosMonedasLogro;
	public Sprite medallaSilueta;
	public Sprite medallaOroLogros;
	
	// Use this for initialization
	void Awake () {
		instance = this;

		// Twenty rewards: entries 0 and 1 pay 1000, then entry 2 pays 50 and each later entry pays
		// 50 more, so entry 3 is 100 and entry 19 is 900.
		monedasGanadasPorLogro = new float[20];
		monedasGanadasPorLogro [0] = 1000;
		monedasGanadasPorLogro [1] = 1000;

		int sumador = 0;

		for (int i = 2; i < monedasGanadasPorLogro.Length; i++) {
			sumador += 50;

			monedasGanadasPorLogro[i] = sumador;
		}

	}



	/// <summary>
	/// Both boxes start closed and unlocked, and the music and language buttons are given sprites
	/// that match the saved settings.
	/// </summary>
	void Start () {
		poderTocarBotonDeOpciones = true;
		oculto = true;
		ocultoFlecha = true;
		poderTocarBotonDeFlecha= true;

		if(GameController.instance.isMusicOn){
			musica.image.sprite = botonesDeMusicaImagenes[0];
		}else{
			musica.image.sprite = botonesDeMusicaImagenes[1];
		}

		// Language 0 shows sprite 1 and any other value shows sprite 0; Idioma uses the same
		// mapping.
		if (GameController.instance.idiom ==0) {
			idioma.image.sprite = botonesDeIdiomaImagenes[1];
		}else{
			idioma.image.sprite = botonesDeIdiomaImagenes[0];
		}
	}




	void Update () {
	
	}


	public void BotonPlay(){
		AudioController.instance.click ();

		// Switches to the level-select scene by name; that scene must be in the build settings.
		Application.LoadLevel("MenuNiveles");
	}
	/// <summary>
	/// Flips the saved music flag, swaps the button sprite to match, saves, and then stops or
	/// starts the background music.
	/// </summary>
	public void BotonMusica(){
		AudioController.instance.click ();

		if (GameController.instance.isMusicOn) {
			musica.image.sprite = botonesDeMusicaImagenes[1];
			GameController.instance.isMusicOn =false;
			GameController.instance.Save();
			AudioController.instance.stopBGmusic();
		}else{
			musica.image.sprite = botonesDeMusicaImagenes[0];
			GameController.instance.isMusicOn =true;
			GameController.instance.Save();
			AudioController.instance.playBGmusic();
		}
	}


	/// <summary>
	/// Switches language 0 to 1 and 1 to 0; any other stored value is reset to 0.
	/// </summary>
	public void Idioma(){
		AudioController.instance.click ();

		if (GameController.instance.idiom ==0) {
			idioma.image.sprite = botonesDeIdiomaImagenes[0];
			GameController.instance.idiom =1;
			GameController.instance.Save();
		}else if(GameController.instance.idiom ==1){
			idioma.image.sprite = botonesDeIdiomaImagenes[1];
			GameController.instance.idiom =0;
			GameController.instance.Save();
		}else{
			idioma.image.sprite = botonesDeIdiomaImagenes[1];
			GameController.instance.idiom =0;
			GameController.instance.Save();
		}


	}


	public void BotonAjustes(){
		AudioController.instance.click ();

		StartCoroutine (DesactivarElBotonMientrasLaAnimacionSeEstaEjecutando ());
	}


	/// <summary>
	/// A press while poderTocarBotonDeOpciones is false makes the coroutine end at once. This keeps
	/// the oculto flag in step with the animation that is really playing.
	/// </summary>
	IEnumerator DesactivarElBotonMientrasLaAnimacionSeEstaEjecutando(){
		if(poderTocarBotonDeOpciones){
			if(oculto){
				poderTocarBotonDeOpciones = false;
				animator.Play ("CajaDeBotonesOpen");
				oculto=false;
				// Waits for the length of the abrir clip before presses are accepted again.
				yield return new WaitForSeconds(abrir.length);
				poderTocarBotonDeOpciones = true;
			}else{
				poderTocarBotonDeOpciones = false;
				animator.Play ( "CajaDeBotonesClose");
				oculto = true;
				yield return new WaitForSeconds(abrir.length);
				poderTocarBotonDeOpciones = true;
			}
		}
	}



	public void BotonFlecha(){
		AudioController.instance.click ();

		StartCoroutine (DesactivarElBotonMientrasLaAnimacionSeEstaEjecutandoEnFlecha ());
	}



	/// <summary>
	/// Same lock and toggle pattern as the options box, but each step plays two animators together:
	/// the arrow button and its box.
	/// </summary>
	IEnumerator DesactivarElBotonMientrasLaAnimacionSeEstaEjecutandoEnFlecha(){
		if(poderTocarBotonDeFlecha){
			if(ocultoFlecha){
				poderTocarBotonDeFlecha = false;
				animatorFlecha.Play("BotonFlechaAnim");
				animator2.Play ("CajaDeBotonesFlechaOpen");
				ocultoFlecha=false;
				yield return new WaitForSeconds(abrir.length);
				poderTocarBotonDeFlecha = true;
			}else{
				poderTocarBotonDeFlecha = false;
				animatorFlecha.Play("BotonFlechaAnimV");
				animator2.Play ( "CajaDeBotonesFlechaClose");
				ocultoFlecha = true;
				yield return new WaitForSeconds(abrir.length);
				poderTocarBotonDeFlecha = true;
			}
		}
	}

	/// <summary>
	/// Unlocks every level and adds 300 coins in memory only; it calls no Save.
	/// </summary>
	public void botonDev(){
		for (int i = 0; i < GameController.instance.levels.Length ; i++) {
			GameController.instance.levels[i] = true;
		}

		GameController.instance.coins += 300;


	}


	/// <summary>
	/// Fills the shop texts in the current language, shows the coin balance with no decimals, and
	/// plays the shop entry animation.
	/// </summary>
	public void botonTienda(){
		AudioController.instance.click ();

		animatorTienda.SetActive (true);
		textoTienda.text = IdiomController.instance.ShopText ();
		DesBomba.text =  IdiomController.instance.descripcionBomba();
		desVida.text = IdiomController.instance.descripcionVida ();
		totalMonedas.text = GameController.instance.coins.ToString ("F0");
		textoGanaMonedas.text = IdiomController.instance.VideoTextoGanarMonedas ();

		desTiempo.text = IdiomController.instance.descripcionTiempo ();

		animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTienda");



		// Hides the menu objects and greys the third one to half brightness; the back-arrow
		// coroutine reverses all three steps.
		objetosMenu [0].SetActive (false);
		objetosMenu [1].SetActive (false);
		objetosMenu [2].GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);

	
	}



	/// <summary>
	/// Life costs 320 coins. If the balance is too low, a message shows for two seconds; otherwise
	/// the shop is hidden behind the confirmation panel.
	/// </summary>
	public void botonComprarVida(){
		AudioController.instance.click ();

		if (GameController.instance.coins >= 320) {
		vidaEle=true;
		panelConfirmacion.SetActive(true);


			textoConfirmacion.text = IdiomController.instance.TextoConfirmacion();
			TextoBotonSi.text = IdiomController.instance.TextoSi();
			TextoBotonNo.text = IdiomController.instance.TextoNo();
		
		animatorTienda.SetActive(false);
		}else{
			StartCoroutine(noPuedesComprarTexto());
		}


		
	}

	public void botonComprarBomba(){
		AudioController.instance.click ();

		if (GameController.instance.coins >= 300) {
		bombaEle=true;
		panelConfirmacion.SetActive(true);
			
			
			textoConfirmacion.text = IdiomController.instance.TextoConfirmacion();
			TextoBotonSi.text = IdiomController.instance.TextoSi();
			TextoBotonNo.text = IdiomController.instance.TextoNo();
		
		animatorTienda.SetActive(false);
		}else{
			StartCoroutine(noPuedesComprarTexto());
		}
		
		
	
	}

	public void botonComprarTiempo(){
		AudioController.instance.click ();

		if (GameController.instance.coins >= 200) {
		tiempoEle=true;
		panelConfirmacion.SetActive(true);

			textoConfirmacion.text = IdiomController.instance.TextoConfirmacion();
			TextoBotonSi.text = IdiomController.instance.TextoSi();
			TextoBotonNo.text = IdiomController.instance.TextoNo();

		animatorTienda.SetActive(false);
		}else{
			StartCoroutine(noPuedesComprarTexto());
		}
	}


	/// <summary>
	/// Grants 5 units of the chosen ability and takes off its price: life goes to habilities[2] for
	/// 320, bomb to [1] for 300 and time to [0] for 200. The balance was only checked when the buy
	/// button was pressed.
	/// </summary>
	public void botonAceptarConfirmacion(){
		AudioController.instance.click ();

		// The flags are tested in the order life, bomb, time. Every branch clears all three flags,
		// saves, and brings the shop back with its entry animation.
		if (vidaEle) {
			GameController.instance.habilities[2] += 5;
			GameController.instance.coins -= 320;
			vidaEle = false;
			bombaEle = false;
			tiempoEle = false;
			totalMonedas.text = GameController.instance.coins.ToString("F0");
			GameController.instance.Save();
			panelConfirmacion.SetActive (false);
			animatorTienda.SetActive(true);
			animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTienda");

		}else if (bombaEle) {
			GameController.instance.habilities[1] += 5;
			GameController.instance.coins -= 300;
			vidaEle = false;
			bombaEle = false;
			tiempoEle = false;
			totalMonedas.text = GameController.instance.coins.ToString("F0");
			GameController.instance.Save();
			panelConfirmacion.SetActive (false);
			animatorTienda.SetActive(true);
			animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTienda");

		}else if (tiempoEle) {
			GameController.instance.habilities[0] += 5;
			GameController.instance.coins -= 200;
			vidaEle = false;
			bombaEle = false;
			tiempoEle = false;
			totalMonedas.text = GameController.instance.coins.ToString("F0");
			GameController.instance.Save();
			panelConfirmacion.SetActive (false);
			animatorTienda.SetActive(true);
			animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTienda");

		}

	}
	/// <summary>
	/// Clears the pending purchase without spending anything and returns to the shop.
	/// </summary>
	public void rechazarConfirmacion(){
		AudioController.instance.click ();

		vidaEle = false;
		bombaEle = false;
		tiempoEle = false;
		panelConfirmacion.SetActive (false);
		animatorTienda.SetActive(true);
		animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTienda");
	}


	public void botonFlechaAtrasTienda (){
		AudioController.instance.click ();

		StartCoroutine(botonFlechaAtrasTiendaEnumerator());
	}

	public IEnumerator botonFlechaAtrasTiendaEnumerator(){
		animatorTienda.GetComponent<Animator> ().Play ("AnimacionMenuTiendaAlReves");

		// The 1.5-second wait lets the reverse shop animation finish before the panel is turned
		// off.
		yield return new WaitForSeconds (1.5f);

		animatorTienda.SetActive (false);

		objetosMenu [0].SetActive (true);
		objetosMenu [1].SetActive (true);
		objetosMenu [2].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1);

		
		// Closes any box left open so the menu comes back in its starting state; both hidden flags
		// end up true.
		if(!oculto){
			animator.Play ("CajaDeBotonesClose");
			
		}
		oculto = true;
		
		if (!ocultoFlecha) {
			animator2.Play ("CajaDeBotonesFlechaClose");
			animatorFlecha.Play ("BotonFlechaAnimV");
			ocultoFlecha=true;
		}

	}

	/// <summary>
	/// Shows the not-enough-coins text for two seconds and then clears it; each failed purchase
	/// starts its own copy.
	/// </summary>
	public IEnumerator noPuedesComprarTexto(){
		TextoNoTienesSuficienteDinero.text = IdiomController.instance.TextoNoTienesSuficientesMonedas ();

		yield return new WaitForSeconds (2);
		TextoNoTienesSuficienteDinero.text = "";
	}
	
	//logros
	
	public void buttonLogros(){
		AudioController.instance.click ();

		//activar el panel de los logros (transforme 1)

		panelLogros.SetActive (true);
		
		//dar texto
		TituloLogros.text = IdiomController.instance.LogrosTitulo ();

		objetosMenu [0].SetActive (false);
		objetosMenu [1].SetActive (false);
		objetosMenu [2].GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);


		// The localized list needs at least as many entries as there are achievements.
		string[] logrosList = IdiomController.instance.Logros ();

		//poner medallas
		int indiceLogro = 0;
		// i walks the even slots of the interleaved array (the medals), while indiceLogro counts
		// achievements; achievement 2 maps to slot 4.
		for (int i = 0; i < GameController.instance.archievements.Length * 2; i += 2) {
	
			if (GameController.instance.archievements [indiceLogro] == true) {
				//oro
				textoYMedallaLogros [i].GetComponent<Image> ().sprite = medallaOroLogros;

				// For an unlocked achievement, the first two children of its text object are
				// hidden.
				textoYMedallaLogros [(i+1)].transform.GetChild(0).gameObject.SetActive(false);
				textoYMedallaLogros [(i+1)].transform.GetChild(1).gameObject.SetActive(false);
			}else{
				//silueta

				textoYMedallaLogros [i].GetComponent<Image> ().sprite = medallaSilueta;
			}

			indiceLogro++;
		}

		//actualizar el texto
		int indiceTexto = 0;
		// i walks the odd slots (the texts); achievement 2 gets slot 5 and the third string of the
		// list.
		for (int i = 1; i < GameController.instance.archievements.Length * 2; i += 2) {

			textoYMedallaLogros [i].GetComponent<Text> ().text = logrosList [indiceTexto];
			
			indiceTexto++;
		}

		//actualizar monedas de logros
		for (int i = 0; i < monedasGanadasPorLogro.Length; i++) {
			// textosMonedasLogro needs at least 20 entries, one for each reward built in Awake.
			textosMonedasLogro[i].text = monedasGanadasPorLogro[i].ToString("F0");
		}

		//animacion 1
		panelLogros.GetComponent<Animator> ().Play ("PanelLogrosAnim");
	}
	
	
	//flechaAtrasLogros (transform 2)
	
	public void buttonFlechaAtrasLogros(){
		AudioController.instance.click ();

		StartCoroutine (FlechaAtrasLogros ());
	}
	
	/// <summary>
	/// Mirrors botonFlechaAtrasTiendaEnumerator for the achievements panel, but with a 1-second
	/// wait.
	/// </summary>
	private IEnumerator FlechaAtrasLogros(){
		//animarlo para atras

		panelLogros.GetComponent<Animator> ().Play ("PanelLogrosAnimAlReves");
		
		yield return new WaitForSeconds (1.0f);
		//regresarlo (desactivar) (transform 3)
		
		panelLogros.SetActive (false);

		objetosMenu [0].SetActive (true);
		objetosMenu [1].SetActive (true);
		objetosMenu [2].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1);

		
		if(!oculto){
			animator.Play ("CajaDeBotonesClose");
			
		}
		oculto = true;
		
		if (!ocultoFlecha) {
			animator2.Play ("CajaDeBotonesFlechaClose");
			animatorFlecha.Play ("BotonFlechaAnimV");
			ocultoFlecha=true;
		}
	}


	/// <summary>
	/// Stores the time of the share so the share buttons can enforce their waiting period. If that
	/// network's achievement (1 for Facebook, 0 for Twitter) is still locked, its index is handed
	/// to LogrosControler; otherwise 300 coins are paid. Only the Facebook branch clears
	/// facebookPostCompleted.
	/// </summary>
	public void postCompleted(){

		//ponerse en la lista de logros
		if (facebookPostCompleted) {
			GameController.instance.DateTimeForPostingOnFacebook = System.DateTime.Now;

			if(GameController.instance.archievements[1] == false){
				LogrosControler.instance.LogroDesbloqueadoTemp = 1;
			}else{
				GameController.instance.coins += 300;
				LogrosControler.instance.notification(IdiomController.instance.GraciasPorPublicar(), "300");
			}
			GameController.instance.Save();
			
			facebookPostCompleted = false;
		} else {
			GameController.instance.DateTimeForPostingOnTwitter = System.DateTime.Now;

			if (GameController.instance.archievements [0] == false) {
				LogrosControler.instance.LogroDesbloqueadoTemp = 0;
			}else{
				GameController.instance.coins += 300;
				LogrosControler.instance.notification(IdiomController.instance.GraciasPorPublicar(), "300");
			}
			
			GameController.instance.Save();
		
		}

	}

	public void shareUsFromFacebook(){
		// Counts calendar days between the dates, ignoring the time: a share at 23:00 and a press
		// at 01:00 the next morning give 1.
		int diasDiferencia = (System.DateTime.Now.Date - GameController.instance.DateTimeForPostingOnFacebook.Date).Days;

		// Two or more days apart always allows a share. One day apart allows it once the clock
		// hour reaches the hour of the last share. The same day, or a stored date later than
		// today, only shows a message.
		if (diasDiferencia >= 2) {
			SocialMediaControler.instance.shareUsOnFacebook();
		}else if( diasDiferencia == 1){

			if( System.DateTime.Now.Hour >= GameController.instance.DateTimeForPostingOnFacebook.Hour ){

				SocialMediaControler.instance.shareUsOnFacebook();
			}


			if(System.DateTime.Now.Hour < GameController.instance.DateTimeForPostingOnFacebook.Hour){
				// A difference of hours, shown with the hours label. Share at 18:00, now 09:00 next
				// day: the value is 9.
				int horas = GameController.instance.DateTimeForPostingOnFacebook.Hour - System.DateTime.Now.Hour;

				LogrosControler.instance.notification(IdiomController.instance.Esperar() +" "+ horas + " " + IdiomController.instance.Horas(), "");

			}


		}else{
			
			System.TimeSpan dif = System.DateTime.Now.TimeOfDay - GameController.instance.DateTimeForPostingOnFacebook.TimeOfDay;

			// Same day: the wait is 24 minus the whole hours since the last share; shared at
			// 10:00, now 15:30, the difference is 5:30 and the message says 19.
			int tiempoParaEsperar = 24 - dif.Hours;
			LogrosControler.instance.notification(IdiomController.instance.Esperar() +" "+ tiempoParaEsperar + " " + IdiomController.instance.Horas(), "");


		}

	}

	public void shareUsFromTwitter(){
		// Same rules and messages as shareUsFromFacebook, but it uses the stored Twitter time and
		// the Twitter share call.
		int diasDiferencia = (System.DateTime.Now.Date - GameController.instance.DateTimeForPostingOnTwitter.Date).Days;

		if (diasDiferencia >= 2) {
			SocialMediaControler.instance.shareUsOnTwitter();
		}else if( diasDiferencia == 1){
			
			if( System.DateTime.Now.Hour >= GameController.instance.DateTimeForPostingOnTwitter.Hour ){
				
				SocialMediaControler.instance.shareUsOnTwitter();
			}
			

			if(System.DateTime.Now.Hour < GameController.instance.DateTimeForPostingOnTwitter.Hour){
				int horas = GameController.instance.DateTimeForPostingOnTwitter.Hour - System.DateTime.Now.Hour;
				
				LogrosControler.instance.notification(IdiomController.instance.Esperar() +" "+ horas + " " + IdiomController.instance.Horas(), "");
			}
			
			
		}else{
			
			System.TimeSpan dif = System.DateTime.Now.TimeOfDay - GameController.instance.DateTimeForPostingOnTwitter.TimeOfDay;
			
			int tiempoParaEsperar = 24 - dif.Hours;
			LogrosControler.instance.notification(IdiomController.instance.Esperar() +" "+ tiempoParaEsperar + " " + IdiomController.instance.Horas(), "");
			
			
		}
	}


	public void botonFacebook(){
		shareUsFromFacebook ();
	}

	public void botonTwitter(){
		shareUsFromTwitter ();
	}

	public void botonPulgar(){
		SocialMediaControler.instance.RateOurApp ();
	}
	



	public void failToLoadVideo(){
	
	}
	
	public void BotonVerVideo(){
		AdsController.instance.ShowUnityAdsWithButton ();
	}
	
	/// <summary>
	/// Pays 500 coins for a finished video, saves, refreshes the shop balance and shows a localized
	/// notification.
	/// </summary>
	public void VideoWatchedGiveReward(){
		GameController.instance.coins += 500;
		GameController.instance.Save ();
		totalMonedas.text = GameController.instance.coins.ToString();
		
		LogrosControler.instance.notification (IdiomController.instance.winCoins (), "");

	}
	
	public void VideoNotLoadedOrUserSkippedVideo(){
	}

	public void botonClasificaciones(){
		LeaderBoardController.instance.openLeaderBoards ();
	}

}
