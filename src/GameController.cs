using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class GameController : MonoBehaviour {

	public static GameController instance;
	GameData data;

	/* General variables */
	public int CurrentLevel;
	public int CurrentScore;

	/* Game data values */
	public bool isGameStartedFirstTime;
	public bool isMusicOn;
	public int coins;
	public bool[] archievements;
	public bool[] levels;
	public int[] highScoreOfLevels;
	public int idiom;
	public int[] habilities;
	public System.DateTime DateTimeForPostingOnFacebook;
	public System.DateTime DateTimeForPostingOnTwitter;
	public System.DateTime DateTimeForWatchVideoRewarded;
	void Awake(){

		MakeSingleton ();
		InitializeGameVariables ();
	}

	 void Start(){
		


	}

	void InitializeGameVariables(){

		Load(); //At first everytiome we try load the game

		//If there is a saved data on the file set the current game variable to them
		if (data != null){
			isGameStartedFirstTime = data.getIsGameStartedForFirstTime();
		}
		else{
			isGameStartedFirstTime = true;
		}

		//If its the first time firstly must be initialized the variable later saved on the file
		if (isGameStartedFirstTime){
			//Initial values
			coins = 0;
			isMusicOn = true;
			// Cleared before the first Save so the file never records a first launch and the next
			// session takes the restore branch.
			isGameStartedFirstTime = false;
			archievements = new bool[20];
			levels = new bool[100];
			highScoreOfLevels = new int[100];
			idiom = 0;
			habilities = new int[3];

			// Only the first level starts unlocked; the loop below keeps the other 99 locked.
			levels [0] = true;

			for (int i = 1; i < levels.Length; i++) {
				levels [i] = false;
			}

			//Game progression variables
			for (int i = 0; i < highScoreOfLevels.Length; i++) {
				highScoreOfLevels [i] = 0;
			}
			for (int i = 0; i < archievements.Length; i++) {
				archievements [i] = false;
			}

			for (int i = 0; i < habilities.Length; i++) {
				// Each of the three power-up counts starts at 5.
				habilities [i] = 5;
			}

			// The default DateTime is the minimum value, so any check against a later time finds
			// no share or reward recorded yet.
			DateTimeForPostingOnFacebook = new System.DateTime();
			DateTimeForPostingOnTwitter = new System.DateTime();
			DateTimeForWatchVideoRewarded = new System.DateTime();
			//Create new Game Data
			data = new GameData();

			//Save on the "data" object the game progression
			data.setHighScoreOfLevels (highScoreOfLevels);
			data.setIsGameStartedForFirstTime (isGameStartedFirstTime);
			data.setCoins (coins);
			data.setArchievements (archievements);
			data.setIsMusicOn (isMusicOn);
			data.setLevels (levels);
			data.setIdiom (idiom);
			data.setHabilities (habilities);

			data.setDateTimeForPostingOnFacebook(DateTimeForPostingOnFacebook);
			data.setDateTimeForPostingOnTwitter(DateTimeForPostingOnTwitter);
			data.setDateTimeForWatchVideoRewarded(DateTimeForWatchVideoRewarded);
			//Save the game data on file
			Save ();
			// Reloading replaces data with the object read back from the file; if the save failed,
			// data keeps the fresh object built above.
			Load ();
		} else {
			//If there is a saved game progression restore it getting the data from the "data" object
			highScoreOfLevels = data.getHighScoreOfLevels ();
			isGameStartedFirstTime = data.getIsGameStartedForFirstTime ();
			coins = data.getCoins ();
			archievements = data.getArchievements ();
			isMusicOn = data.getIsMusicOn ();
			levels = data.getLevels ();
			idiom = data.getIdiom ();
			habilities = data.getHabilities ();
			DateTimeForPostingOnFacebook = data.getDateTimeForPostingOnFacebook();
			DateTimeForPostingOnTwitter = data.getDateTimeForPostingOnTwitter ();
			DateTimeForWatchVideoRewarded = data.getDateTimeForWatchVideoRewarded ();
		}
	}



	/// <summary>
	/// Serialize data Game Data
	/// </summary>
	public void Save(){
		FileStream file = null;

		try{
			BinaryFormatter bf = new BinaryFormatter();
			// File.Create truncates the existing save before anything is written, so an exception
			// during serialization leaves an empty or partial file.
			file = File.Create(Application.persistentDataPath + "/APGameData.dat");
			// With data null the file is still created but left empty, and the next Load fails on
			// it.
			if (data != null){

				//assign the data to save
				data.setHighScoreOfLevels (highScoreOfLevels);
				data.setCoins (coins);
				data.setIsMusicOn (isMusicOn);
				data.setArchievements (archievements);
				data.setLevels (levels);
				data.setIsGameStartedForFirstTime(isGameStartedFirstTime);
				data.setIdiom (idiom);
				data.setHabilities (habilities);


				data.setDateTimeForPostingOnFacebook(DateTimeForPostingOnFacebook);
			    data.setDateTimeForPostingOnTwitter(DateTimeForPostingOnTwitter) ;
				data.setDateTimeForWatchVideoRewarded(DateTimeForWatchVideoRewarded);
				//Serialize the data and save it on the file
				bf.Serialize(file,data);
			}
		}
		catch(System.Exception e){
			Debug.Log(e.ToString ());
		}
		finally{
			if(file != null){
				file.Close();
			}
		}


	}


	/// <summary>
	/// Deserialize file and assign the saved values to datat object
	/// </summary>
	public void Load(){
		FileStream file = null;

		try{
			BinaryFormatter bf = new BinaryFormatter();
			// Only GameData and the array and DateTime types it holds may be rebuilt from the
			// file; any other type name makes BindToType throw, Deserialize fails and data keeps
			// its previous value.
			bf.Binder = new GameDataBinder();
			file = File.Open(Application.persistentDataPath + "/APGameData.dat",FileMode.Open);
			data =(GameData)bf.Deserialize(file);
		}
		catch(System.Exception e){
			Debug.Log(e.ToString ());
		}
		finally{
			if(file != null){
				file.Close();
			}
		}
	}

	/// <summary>
	/// Makes the singleton.
	/// </summary>
	void MakeSingleton(){
		// If there is another instance destroy it
		if(instance != null) {
		
			// Only the first instance survives scene loads; a duplicate destroys its own
			// GameObject, though the rest of Awake still runs on it.
			Destroy (gameObject);
				} else{
			instance = this;
			DontDestroyOnLoad (gameObject);
				}
	}

	/// <summary>
	/// Only lets the saved game data types be read back from the file.
	/// </summary>
	sealed class GameDataBinder : SerializationBinder {
		/// <summary>
		/// Only the type name is checked; the assembly name is ignored.
		/// </summary>
		public override System.Type BindToType(string assemblyName, string typeName){
			if (typeName == typeof(GameData).FullName) {
				return typeof(GameData);
			}
			if (typeName == typeof(bool[]).FullName) {
				return typeof(bool[]);
			}
			if (typeName == typeof(int[]).FullName) {
				return typeof(int[]);
			}
			if (typeName == typeof(System.DateTime).FullName) {
				return typeof(System.DateTime);
			}
			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}



}
