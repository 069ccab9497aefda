using UnityEngine;

//Controlador del audio, reproduce la musica de fondo y las fx elementales
public class AudioController : MonoBehaviour {

	public static AudioController instance;
	public bool isMusicOn; //Comprueba si el boton de musica ha sido activado
	private AudioSource[] audiosources; //Array con todas audiosources del controlador de audio
	private float time;

	//Array: 0.MusicaFondo; 1.Click; 2.Golpe; 3.GolpePared; 4.PoderReloj; 5.PoderExplosion; 6.PoderTiempo; 7.Bomba; 8.Ganar; 9.Perder
	//10.Logro; 11.Monedas; 12.Estrellas
	
	void Awake () {
		MakeSingleton();
		audiosources = GetComponents<AudioSource>();
	}
	
	void Start () {
		// This copy is read only here. The play methods check GameController.instance.isMusicOn
		// directly.
		isMusicOn = GameController.instance.isMusicOn; //Nos apuntamos el estado de la musica desde el gameController
	}
	
	void Update () {
	}

	/*Siempre que se cambia la escena comprueba si la musica ha sido activada por el 
	 * boton del canvas y si el feedback de audio ya esta activado o no, si esta
	 * activada y el audio no esta playando, lo reproduce*/
	void OnLevelWasLoaded(){ 
		// On the menu scenes, music resumes from the position saved by gameIsLoadingTurnOffMusic.
		if(Application.loadedLevelName == "Menu" || Application.loadedLevelName == "MenuNiveles"){
			if(GameController.instance.isMusicOn && !audiosources[0].isPlaying){
				audiosources[0].time = time;
				audiosources[0].Play();
			}
		}
		// Loading NivelDebug saves the music position before stopping, so the menus can resume
		// from there.
		if(Application.loadedLevelName == "NivelDebug" && audiosources[0].isPlaying){
			gameIsLoadingTurnOffMusic();
		}
	}
//============================================================================//
//La primera vez que se llama al audioController se crea el singleton y no se destruye
//Las proximas veces que es llamado, se destruye por copia existente
	void MakeSingleton () {
		if(instance != null){
			Destroy(gameObject);
		}else{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}
//============================================================================//
//Reproducen un audio en su audiosource correspondiente
	public void click () {
		// Sound effects use the same isMusicOn flag as the music, so one switch mutes both.
		if(GameController.instance.isMusicOn){
			audiosources[1].Play();
		}
	}

	public void playBGmusic () {
		if(GameController.instance.isMusicOn && !audiosources[0].isPlaying){
			// A time of zero means no position has been saved, so play starts from the beginning.
			if(time > 0){
				audiosources[0].time = time;
			}
			audiosources[0].Play();
		}
	}

	public void stopBGmusic () {
		// Unlike gameIsLoadingTurnOffMusic, this does not save the position, so the next play
		// resumes from the last saved time.
		if(audiosources[0].isPlaying){
			audiosources[0].Stop();
		}
	}

	public void gameIsLoadingTurnOffMusic () {
		if(audiosources[0].isPlaying){
			time = audiosources[0].time;
			audiosources[0].Stop();
		}
	}

	public void golpe () {
		if(GameController.instance.isMusicOn){
			audiosources[2].Play();
		}
	}

	public void golpePared () {
		if(GameController.instance.isMusicOn){
			audiosources[3].Play();
		}
	}

	public void poderReloj () {
		if(GameController.instance.isMusicOn){
			audiosources[4].Play();
		}
	}

	public void poderExplosion () {
		if(GameController.instance.isMusicOn){
			audiosources[5].Play();
		}
	}

	public void poderTiempo () {
		if(GameController.instance.isMusicOn){
			audiosources[6].Play();
		}
	}

	public void bomba () {
		if(GameController.instance.isMusicOn){
			audiosources[7].Play();
		}
	}

	public void ganar () {
		if(GameController.instance.isMusicOn){
			audiosources[8].Play();
		}
	}

	public void perder () {
		if(GameController.instance.isMusicOn){
			audiosources[9].Play();
		}
	}

	public void logro () {
		if(GameController.instance.isMusicOn){
			audiosources[10].Play();
		}
	}
	public void monedas () {
		if(GameController.instance.isMusicOn){
			audiosources[11].Play();
		}
	}
	public void estrellas () {
		if(GameController.instance.isMusicOn){
			audiosources[12].Play();
		}
	}
}
