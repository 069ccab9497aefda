/*
 * Supplies the game's on-screen text in one of two languages chosen by a numeric code, 0 for
 * Spanish and 1 for English. One persistent instance is kept across scene loads. It copies the
 * code from GameController.instance at Start and reads it again every frame in Update, so a
 * language change made there takes effect on the next frame. Each text method branches on that
 * copied code and returns the matching literal. For a code that is neither 0 nor 1 it returns an
 * empty string, or for the achievement list an array of nulls.
 */
using UnityEngine;

public class IdiomController : MonoBehaviour {

	//instance
	public static IdiomController instance;

	//Idioma
	public int idiom;


	void Awake() {
		// Runs in Awake so the singleton is settled as soon as the component loads.
		MakeSingleton ();
	}


	// Use this for initialization
	void Start () {
		// Requires GameController.instance to be assigned already, otherwise this line throws a
		// NullReferenceException.
		idiom = GameController.instance.idiom;
	}
	
	// Update is called once per frame
	void Update () {
		// Polls every frame rather than being notified, so after GameController's code changes,
		// the new language is used from the next Update on; the comparison only skips a redundant
		// assignment.
		if (idiom != GameController.instance.idiom) {
			idiom = GameController.instance.idiom;
		}
	}

	void MakeSingleton() {		
		// A second copy destroys its whole GameObject, so the original instance and its code stay
		// the ones other scripts reach. Such a copy appears, for example, when a scene containing
		// this object loads again.
		if (instance != null) {
			Destroy (gameObject);
		} else {
			instance = this;
			// Keeps the object alive across scene loads, which is why later copies must remove
			// themselves.
			DontDestroyOnLoad (gameObject);
		}		
	}

	public string scoreWithIdiom() {
		// Every text method follows this pattern: 0 picks the Spanish literal and 1 the English
		// one.
		if (idiom == 0) { //esp
			return "Puntuacion";
		} else if (idiom == 1) { //eng
			return "Score";
		}
		// Reached for any code other than 0 or 1, so callers get an empty label instead of an
		// exception.
		return string.Empty;
	}

	/// <summary>
	/// Pause screen text comes as two separate strings, this one and levelTextPause2.
	/// </summary>
	public string levelTextPause1() {
		if (idiom == 0) { //esp
			return "Nivel";
		} else if (idiom == 1) { //eng
			return "Level";
		} 

		return string.Empty;
	}

	public string levelTextPause2() {
		if (idiom == 0) { //esp
			return "Pausa";
		} else if (idiom == 1) { //eng
			return "Pause";
		} 

		return string.Empty;
	}

	public string levelTextWinner() {
		if (idiom == 0) { //esp
			return "Nivel completado";
		} else if (idiom == 1) { //eng
			return "Level complete";
		} 

		return string.Empty;
	}

	public string levelTextLosser()
	{
		if (idiom == 0) { //esp
			return "Has perdido";
		} else if (idiom == 1) { //eng
			return "You lose";
		} 
		return string.Empty;
	}

	public string ShopText()
	{
		if (idiom == 0) { //esp
			return "Tienda";
		} else if (idiom == 1) { //eng
			return "Shop";
		} 
		return string.Empty;
	}

	public string descripcionBomba()
	{
		if (idiom == 0) { //esp
			return "¿No puedes con todos los dulces? ¡Activa la bomba!";
		} else if (idiom == 1) { //eng
			return "you can not beat all the sweets? Active the bomb!";
		} 
		return string.Empty;
	}

	public string descripcionTiempo()
	{
		if (idiom == 0) { //esp
			return "¿Los dulces son rapidos? ¡Ralentiza el tiempo!";
		} else if (idiom == 1) { //eng
			return "Are the sweets fast? Slow down time!";
		} 
		return string.Empty;
	}

	public string descripcionVida()
	{
		if (idiom == 0) { //esp
			return "¿No tienes suficientes vidas? ¡Recuperalas!";
		} else if (idiom == 1) { //eng
			return "You don't have enough lifes? Get it!";
		} 
		return string.Empty;
	}

	public string TextoSi()
	{
		if (idiom == 0) { //esp
			return "Si";
		} else if (idiom == 1) { //eng
			return "Yes";
		} 
		return string.Empty;
	}

	/// <summary>
	/// Both branches return the same word, so only an unknown code changes the result.
	/// </summary>
	public string TextoNo()
	{
		if (idiom == 0) { //esp
			return "No";
		} else if (idiom == 1) { //eng
			return "No";
		} 
		return string.Empty;
	}

	public string TextoConfirmacion()
	{
		if (idiom == 0) { //esp
			return "¿Estas seguro de comprar este poder?";
		} else if (idiom == 1) { //eng
			return "Are you sure to buy this power?";
		} 
		return string.Empty;
	}

	public string TextoNoTienesSuficientesMonedas()
	{
		if (idiom == 0) { //esp
			return "No tienes suficientes monedas para comprar este poder";
		} else if (idiom == 1) { //eng
			return "You don't have enough coins to buy this power";
		} 
		return string.Empty;
	}


	public string LogrosTitulo()
	{
		if (idiom == 0) { //esp
			return "Logros";
		} else if (idiom == 1) { //eng
			return "Archivements";
		} 
		return string.Empty;
	}

	public string[] Logros()
	{
		// Allocated before branching with 20 slots. Each index names the same achievement in both
		// languages: index 11 is the level 10 boss challenge in either. Callers can therefore
		// index by position regardless of language.
		string[] LogrosA = new string[20];
		if (idiom == 0) { //esp
			LogrosA [0] = "Comparte el juego en Twitter";
			LogrosA [1] = "Comparte el juego en Facebook";
			LogrosA [2] = "Completa el nivel 10";
			LogrosA [3] = "Completa el nivel 30";
			LogrosA [4] = "Completa el nivel 50";
			LogrosA [5] = "Completa el nivel 60";
			LogrosA [6] = "Completa el nivel 80";
			LogrosA [7] = "Completa el nivel 90";
			LogrosA [8] = "Completa el nivel 100";
			LogrosA [9] = "Consigue 3 estrellas en todos los niveles";
			LogrosA [10] = "Completa todos los niveles";
			LogrosA [11] = "Derrota al jefe del nivel 10 en 30 segundos";
			LogrosA [12] = "Derrota al jefe del nivel 20 sin perder vidas";
			LogrosA [13] = "Derrota al jefe del nivel 30 en 60 segundos";
			LogrosA [14] = "Derrota al jefe del nivel 40 sin perder vidas";
			LogrosA [15] = "Derrota al jefe del nivel 50 sin usar poderes";
			LogrosA [16] = "Derrota al jefe del nivel 60 sin perder mas de dos vidas";
			LogrosA [17] = "Derrota al jefe del nivel 70 sin usar poderes";
			LogrosA [18] = "Derrota al jefe del nivel 80 quedandote solo una vida";
			LogrosA [19] = "Derrota al jefe de nivel 90 sin usar poderes";

			return LogrosA;
		} else if (idiom == 1) { //eng
			LogrosA [0] = "Share the game on Twitter";
			LogrosA [1] = "Share the game on Facebook";
			LogrosA [2] = "Complete level 10";
			LogrosA [3] = "Complete level 30";
			LogrosA [4] = "Complete level 50";
			LogrosA [5] = "Complete level 60";
			LogrosA [6] = "Complete level 80";
			LogrosA [7] = "Complete level 90";
			LogrosA [8] = "Complete level 100";
			LogrosA [9] = "Get 3 stars on all levels";
			LogrosA [10] = "Complete all levels";
			LogrosA [11] = "Defeat the boss level 10 in 30 seconds";
			LogrosA [12] = "Defeat the boss level 20 without losing lives";
			LogrosA [13] = "Defeat the boss level 30 in 60 seconds";
			LogrosA [14] = "Defeat the boss level 40 without losing lives";
			LogrosA [15] = "Defeat the boss level 50 without using powers";
			LogrosA [16] = "Defeat the boss level 60 without losing more than two lives";
			LogrosA [17] = "Defeat the boss level 70 without using powers";
			LogrosA [18] = "Defeat the boss level 80 by staying only one life";
			LogrosA [19] = "Defeat the boss level 90 unused powers";

			return LogrosA;
		} 
		// For an unknown code the array still has 20 entries, but all of them are null rather than
		// empty strings.
		return LogrosA;
	}

	/// <summary>
	/// Returns a single word; LogrosTextoDesbloqueadoCON returns the completion word separately,
	/// and any combining is left to the caller.
	/// </summary>
	public string LogrosTextoCON()
	{
		if (idiom == 0) { //esp
			return "Logro";
		} else if (idiom == 1) { //eng
			return "Archivement";
		} 
		return string.Empty;
	}

	public string LogrosTextoDesbloqueadoCON()
	{
		if (idiom == 0) { //esp
			return "completado";
		} else if (idiom == 1) { //eng
			return "complete";
		} 
		return string.Empty;
	}

	public string VideoTextoGanarMonedas()
	{
		if (idiom == 0) { //esp
			return "Consigue 500 monedas gratis";
		} else if (idiom == 1) { //eng
			return "Get free 500 coins";
		} 
		return string.Empty;
	}

	public string GraciasPorPublicar()
	{
		if (idiom == 0) { //esp
			return "Gracias por publicar";
		} else if (idiom == 1) { //eng
			return "Thanks for publishing";
		} 
		return string.Empty;
	}

	public string GanarPoderes()
	{
		if (idiom == 0) { //esp
			return "Has ganado 5 usos de un poder al azar";
		} else if (idiom == 1) { //eng
			return "You win 5 uses of random power";
		} 
		return string.Empty;
	}

	public string Esperar()
	{
		if (idiom == 0) { //esp
			return "Espera";
		} else if (idiom == 1) { //eng
			return "Wait";
		} 
		return string.Empty;
	}

	public string Horas()
	{
		if (idiom == 0) { //esp
			return "horas";
		} else if (idiom == 1) { //eng
			return "hours";
		} 
		return string.Empty;
	}

	public string Minutos()
	{
		if (idiom == 0) { //esp
			return "minutos";
		} else if (idiom == 1) { //eng
			return "minutes";
		} 
		return string.Empty;
	}

	public string winCoins()
	{
		if (idiom == 0) { //esp
			return "Gracias por ver el video, has ganado 500 monedas";
		} else if (idiom == 1) { //eng
			return "Thanks for watch the video, win 500 coins";
		} 
		return string.Empty;
	}

	/// <summary>
	/// Shown by LeaderBoardController through LogrosControler.notification when authentication with
	/// Google Play Games fails.
	/// </summary>
	public string failedtologin()
	{
		if (idiom == 0) { //esp
			return "No se ha podido conectar a google play games correctamente, intentalo de nuevo mas tarde";
		} else if (idiom == 1) { //eng
			return "Could not connect to google play games properly, try again later";
		} 
		return string.Empty;
	}

	/// <summary>
	/// Returns a sharing message with a store link appended, in both languages.
	/// </summary>
	public string publishon()
	{
		if (idiom == 0) { //esp
			return "¡Juega a Angry Player y diviertete acabando con los dulces! https://play.google.com/store/apps/details?id=com.DalmeNix.AngryPlayer";
		} else if (idiom == 1) { //eng
			return "Play Angry Player and have fun to defeat sweets! https://play.google.com/store/apps/details?id=com.DalmeNix.AngryPlayer";
		} 
		return string.Empty;
	}



}
