/*
 * Runs one level of a 2D touch game, from the start countdown to the result screen. Awake reads
 * the level number from GameController and fixes off-screen spawn lines from the screen size. It
 * then starts coroutines that release prefabs in timed waves from chosen screen edges, and the
 * longest wave plan sets the level countdown. Update redraws the start countdown, the timer and
 * the score, while FixedUpdate forwards touches, redraws life and power icons, checks for a result
 * and checks achievement goals. Each result screen dims the HUD, removes objects on layers 8 to
 * 10, saves through GameController and freezes Time.timeScale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class GamePlayController : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake before defineVariables and levelControl run, so it is already set when any
	/// spawn coroutine starts. With two controllers in one scene, the later Awake overwrites it.
	/// </summary>
	public static GamePlayController instance;
	public Vector2 positionraton;
	/// <summary>
	/// instantiatePjs picks these at random with Random.Range(0, Length). The integer upper bound
	/// is exclusive, so every entry can come up. bombCreator always uses entry 0.
	/// </summary>
	public GameObject[] personajes;
	/// <summary>
	/// galletaBroke overwrites this with the first nine children of a broken object, so it needs at
	/// least nine slots. TrozosGalletaPos needs as many entries as this array has.
	/// </summary>
	[SerializeField] private GameObject[] trozosGalleta;
	/// <summary>
	/// piruletaBroke fills this with one child per slot, so the broken object needs at least this
	/// many children. Only the first three are then moved.
	/// </summary>
	[SerializeField] private GameObject[] trozosPiruleta;
	/// <summary>
	/// Pixel ranges for the random coordinate along each edge, kept 40 px inside the screen at both
	/// ends. On a 1080-wide screen, top and bottom spawns get an x between 40 and 1040.
	/// defineVariables and SetOrientationPos write these values.
	/// </summary>
	private float RangePosMinArriba;
	private float RangePosMaxArriba;
	private float RangePosMinAbajo;
	private float RangePosMaxAbajo;
	private float RangePosMinDerecha;
	private float RangePosMaxDerecha;
	private float RangePosMinIzquierda;
	private float RangePosMaxIzquierda;
	/// <summary>
	/// Lives start at 3. button1Up only raises them while below 3 and Lifes(int) subtracts.
	/// completeTheLevel ends the level at 0 or below.
	/// </summary>
	private int vidas = 3;
	/// <summary>
	/// Multiplies the per-object delay term in calculateLocalTime. At its default of 1, the planned
	/// time is the plain sum of every wait in a spawner.
	/// </summary>
	[SerializeField] private float numOfInstances = 1;
	/// <summary>
	/// The spawn coroutines and calculateLocalTime take parameters with these same names, and those
	/// parameters hide these serialized fields inside those methods.
	/// </summary>
	[SerializeField] private float segundos;
	[SerializeField] private float segundosCuandoSeCrea;
	[SerializeField] private int numInstancesVez;
	[SerializeField] private int numLimitInstances;
	[SerializeField] private Sprite[] fondos;
	[SerializeField] private Text score;
	[SerializeField] private Text pauseText;
	[SerializeField] private Canvas pauseCanvas;
	[SerializeField] private GameObject[] jefes;
	[SerializeField] private Canvas menuGanador;
	[SerializeField] private Canvas MenuPerdedor;
	[SerializeField] private Text textoGanador;
	[SerializeField] private Text textoPerdedor;
	/// <summary>
	/// Start countdown shown by waitControl. It falls by Time.deltaTime, so it holds still while
	/// Time.timeScale is 0 during the level 1 tutorial.
	/// </summary>
	private float secondsToStart = 3;
	/// <summary>
	/// Longest spawn plan, in seconds, among the coroutines started for this level.
	/// calculateLocalTime raises it and calculateTime turns it into the countdown. Boss-level high
	/// scores and star checks multiply puntuacion by it.
	/// </summary>
	private float timeLocal = 0;
	/// <summary>
	/// Local positions that galletaBroke resets its pieces to, one entry per piece index.
	/// TrozosPiruletaPos above plays the same role for piruletaBroke.
	/// </summary>
	[SerializeField] private Vector2[] TrozosPiruletaPos;
	[SerializeField] private Vector2[] TrozosGalletaPos;
	/// <summary>
	/// Holds the force most recently given to a spawned object; every spawn that applies a force
	/// overwrites it.
	/// </summary>
	public Vector2 addforce = new Vector2 (0, 0);

	/// <summary>
	/// completeTheLevel compares the score against this, strictly greater, for a timer win on
	/// levels that are not multiples of 10. It is set by calculateMinimumHighScore and is also the
	/// base of the default star thresholds.
	/// </summary>
	private float minimunHighScore;
	[SerializeField] private Button botonPauseImage;
	/// <summary>
	/// Set outside this class. completeTheLevel shows the win screen as soon as it is true, even
	/// with time still left.
	/// </summary>
	public bool jefeMuerto = false;
	/// <summary>
	/// Gates the per-step start of TouchController.Touching. botonPause clears it and botonReanudar
	/// sets it again.
	/// </summary>
	public bool canTouch = true;
	/// <summary>
	/// Direction flags written by defineVariables and positionController. The spawn coroutines take
	/// parameters with the same names, so these fields do not steer which edge they spawn from.
	/// </summary>
	public bool arriba = false;
	public bool abajo = false;
	public bool derecha = false;
	public bool izquierda = false;
	/// <summary>
	/// Off-screen spawn lines in pixels: 40 beyond the top and right edges and 40 before the bottom
	/// and left edges, so new objects appear just outside the view.
	/// </summary>
	private float yArriba;
	private float yAbajo;
	private float xIzquierda;
	private float xDerecha;
	[SerializeField] private Text tiempoText;
	[SerializeField] private Text waitText;
	/// <summary>
	/// Level countdown in seconds, set once by calculateTime. timeControl lowers it only after
	/// empezar turns false, and completeTheLevel treats a value below 0 as time up.
	/// </summary>
	private float secondsToFinish;
	/// <summary>
	/// Three life icons, dimmed from index 0 upward as lives are lost. bombLifesMethod indexes all
	/// three directly.
	/// </summary>
	[SerializeField] private Image[] bombLifes;
	/// <summary>
	/// Power buttons indexed like GameController.habilities. Each one needs a Text on its first
	/// child for the stock count.
	/// </summary>
	[SerializeField] private Button[] poderes;
	[SerializeField] private Image fondo;
	/// <summary>
	/// True from defineVariables until the first spawn coroutine finishes its three-second wait.
	/// Every coroutine started in Awake reads it synchronously while it is still true, so all of
	/// them wait, and the level timer stays frozen meanwhile.
	/// </summary>
	private bool empezar = false;
	/// <summary>
	/// Score kept as a float and shown rounded. It rises through SetSumPuntuacion and by 100 for
	/// each object the bomb power destroys.
	/// </summary>
	private float puntuacion = 0;
	/// <summary>
	/// Copied from GameController.CurrentLevel in defineVariables. It selects the spawn plan,
	/// background, star thresholds, coin reward and achievement checks.
	/// </summary>
	public int nivel;
	private string scoreString;
	/// <summary>
	/// Three star images played in order by conseguirEstrellas; index 0 is always played.
	/// </summary>
	public Image[] estrellasImage;

	/// <summary>
	/// Ensures bombCreator spawns a boss only once per level, even when several bombCreator
	/// coroutines run at the same time.
	/// </summary>
	private bool isJefeInTheMap = false;
	/// <summary>
	/// Counted up outside this class. On level 100, jefesCreator uses it to choose which boss to
	/// spawn next, and it stops when the count reaches 10.
	/// </summary>
	public int jefesDestroy = 0;
	public int trozosMuertos = 0;
	/// <summary>
	/// When true, the time-up path waits 5 seconds before choosing win or loss, and logrosMethod
	/// may grant achievements. defineVariables resets it to false.
	/// </summary>
	public bool jefeMuertoComprobacion = false;
	/// <summary>
	/// Panel sprites paired with fondos; changeFondo picks both with the same index.
	/// </summary>
	[SerializeField] private Sprite[] paneles;
	[SerializeField] private Image panel;

	public Text numMonedasGanadas;
	/// <summary>
	/// Coins granted by EarnCoinsWithLevel, kept so AnimMonedasGanadas can count the display up
	/// from the previous total.
	/// </summary>
	int MonedasWin = 0;

	/// <summary>
	/// Uses of the bomb, extra-life and slow-time powers during this level. logrosMethod reads them
	/// for the achievements that require no power use.
	/// </summary>
	int bombasUsadas;
	int vidasUsadas;
	int tiempoUsado;

	/// <summary>
	/// Tutorial object that animacionTutorial shows and botonPlayTutorial hides again.
	/// </summary>
	public GameObject animationTutoControl;
	public AnimationClip animationTutoClip;

	/// <summary>
	/// defineVariables must run first, because it sets nivel, the spawn lines and empezar, and
	/// levelControl and its coroutines read these at once. StartCoroutine runs each coroutine up to
	/// its first yield, so calculateLocalTime has already raised timeLocal when a level method then
	/// calls calculateTime.
	/// </summary>
	void Awake () {
		instance = this;
		defineVariables ();
		levelControl ();
	}

	/// <summary>
	/// Runs after Awake, so nivel is already known when the background is chosen.
	/// </summary>
	void Start () {
		changeFondo();
	}

	/// <summary>
	/// The three text refreshes run every rendered frame, independent of physics steps.
	/// </summary>
	void Update () {
		waitControl();
		timeControl();
		ScoreControl ();
	}

	/// <summary>
	/// Runs every physics step. When a result, the pause or the tutorial sets Time.timeScale to 0,
	/// Unity stops calling FixedUpdate, which halts touches, the result check and the achievement
	/// check until time resumes.
	/// </summary>
	void FixedUpdate () {
		if (TouchController.instance != null) {
			if (canTouch) {
				// A new Touching coroutine is started on each step while touches are allowed.
				StartCoroutine (TouchController.instance.Touching ());
			}
		}
		// Checked every step so that a screen rotation or resize moves the spawn lines before the
		// next spawn.
		SetOrientationPos ();
		bombLifesMethod();
		poderesMethod ();
		// A fresh completeTheLevel coroutine starts every step. It finishes without yielding when
		// time, boss state and lives have not triggered a result.
		StartCoroutine (completeTheLevel ());
		logrosMethod ();
	}

	/// <summary>
	/// The label comes from IdiomController in defineVariables. The score is shown with no
	/// decimals, so 1234.6 appears as 1235.
	/// </summary>
	private void ScoreControl() {
		score.text = scoreString + " : " + puntuacion.ToString ("F0"); 
	}

	/// <summary>
	/// The value is displayed before it is decremented. Until the start wait ends, it stays at the
	/// full planned total.
	/// </summary>
	private void timeControl() {
		tiempoText.text = secondsToFinish.ToString ("F0");
		if (!empezar) {
			secondsToFinish -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Hides the wait text once the countdown reaches 0. Until then it shows the remaining whole
	/// seconds, so 2.4 displays as 2.
	/// </summary>
	private void waitControl() {
		if (secondsToStart <= 0) {
			waitText.gameObject.SetActive (false);
		} else {
			waitText.text = secondsToStart.ToString ("F0");
			secondsToStart -= Time.deltaTime;
		}
	}
	/// <summary>
	/// Dims lost life icons to 30% alpha, starting from the left. With 1 life only the first two
	/// are dimmed here, and the third keeps its last colour. At 3 or more lives, all three reset to
	/// full alpha, but only when the first is not already full, which skips repeated writes on each
	/// step.
	/// </summary>
	private void bombLifesMethod() {
		if (vidas == 2) {
			bombLifes [0].color = new Color (1, 1, 1, 0.3f);
			bombLifes [1].color = new Color (1, 1, 1, 1f);
		} else if (vidas == 1) {
			bombLifes [0].color = new Color (1, 1, 1, 0.3f);
			bombLifes [1].color = new Color (1, 1, 1, 0.3f);
		} else if (vidas <= 0) {
			bombLifes [0].color = new Color (1, 1, 1, 0.3f);
			bombLifes [1].color = new Color (1, 1, 1, 0.3f);
			bombLifes [2].color = new Color (1, 1, 1, 0.3f);
		} else {
			if (bombLifes [0].color != new Color (1, 1, 1, 1)) {
				bombLifes [0].color = new Color (1, 1, 1, 1);
				bombLifes [1].color = new Color (1, 1, 1, 1);
				bombLifes [2].color = new Color (1, 1, 1, 1);
			}

		}
	}
	/// <summary>
	/// Mirrors the power stocks in GameController.habilities onto the buttons: index 0 is slow
	/// time, 1 the bomb, 2 the extra life, matching the handlers below. A positive stock gets full
	/// opacity and its count in the first child's Text. Zero gets 30% alpha and an empty label.
	/// </summary>
	private void poderesMethod() {
		if (GameController.instance.habilities [2] > 0) {
			poderes [2].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			poderes [2].transform.GetChild (0).gameObject.GetComponent<Text> ().text = GameController.instance.habilities [2].ToString ("F0");
		} else {
			poderes [2].GetComponent<Image> ().color = new Color (1, 1, 1, 0.3f);
			poderes [2].transform.GetChild (0).gameObject.GetComponent<Text> ().text = string.Empty;
		}

		if (GameController.instance.habilities [1] > 0) {
			poderes [1].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			poderes [1].transform.GetChild (0).gameObject.GetComponent<Text> ().text = GameController.instance.habilities[1].ToString ("F0");
		} else {
			poderes [1].GetComponent<Image> ().color = new Color (1, 1, 1, 0.3f);
			poderes [1].transform.GetChild (0).gameObject.GetComponent<Text> ().text = string.Empty;
		}

		if (GameController.instance.habilities [0] > 0) {
			poderes [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			poderes [0].transform.GetChild (0).gameObject.GetComponent<Text> ().text = GameController.instance.habilities[0].ToString ("F0");
		} else {
			poderes [0].GetComponent<Image> ().color = new Color (1, 1, 1, 0.3f);
			poderes [0].transform.GetChild (0).gameObject.GetComponent<Text> ().text = string.Empty;
		}
	}

	/// <summary>
	/// Extra-life power. The sound plays on every press, but a life is added only when a charge
	/// remains and lives are below 3, so a press at full lives costs no charge.
	/// </summary>
	public void button1Up() {
		AudioController.instance.poderTiempo ();
		if(GameController.instance.habilities[2] > 0 && vidas < 3) {
			vidas++;
			Debug.Log (vidas);
			GameController.instance.habilities [2]--;
			vidasUsadas++;
		}
	}

	/// <summary>
	/// Bomb power. It spends one charge, starts the explosion effect at (0, 0) and destroys every
	/// active object on layers 8 or 9, adding 100 points for each. Children on those layers count
	/// separately. The sound plays even when no charge is left.
	/// </summary>
	public void buttonBomba() {
		AudioController.instance.poderExplosion ();
		if (GameController.instance.habilities [1] > 0) {
			GameController.instance.habilities [1]--;
			// Collected before any Destroy call, so the loop walks a fixed snapshot. Destroy takes
			// effect at the end of the frame.
			GameObject[] temporalListGO = FindObjectsOfType<GameObject> ();
			StartCoroutine (EffectsController.instance.GiantExplosion (new Vector2 (0, 0)));
			for (int i = 0; i < temporalListGO.Length; i++) {	
				if (temporalListGO [i].layer == 8 || temporalListGO [i].layer == 9) {
					Destroy (temporalListGO [i]);
					puntuacion += 100;
				}
			}
			bombasUsadas++;
		}
	}

	/// <summary>
	/// Levels 0 to 10 keep the scene's default sprites. Each later block of ten takes the next
	/// index, so level 37 uses index 3 and anything above 90 uses index 9. Both arrays need at
	/// least ten entries.
	/// </summary>
	private void changeFondo () {
		if (nivel > 10 && nivel <= 20) {
			fondo.GetComponent<Image> ().sprite = fondos [1];
			panel.GetComponent<Image>().sprite = paneles[1];
		} else if (nivel > 20 && nivel <= 30) {
			fondo.GetComponent<Image> ().sprite = fondos [2];
			panel.GetComponent<Image>().sprite = paneles[2];
		} else if (nivel > 30 && nivel <= 40) {
			fondo.GetComponent<Image> ().sprite = fondos [3];
			panel.GetComponent<Image>().sprite = paneles[3];
		} else if (nivel > 40 && nivel <= 50) {
			fondo.GetComponent<Image> ().sprite = fondos [4];
			panel.GetComponent<Image>().sprite = paneles[4];
		} else if (nivel > 50 && nivel <= 60) {
			fondo.GetComponent<Image> ().sprite = fondos [5];
			panel.GetComponent<Image>().sprite = paneles[5];
		} else if (nivel > 60 && nivel <= 70) {
			fondo.GetComponent<Image>().sprite = fondos[6];
			panel.GetComponent<Image>().sprite = paneles[6];
		} else if (nivel > 70 && nivel <= 80) {
			fondo.GetComponent<Image>().sprite = fondos[7];
			panel.GetComponent<Image>().sprite = paneles[7];
		} else if (nivel > 80 && nivel <= 90) {
			fondo.GetComponent<Image>().sprite = fondos[8];
			panel.GetComponent<Image>().sprite = paneles[8];
		} else if (nivel > 90) {
			fondo.GetComponent<Image>().sprite = fondos[9];
			panel.GetComponent<Image>().sprite = paneles[9];
		}
	}

	/// <summary>
	/// Slow-time power. It spends a charge, counts the use for achievements and starts
	/// RalentizarTiempo; the sound plays even without a charge.
	/// </summary>
	public void buttonRalentizarTiempo() {
		AudioController.instance.poderTiempo ();
		if (GameController.instance.habilities [0] > 0) {
			GameController.instance.habilities [0]--;
			StartCoroutine (RalentizarTiempo());
			tiempoUsado++;
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so at a scale of 0.1 the 0.6 seconds last about 6 real
	/// seconds before normal speed returns. fixedDeltaTime is left unchanged here.
	/// </summary>
	IEnumerator RalentizarTiempo() {
		Time.timeScale = 0.1f;
		yield return new WaitForSeconds (0.6f);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Dispatches nivel to its spawn plan. Level 0 is set up inline as 30 waves of two objects
	/// pushed up from the bottom. Numbers outside 0 to 100 match no case, so nothing spawns and the
	/// countdown is never set beyond 0.
	/// </summary>
	private void levelControl () {
		switch (nivel) {
		case 0:
			StartCoroutine (instantiatePjs (30, 2, 1, 2, false, true, false, false, 0, new Vector2 (0, 150)));
			calculateTime (1, false);
			break;
		case 1:
			level1 ();
			break;
		case 2:
			level2 ();
			break;
		case 3:
			level3 ();
			break;
		case 4:
			level4 ();
			break;
		case 5:
			level5 ();
			break;
		case 6:
			level6 ();
			break;
		case 7:
			level7 ();
			break;
		case 8:
			level8 ();
			break;
		case 9:
			level9 ();
			break;
		case 10:
			level10 ();
			break;
		case 11:
			level11 ();
			break;
		case 12:
			level12 ();
			break;
		case 13:
			level13 ();
			break;
		case 14:
			level14 ();
			break;
		case 15:
			level15 ();
			break;
		case 16:
			level16 ();
			break;
		case 17:
			level17 ();
			break;
		case 18:
			level18 ();
			break;
		case 19:
			level19 ();
			break;
		case 20:
			level20 ();
			break;
		case 21:
			level21 ();
			break;
		case 22:
			level22 ();
			break;
		case 23:
			level23 ();
			break;
		case 24:
			level24 ();
			break;
		case 25:
			level25 ();
			break;
		case 26:
			level26 ();
			break;
		case 27:
			level27 ();
			break;
		case 28:
			level28 ();
			break;
		case 29:
			level29 ();
			break;
		case 30:
			level30 ();
			break;
		case 31:
			level31 ();
			break;
		case 32:
			level32 ();
			break;
		case 33:
			level33 ();
			break;
		case 34:
			level34 ();
			break;
		case 35:
			level35 ();
			break;
		case 36:
			level36 ();
			break;
		case 37:
			level37 ();
			break;
		case 38:
			level38 ();
			break;
		case 39:
			level39 ();
			break;
		case 40:
			level40 ();
			break;
		case 41:
			level41 ();
			break;
		case 42:
			level42 ();
			break;
		case 43:
			level43 ();
			break;
		case 44:
			level44 ();
			break;
		case 45:
			level45 ();
			break;
		case 46:
			level46 ();
			break;
		case 47:
			level47 ();
			break;
		case 48:
			level48 ();
			break;
		case 49:
			level49 ();
			break;
		case 50:
			level50 ();
			break;
		case 51:
			level51 ();
			break;
		case 52:
			level52 ();
			break;
		case 53:
			level53 ();
			break;
		case 54:
			level54 ();
			break;
		case 55:
			level55 ();
			break;
		case 56:
			level56 ();
			break;
		case 57:
			level57 ();
			break;
		case 58:
			level58 ();
			break;
		case 59:
			level59 ();
			break;
		case 60:
			level60 ();
			break;
		case 61:
			level61 ();
			break;
		case 62:
			level62 ();
			break;
		case 63:
			level63 ();
			break;
		case 64:
			level64 ();
			break;
		case 65:
			level65 ();
			break;
		case 66:
			level66 ();
			break;
		case 67:
			level67 ();
			break;
		case 68:
			level68 ();
			break;
		case 69:
			level69 ();
			break;
		case 70:
			level70 ();
			break;
		case 71:
			level71 ();
			break;
		case 72:
			level72 ();
			break;
		case 73:
			level73 ();
			break;
		case 74:
			level74 ();
			break;
		case 75:
			level75 ();
			break;
		case 76:
			level76 ();
			break;
		case 77:
			level77 ();
			break;
		case 78:
			level78 ();
			break;
		case 79:
			level79 ();
			break;
		case 80:
			level80 ();
			break;
		case 81:
			level81 ();
			break;
		case 82:
			level82 ();
			break;
		case 83:
			level83 ();
			break;
		case 84:
			level84 ();
			break;
		case 85:
			level85 ();
			break;
		case 86:
			level86 ();
			break;
		case 87:
			level87 ();
			break;
		case 88:
			level88 ();
			break;
		case 89:
			level89 ();
			break;
		case 90:
			level90 ();
			break;
		case 91:
			level91 ();
			break;
		case 92:
			level92 ();
			break;
		case 93:
			level93 ();
			break;
		case 94:
			level94 ();
			break;
		case 95:
			level95 ();
			break;
		case 96:
			level96 ();
			break;
		case 97:
			level97 ();
			break;
		case 98:
			level98 ();
			break;
		case 99:
			level99();
			break;
		case 100:
			level100();
			break;
		}
	}

	/// <summary>
	/// Sets one edge flag to controler and the other three to its negation, and treats an
	/// unrecognised name like "arriba". Passing false with "abajo" therefore leaves arriba, derecha
	/// and izquierda true.
	/// </summary>
	private void positionController(bool controler, string posicion) {
		switch(posicion) {
			case "arriba":
				arriba = controler;
				abajo = !controler;
				derecha = !controler;
				izquierda = !controler;
			break;
			case "abajo":
				arriba = !controler;
				abajo = controler;
				derecha = !controler;
				izquierda = !controler;
				break;
			case "derecha":
				arriba = !controler;
				abajo = !controler;
				derecha = controler;
				izquierda = !controler;
				break;
			case "izquierda":
				arriba = !controler;
				abajo = !controler;
				derecha = !controler;
				izquierda = controler;
				break;
			default:
				arriba = controler;
				abajo = !controler;
				derecha = !controler;
				izquierda = !controler;
				break;
		}
	}

	/// <summary>
	/// Spawns random prefabs from each requested edge: numLimitInstances waves of numInstancesVez
	/// objects, waiting segundosCuandoSeCrea after each object and segundos after each wave. Edges
	/// run one after another, because each block yields until it is done. For level 0 (30, 2, 1, 2)
	/// this is 30 × (2 × 1 + 2) = 120 s, matching calculateLocalTime's 30 × 2 + 2 × 30 × 1 = 120.
	/// </summary>
	IEnumerator instantiatePjs(int numLimitInstances, int numInstancesVez, float segundosCuandoSeCrea,float segundos, bool arriba, bool abajo, bool derecha, bool izquierda, float gravity, Vector2 force) {
		// Runs synchronously inside StartCoroutine, before the first yield, so the level method
		// can read timeLocal right after starting this coroutine.
		calculateLocalTime (numLimitInstances, numInstancesVez, segundosCuandoSeCrea, segundos);
		// Every spawner started in Awake sees empezar still true and waits 3 seconds, in step with
		// the start countdown. The first one to resume clears the flag, which starts the level
		// timer.
		if (empezar) {
			yield return new WaitForSeconds (3);
			empezar = false;
		}
		if (arriba) {
			Debug.Log("entra");
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					// Works in screen pixels: a random x inside the 40 px margins and a y 40 px
					// above the top. The main camera's ScreenToWorldPoint turns this into a world
					// position.
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinArriba, RangePosMaxArriba), yArriba));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					// The caller supplies the gravity. Top spawns pass a positive scale so objects
					// fall, while side and bottom spawns pass 0 and move only from the push.
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					// Applied once at spawn with the default force mode; for example, (0, 150)
					// sends bottom spawns upward.
					personaje.GetComponent<Rigidbody2D> ().AddForce (force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (abajo) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					// Bottom edge: a random x with y 40 px below the screen.
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinAbajo, RangePosMaxAbajo), yAbajo));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (derecha) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					// Right edge: x 40 px past the screen, with a random y inside the vertical
					// margins.
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xDerecha, UnityEngine.Random.Range (RangePosMinDerecha, RangePosMaxDerecha)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (izquierda) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					// Left edge: x 40 px before the screen, with a random y inside the vertical
					// margins.
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xIzquierda, UnityEngine.Random.Range (RangePosMinIzquierda, RangePosMaxIzquierda)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// Same wave plan as the overload above, but with no push. Every level in this class calls it
	/// only for the top edge, where gravity alone moves the objects.
	/// </summary>
	IEnumerator instantiatePjs(int numLimitInstances, int numInstancesVez, float segundosCuandoSeCrea,float segundos, bool arriba, bool abajo, bool derecha, bool izquierda, float gravity) {
		calculateLocalTime (numLimitInstances, numInstancesVez, segundosCuandoSeCrea, segundos);
		if (empezar) {
			yield return new WaitForSeconds (3);
			empezar = false;
		}

		if (arriba) {
			Debug.Log("entra");
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinArriba, RangePosMaxArriba), yArriba));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (abajo) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinAbajo, RangePosMaxAbajo), yAbajo));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (derecha) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xDerecha, UnityEngine.Random.Range (RangePosMinDerecha, RangePosMaxDerecha)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (izquierda) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = UnityEngine.Random.Range (0, personajes.Length);
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xIzquierda, UnityEngine.Random.Range (RangePosMinIzquierda, RangePosMaxIzquierda)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// Boss-level spawner. It follows the same wave plan as instantiatePjs but always spawns
	/// personajes[0], and after the shared start wait it also spawns boss jefes[jefe] if none has
	/// been spawned yet.
	/// </summary>
	IEnumerator bombCreator(int numLimitInstances, int numInstancesVez, float segundosCuandoSeCrea,float segundos, bool arriba, bool abajo, bool derecha, bool izquierda, float gravity, Vector2 force, int jefe) {
		calculateLocalTime (numLimitInstances, numInstancesVez, segundosCuandoSeCrea, segundos);
		if (empezar) {
			yield return new WaitForSeconds (3);
			empezar = false;
		}
		// The flag is set right after StartCoroutine. By then jefeCreator has already instantiated
		// the boss, because it does not yield before Instantiate, so later spawners of the same
		// level skip this step.
		if (!isJefeInTheMap && nivel != 100) {
			StartCoroutine (jefeCreator (jefe));
			isJefeInTheMap = true;
		}
		if (arriba) {
			Debug.Log("entra");
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					// Fixed index 0 instead of a random pick, so every object from this spawner is
					// the same prefab.
					int aleatorio = 0;
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinArriba, RangePosMaxArriba), yArriba));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D> ().AddForce (force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (abajo) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = 0;
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinAbajo, RangePosMaxAbajo), yAbajo));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (derecha) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = 0;
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xDerecha, UnityEngine.Random.Range (RangePosMinDerecha, RangePosMaxDerecha)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}

		if (izquierda) {
			for (int i = 0; i < numLimitInstances; i++) {
				for (int j = 0; j < numInstancesVez; j++) {
					int aleatorio = 0;
					Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (xIzquierda, UnityEngine.Random.Range (RangePosMinIzquierda, RangePosMaxIzquierda)));
					Quaternion rot = Quaternion.identity;
					GameObject personaje = Instantiate (personajes[aleatorio], pos, rot) as GameObject;
					personaje.GetComponent<Rigidbody2D>().gravityScale = gravity;
					personaje.GetComponent<Rigidbody2D>().AddForce(force);
					addforce = force;
					yield return new WaitForSeconds (segundosCuandoSeCrea);
				}
				yield return new WaitForSeconds (segundos);
			}
			yield return null;
		}
		yield return null;
	}
	/// <summary>
	/// Places the boss at a random x on the top spawn line. jefes needs an entry at index jefe, and
	/// all the work is done before the only yield.
	/// </summary>
	IEnumerator jefeCreator(int jefe) {
		Debug.Log ("jefe");
		Vector2 pos = Camera.main.ScreenToWorldPoint (new Vector2 (UnityEngine.Random.Range (RangePosMinArriba, RangePosMaxArriba), yArriba));
		Quaternion rot = Quaternion.identity;
		Instantiate (jefes [jefe], pos, rot);
		Debug.Log ("jefe1");
		 yield return null;
	}

	/// <summary>
	/// Captures Screen.width and Screen.height as they are at Awake; SetOrientationPos refreshes
	/// them later. It sets empezar so the spawners and timer wait, resets the timer, push, minimum
	/// score and boss flag, and fetches the localised score label. It must run before levelControl,
	/// which reads nivel and the spawn lines.
	/// </summary>
	private void defineVariables () {
		RangePosMinArriba = 40f;
		RangePosMaxArriba = Screen.width - 40f;
		RangePosMinAbajo = 40f;
		RangePosMaxAbajo = Screen.width - 40f;
		RangePosMinDerecha = 40f;
		RangePosMaxDerecha = Screen.height - 40f;
		RangePosMinIzquierda = 40f;
		RangePosMaxIzquierda = Screen.height - 40f;
		arriba = true;
		abajo = false;
		derecha = false;
		izquierda = false;
		yArriba = Screen.height + 40f;
		yAbajo = -40f;
		xDerecha = Screen.width + 40;
		xIzquierda = -40f;
		nivel = GameController.instance.CurrentLevel;
		secondsToFinish = 0;
		timeLocal = 0;
		empezar = true;
		waitText.text = secondsToStart.ToString("F0");
		scoreString = IdiomController.instance.scoreWithIdiom ();
		addforce = new Vector2 (0, 0);
		minimunHighScore = 0;
		jefeMuertoComprobacion = false;
	}


	/// <summary>
	/// Compares only the top range's upper bound with the current width. When they differ, every
	/// range and spawn line is rebuilt with the same 40 px rules as defineVariables.
	/// </summary>
	private void SetOrientationPos () {
		if (RangePosMaxArriba != Screen.width - 40f) {
			RangePosMinArriba = 40f;
			RangePosMaxArriba = Screen.width - 40f;
			RangePosMinAbajo = 40f;
			RangePosMaxAbajo = Screen.width - 40f;
			RangePosMinDerecha = 40f;
			RangePosMaxDerecha = Screen.height - 40f;
			RangePosMinIzquierda = 40f;
			RangePosMaxIzquierda = Screen.height - 40f;
			yArriba = Screen.height + 40f;
			yAbajo = -40f;
			xDerecha = Screen.width + 40;
			xIzquierda = -40f;
		}
	}

	/// <summary>
	/// Adds to the running score. A negative argument lowers it, with no floor.
	/// </summary>
	public void SetSumPuntuacion(float puntuacion) {
		this.puntuacion += puntuacion;
	}

	/// <summary>
	/// Pauses by setting Time.timeScale to 0, which also stops FixedUpdate. Touches, power buttons
	/// and the pause button itself stay disabled until botonReanudar.
	/// </summary>
	public void botonPause() {
		AudioController.instance.click ();
		pauseCanvas.gameObject.SetActive (true);
		pauseText.text = IdiomController.instance.levelTextPause1() + " " + nivel + " - " + IdiomController.instance.levelTextPause2();
		canTouch = false;
		for (int i = 0; i < poderes.Length; i++) {
			poderes [i].interactable = false;
		}
		botonPauseImage.interactable = false;
		Time.timeScale = 0;
	}
	public void botonReanudar() {
		Time.timeScale = 1;
		AudioController.instance.click ();
		// Computed after timeScale is back to 1, so it restores the default physics step of 0.02
		// s.
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		canTouch = true;
		pauseCanvas.gameObject.SetActive (false);
		for (int i = 0; i < poderes.Length; i++) {
			poderes [i].interactable = true;
		}
		botonPauseImage.interactable = true;
	}
	public void botonVolverAMenu () {
		Time.timeScale = 1;
		AudioController.instance.click ();
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		// Restores normal time and saves through GameController, then loads the scene named Menu.
		GameController.instance.Save ();
		Application.LoadLevel ("Menu");
	}
	public void botonReiniciarNivel() {
		Time.timeScale = 1;
		AudioController.instance.click ();
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		GameController.instance.Save ();
		// Restores normal time and saves, then loads the scene named NivelDebug.
		Application.LoadLevel ("NivelDebug");
	}

	/// <summary>
	/// Swaps a whole object for its pieces. It hides the parent sprite, takes the first nine
	/// children, resets each to its stored local position, shows it and pushes it with a random
	/// integer force from -50 to 49 on each axis, since integer Random.Range excludes the upper
	/// bound. The object needs at least nine children.
	/// </summary>
	public IEnumerator galletaBroke(GameObject galleta) {
		galleta.GetComponent<SpriteRenderer> ().enabled = false;
		for (int j = 0; j < 9; j++) {
			trozosGalleta [j] = galleta.transform.GetChild (j).gameObject;
		}
		for (int i = 0; i < trozosGalleta.Length; i++) {
			trozosGalleta [i].transform.localPosition =  TrozosGalletaPos [i];
			trozosGalleta [i].GetComponent<SpriteRenderer> ().enabled = true;
			trozosGalleta [i].GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((UnityEngine.Random.Range (-50, 50)), (UnityEngine.Random.Range (-50, 50))));
		}
		yield return null;
	}
	/// <summary>
	/// Works like galletaBroke, but copies as many children as trozosPiruleta holds and moves only
	/// the first three, so TrozosPiruletaPos needs at least three entries.
	/// </summary>
	public IEnumerator piruletaBroke(GameObject piruleta) {
		piruleta.GetComponent<SpriteRenderer> ().enabled = false;
		for (int j = 0; j < trozosPiruleta.Length; j++) {
			trozosPiruleta [j] = piruleta.transform.GetChild (j).gameObject;
		}
		for (int i = 0; i < 3; i++) {
			trozosPiruleta [i].transform.localPosition = TrozosPiruletaPos [i];
			trozosPiruleta [i].GetComponent<SpriteRenderer> ().enabled = true;
			trozosPiruleta [i].GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((UnityEngine.Random.Range (-50, 50)), (UnityEngine.Random.Range (-50, 50))));
		}
		yield return null;
	}
	/// <summary>
	/// Freezes the object by removing its Rigidbody2D and disables its BoxCollider2D so it takes no
	/// more hits. It is destroyed after 6 seconds of scaled time. heladoBroke and magdalenaBroke
	/// below follow the same steps.
	/// </summary>
	public IEnumerator tortitaBroke(GameObject tortita) {
		Destroy (tortita.GetComponent<Rigidbody2D> ());
		tortita.GetComponent<BoxCollider2D> ().enabled = false;
		yield return new WaitForSeconds (6);
		Destroy (tortita);
	}
	public IEnumerator heladoBroke(GameObject helado) {
		Destroy (helado.GetComponent<Rigidbody2D> ());
		helado.GetComponent<BoxCollider2D> ().enabled = false;
		yield return new WaitForSeconds (6);
		Destroy (helado);
	}
	public IEnumerator magdalenaBroke(GameObject magdalena) {
		Destroy (magdalena.GetComponent<Rigidbody2D> ());
		magdalena.GetComponent<BoxCollider2D> ().enabled = false;
		yield return new WaitForSeconds (6);
		Destroy (magdalena);
	}

	/// <summary>
	/// Keeps the largest plan seen: waves × wave pause + objects per wave × waves × per-object
	/// delay × numOfInstances. Level 3's two spawners give 15 × 1 + 3 × 15 × 1 = 60 and 10 × 1 + 3
	/// × 10 × 2 = 70, so timeLocal ends at 70.
	/// </summary>
	private void calculateLocalTime(int numLimitInstances, int numInstancesVez, float segundosCuandoSeCrea, float segundos) {
		if ((numLimitInstances * segundos + (numInstancesVez * numLimitInstances * segundosCuandoSeCrea * numOfInstances)) > timeLocal) {
			timeLocal = numLimitInstances * segundos + (numInstancesVez * numLimitInstances * segundosCuandoSeCrea * numOfInstances);
		}
	}
	/// <summary>
	/// With aLaVez true, the countdown is the longest plan alone, since the spawners run at the
	/// same time. Otherwise it is timeLocal times veces. Every call here with aLaVez false passes
	/// veces 1, so both paths give timeLocal.
	/// </summary>
	private void calculateTime(int veces, bool aLaVez) {
		if (aLaVez) {
			secondsToFinish = timeLocal;
		} else {
			secondsToFinish = timeLocal * veces;
		}
	}
	//genera un minimo de puntuacion para poder parar el nivel
	private void calculateMinimumHighScore(int numeroPersonajes) {
		// Integer math of numeroPersonajes × 100 / 2, which is exact because the product is always
		// even. Level 1 passes 60 for a threshold of 3000, and level 100 passes 500000 for
		// 25,000,000, still within int range.
		minimunHighScore = numeroPersonajes*100/2;
	}

	/// <summary>
	/// Decides the outcome on each physics step. When time is up on a level that is not a multiple
	/// of 10, the player wins if the score beats the minimum. Otherwise the boss state decides:
	/// with jefeMuertoComprobacion set it waits 5 seconds first, then wins if jefeMuerto is set and
	/// loses if not. A boss kill before time is up wins at once.
	/// </summary>
	IEnumerator completeTheLevel() {
		if (secondsToFinish < 0) {
			// Clamped to 0 so the timer text does not show a negative value.
			secondsToFinish = 0;
			// Multiples of 10 start boss spawners and cannot win on score, so they fall through to
			// the boss checks.
			if (puntuacion > minimunHighScore && nivel != 10 && nivel != 20 && nivel != 30 && nivel != 40 && nivel != 50 && nivel != 60 && nivel != 70 
				&& nivel != 80 && nivel != 90 && nivel != 100) {
				menuGanador.gameObject.SetActive (true);
				AudioController.instance.ganar ();
				StartCoroutine (conseguirEstrellas ());
				textoGanador.text = IdiomController.instance.levelTextWinner () + "\n" + IdiomController.instance.scoreWithIdiom() + ": " + puntuacion.ToString ("F0");
				// The high score for level n is stored at index n - 1, and only a higher integer
				// score replaces it.
				if (GameController.instance.highScoreOfLevels [nivel - 1] < (int)puntuacion) {
					GameController.instance.highScoreOfLevels [nivel - 1] = (int)puntuacion;
				}
				EarnCoinsWithLevel ();
				// Unlocks the next level, so levels needs more entries than the highest level
				// number.
				GameController.instance.levels [nivel] = true;
				GameController.instance.Save ();
				StartCoroutine (AnimMonedasGanadas ());
				panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
				fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
				for (int i = 0; i < bombLifes.Length; i++) {
					bombLifes [i].color = new Color (0.2f, 0.2f, 0.2f, 1);
				}
				for (int i = 0; i < poderes.Length; i++) {
					poderes [i].interactable = false;
					Transform textTemp = poderes [i].transform.GetChild (0);
					textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
				}
				score.color = new Color (0.2f, 0.2f, 0.2f, 1);
				tiempoText.color = new Color (0.2f, 0.2f, 0.2f, 1);
				// Removes every remaining object on layers 8 to 10 so none stay on screen behind
				// the result panel.
				GameObject[] temporalyGO = FindObjectsOfType<GameObject> ();
				for (int i = 0; i < temporalyGO.Length; i++) {
					if (temporalyGO [i].layer == 8 || temporalyGO [i].layer == 9 || temporalyGO [i].layer == 10) {
						Destroy (temporalyGO [i]);		
					}
				}
				botonPauseImage.interactable = false;
				// Freezing time also stops FixedUpdate, so no further completeTheLevel coroutines
				// start after this result.
				Time.timeScale = 0;
			} else {
				// This wait uses scaled time. The boss kill must be flagged by the end of the wait
				// to count as a win.
				if (jefeMuertoComprobacion)
					yield return new WaitForSeconds (5);
				if (jefeMuerto) {
					AudioController.instance.ganar ();
					menuGanador.gameObject.SetActive (true);
					StartCoroutine (conseguirEstrellas ());
					textoGanador.text = IdiomController.instance.levelTextWinner () + "\n" + IdiomController.instance.scoreWithIdiom() + ": " + puntuacion.ToString ("F0");
					// Boss scores store puntuacion × timeLocal with both cast to int first, so
					// 1234.7 and 70.6 store 1234 × 70 = 86380.
					if (GameController.instance.highScoreOfLevels [nivel - 1] < (int)puntuacion*(int)timeLocal) {
						GameController.instance.highScoreOfLevels [nivel - 1] = (int)puntuacion*(int)timeLocal;
					}
					// 100 is the highest level handled by levelControl, so no further level is
					// unlocked.
					if (nivel != 100) {
						GameController.instance.levels [nivel] = true;
					}
					EarnCoinsWithLevel ();
					GameController.instance.Save ();
					StartCoroutine (AnimMonedasGanadas ());
					panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
					fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
					for (int i = 0; i < bombLifes.Length; i++) {
						bombLifes[i].color = new Color (0.2f, 0.2f, 0.2f, 1);
					}
					for (int i = 0; i < poderes.Length; i++) {
						poderes [i].interactable = false;
						Transform textTemp = poderes [i].transform.GetChild (0);
						textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
					}
					GameObject[] temporalyGO = FindObjectsOfType<GameObject> ();
					for (int i = 0; i < temporalyGO.Length; i++) {
						if (temporalyGO [i].layer == 8 || temporalyGO [i].layer == 9 || temporalyGO [i].layer == 10) {
							Destroy (temporalyGO [i]);		
						}
					}
					score.color = new Color (0.2f, 0.2f, 0.2f, 1);
					tiempoText.color = new Color (0.2f, 0.2f, 0.2f, 1);
					botonPauseImage.interactable = false;
					Time.timeScale = 0;
				} else {
					// Time-up loss: no high score, coins or unlock, but progress is still saved.
					AudioController.instance.perder ();
					MenuPerdedor.gameObject.SetActive (true);
					textoPerdedor.text = IdiomController.instance.levelTextLosser () + "\n" + IdiomController.instance.scoreWithIdiom () + ": " + puntuacion.ToString ("F0");
					GameController.instance.Save ();
					fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
					panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
					for (int i = 0; i < poderes.Length; i++) {
						poderes [i].interactable = false;
						Transform textTemp = poderes [i].transform.GetChild (0);
						textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
					}
					for (int i = 0; i < bombLifes.Length; i++) {
						bombLifes [i].color = new Color (0.2f, 0.2f, 0.2f, 1);
					}
					score.color = new Color (0.2f, 0.2f, 0.2f, 1);
					tiempoText.color = new Color (0.2f, 0.2f, 0.2f, 1);
					GameObject[] temporalyGO = FindObjectsOfType<GameObject> ();
					for (int i = 0; i < temporalyGO.Length; i++) {
						if (temporalyGO [i].layer == 8 || temporalyGO [i].layer == 9 || temporalyGO [i].layer == 10) {
							Destroy (temporalyGO [i]);		
						}
					}
					botonPauseImage.interactable = false;
					Time.timeScale = 0;
					yield return null;
				}
			}
		} else if (jefeMuerto) {
			// Checked while the countdown is still running, so killing the boss ends the level
			// early.
			AudioController.instance.ganar ();
			menuGanador.gameObject.SetActive (true);
			StartCoroutine (conseguirEstrellas ());
			textoGanador.text = IdiomController.instance.levelTextWinner () + "\n" + IdiomController.instance.scoreWithIdiom() + ": " + puntuacion.ToString ("F0");
			if (GameController.instance.highScoreOfLevels [nivel - 1] < (int)puntuacion * (int)timeLocal) {
				GameController.instance.highScoreOfLevels [nivel - 1] = (int)puntuacion * (int)timeLocal;
			}
			if (nivel != 100) {
				GameController.instance.levels [nivel] = true;
			}
			EarnCoinsWithLevel ();
			GameController.instance.Save ();
			StartCoroutine (AnimMonedasGanadas());
			panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
			fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
			for (int i = 0; i < bombLifes.Length; i++) {
				bombLifes[i].color = new Color (0.2f, 0.2f, 0.2f, 1);
			}
			for (int i = 0; i < poderes.Length; i++) {
				poderes [i].interactable = false;
				Transform textTemp = poderes [i].transform.GetChild (0);
				textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
			}
			GameObject[] temporalyGO = FindObjectsOfType<GameObject> ();
			for (int i = 0; i < temporalyGO.Length; i++) {
				if (temporalyGO [i].layer == 8 || temporalyGO [i].layer == 9 || temporalyGO [i].layer == 10) {
					Destroy (temporalyGO [i]);		
				}
			}
			score.color = new Color (0.2f, 0.2f, 0.2f, 1);
			tiempoText.color = new Color (0.2f, 0.2f, 0.2f, 1);
			botonPauseImage.interactable = false;
			Time.timeScale = 0;
			yield return null;
		}

		// Runs after the timer branches on every call, whatever they did, so running out of lives
		// ends the level with or without time left.
		if (vidas <= 0) {
			AudioController.instance.perder ();
			MenuPerdedor.gameObject.SetActive (true);
			panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
			fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
			for (int i = 0; i < bombLifes.Length; i++) {
				bombLifes[i].color = new Color (0.2f, 0.2f, 0.2f, 1);
			}
			for (int i = 0; i < poderes.Length; i++) {
				poderes [i].interactable = false;
				Transform textTemp = poderes [i].transform.GetChild (0);
				textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
			}
			GameObject[] temporalyGO = FindObjectsOfType<GameObject> ();
			for (int i = 0; i < temporalyGO.Length; i++) {
				if (temporalyGO [i].layer == 8 || temporalyGO [i].layer == 9 || temporalyGO [i].layer == 10) {
					Destroy (temporalyGO [i]);		
				}
			}
			score.color = new Color (0.2f, 0.2f, 0.2f, 1);
			tiempoText.color = new Color (0.2f, 0.2f, 0.2f, 1);
			textoPerdedor.text = IdiomController.instance.levelTextLosser() + "\n" + IdiomController.instance.scoreWithIdiom() + ": " + puntuacion.ToString ("F0");
			botonPauseImage.interactable = false;
			Time.timeScale = 0;
			GameController.instance.Save ();
			yield return null;
		}
	}

	/// <summary>
	/// Star display. The first star always plays, and the second and third appear when the result
	/// beats two thresholds. Boss levels compare puntuacion × timeLocal with fixed numbers, while
	/// other levels compare the score with minimunHighScore scaled up. Each star shown is followed
	/// by a one-second mycoroutine.realWaitForSeconds before the next check. The thresholds rise,
	/// so a third star implies the second.
	/// </summary>
	IEnumerator conseguirEstrellas() {
		AudioController.instance.estrellas ();
		estrellasImage [0].GetComponent<Animator> ().Play ("EstrellaDerechaAnim");
		yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
		switch (nivel) {
		case 10:
			// For level 10, timeLocal is 60.6, so the second star needs a score above about 6711
			// and the third above about 10066.
			if (puntuacion*timeLocal > 406666) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 610000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 20:
			if (puntuacion*timeLocal > 910000) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 1365000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 30:
			// Level 30's timeLocal is 120.8, so these thresholds need scores above about 15,025
			// and 22,537.
			if (puntuacion*timeLocal > 1815000) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 2722500) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 40:
			if (puntuacion*timeLocal > 2493333) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 3740000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 50:
			if (puntuacion*timeLocal > 2493333) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 3740000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 60:
			if (puntuacion*timeLocal > 2946666) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 4420000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 70:
			if (puntuacion*timeLocal > 3173333) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 4760000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 80:
			if (puntuacion*timeLocal > 5100000) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 7650000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 90:
			if (puntuacion*timeLocal > 7740000) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 11610000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		case 100:
			if (puntuacion*timeLocal > 220480000) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion*timeLocal > 330720000) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		default:
			// Default thresholds are minimunHighScore × 2 / 1.75 and × 2 / 1.5. For level 1, with
			// a minimum of 3000, that is about 3428.6 for the second star and 4000 for the third,
			// while winning only needs more than 3000.
			if (puntuacion > minimunHighScore*2/1.75f) {
				AudioController.instance.estrellas ();
				estrellasImage [1].color = new Color (1, 1, 1, 1);
				estrellasImage [1].GetComponent<Animator> ().Play ("EstrellaCentralAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			if (puntuacion > minimunHighScore*2/1.5f) {
				AudioController.instance.estrellas ();
				estrellasImage [2].color = new Color (1, 1, 1, 1);
				estrellasImage [2].GetComponent<Animator> ().Play ("EstrellaIzquierdaAnim");
				yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
			}
			break;
		}
	}


	/// <summary>
	/// Levels 71 to 99 pay 5 coins per level number, level 100 pays 1000, and all others pay 2 per
	/// level number; level 80 gives 400 and level 20 gives 40. The amount is also kept in
	/// MonedasWin for the count-up.
	/// </summary>
	private void EarnCoinsWithLevel() {
		if (nivel > 70 && nivel < 100) {
			MonedasWin = 5 * nivel;
			GameController.instance.coins += MonedasWin;
		}else if (nivel == 100) {
			MonedasWin = 1000;
			GameController.instance.coins += MonedasWin;
		} else {
			MonedasWin = 2 * nivel;
			GameController.instance.coins += MonedasWin;
		}
	}

	/// <summary>
	/// Counts the displayed total from the pre-reward coin total up to the new total inclusive, one
	/// coin per step with 0.05 seconds between steps. A 400-coin reward makes 401 updates, about 20
	/// seconds. coins is read on each pass, so a change during the count moves the end point.
	/// </summary>
	IEnumerator AnimMonedasGanadas() {
		AudioController.instance.monedas ();
		int x = GameController.instance.coins - MonedasWin;
		while (x <= GameController.instance.coins) {
			numMonedasGanadas.text = x.ToString ("F0");
			yield return StartCoroutine (mycoroutine.realWaitForSeconds (0.05f));
			x++;
		}
	}
	/// <summary>
	/// Restores normal time before leaving, because result screens leave it at 0, then loads the
	/// scene named MenuNiveles.
	/// </summary>
	public void botonPasarNivel() {
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}		
		AudioController.instance.click ();
		Application.LoadLevel ("MenuNiveles");
	}

	/// <summary>
	/// Returns the remaining lives without changing them.
	/// </summary>
	public int Lifes() {
		return vidas;
	}
	/// <summary>
	/// Subtracts the argument from lives with no clamp, so a negative argument adds lives.
	/// </summary>
	public void Lifes(int vidas) {
		this.vidas -= vidas;
	}
	/// <summary>
	/// Runs every physics step. On levels 10 to 90 in steps of ten, it writes an achievement index
	/// from 11 to 19 into LogrosControler when the boss flag is set, the achievement is not already
	/// held and the level's own goal is met. The goals read remaining time, lives or the use
	/// counters of the three powers.
	/// </summary>
	void logrosMethod() {
		// Level 10 needs more than 31 seconds left on the countdown; level 30 below needs more
		// than 61.
		if (nivel == 10 && !GameController.instance.archievements [11] && jefeMuertoComprobacion && secondsToFinish > 31) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 11;
		} 
		// Full lives, with the extra-life power never used.
		if (nivel == 20 && !GameController.instance.archievements [12] && jefeMuertoComprobacion && vidas == 3 && vidasUsadas == 0) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 12;
		}
		if (nivel == 30 && !GameController.instance.archievements [13] && jefeMuertoComprobacion && secondsToFinish > 61) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 13;
		}
		if (nivel == 40 && !GameController.instance.archievements [14] && jefeMuertoComprobacion && vidas == 3 && vidasUsadas == 0) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 14;
		}
		// No power of any kind used during the level; levels 70 and 90 below use the same goal.
		if (nivel == 50 && !GameController.instance.archievements [15] && jefeMuertoComprobacion && bombasUsadas == 0 && vidasUsadas == 0 &&  
		    tiempoUsado == 0) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 15;
		}
		if (nivel == 60 && !GameController.instance.archievements [16] && jefeMuertoComprobacion && vidas >= 1 && vidasUsadas <= 1) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 16;
		}
		if (nivel == 70 && !GameController.instance.archievements [17] && jefeMuertoComprobacion && bombasUsadas == 0 && vidasUsadas == 0 &&  
		    tiempoUsado == 0) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 17;
		}
		// Exactly one life left.
		if (nivel == 80 && !GameController.instance.archievements [18] && jefeMuertoComprobacion && vidas == 1) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 18;
		}
		if (nivel == 90 && !GameController.instance.archievements [19] && jefeMuertoComprobacion && bombasUsadas == 0 && vidasUsadas == 0 &&  
		    tiempoUsado == 0) {
			LogrosControler.instance.LogroDesbloqueadoTemp = 19;
		}
	}

	/// <summary>
	/// Level 1 tutorial. It freezes time, which holds both the spawner's 3-second WaitForSeconds
	/// and the start countdown. After one mycoroutine.realWaitForSeconds it hides the wait text,
	/// shows the tutorial object, dims the HUD and plays its animation, and botonPlayTutorial
	/// undoes these steps.
	/// </summary>
	IEnumerator animacionTutorial() {
		Time.timeScale = 0;
		yield return StartCoroutine (mycoroutine.realWaitForSeconds (1));
		waitText.gameObject.SetActive (false);
		animationTutoControl.SetActive (true);
		panel.color = new Color (0.2f, 0.2f, 0.2f, 1);
		fondo.color = new Color (0.2f, 0.2f, 0.2f, 1);
		for (int i = 0; i < bombLifes.Length; i++) {
			bombLifes [i].color = new Color (0.2f, 0.2f, 0.2f, 1);
		}
		for (int i = 0; i < poderes.Length; i++) {
			poderes [i].interactable = false;
			Transform textTemp = poderes [i].transform.GetChild (0);
			textTemp.gameObject.GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f, 1);
		}
		animationTutoControl.GetComponent<Animator> ().Play ("animacionTutorial");
	}

	/// <summary>
	/// Restores time and the HUD, with the panel back to white and the background set to 0.6 grey.
	/// The wait text is shown again, so the start countdown resumes from where it stopped.
	/// </summary>
	public void botonPlayTutorial() {
		animationTutoControl.SetActive (false);
		Time.timeScale = 1;
		AudioController.instance.click ();
		waitText.gameObject.SetActive (true);
		panel.color = new Color (1, 1, 1, 1);
		fondo.color = new Color (0.6f, 0.6f, 0.6f, 1);
		for (int i = 0; i < bombLifes.Length; i++) {
			bombLifes [i].color = new Color (1, 1, 1, 1);
		}
		for (int i = 0; i < poderes.Length; i++) {
			poderes [i].interactable = true;
			Transform textTemp = poderes [i].transform.GetChild (0);
			textTemp.gameObject.GetComponent<Text> ().color = new Color (1, 1, 1, 1);
		}
	}

	/// <summary>
	/// Yields one frame and does nothing else.
	/// </summary>
	IEnumerator levelInstantiate () {
		yield return null;
	}

	/// <summary>
	/// Runs the tutorial alongside 30 waves of two falling objects at gravity 0.5. The plan is 30 ×
	/// 1 + 2 × 30 × 1 = 90 seconds, and the minimum score is 3000.
	/// </summary>
	public void level1() {
		StartCoroutine (animacionTutorial ());
		StartCoroutine (instantiatePjs (30, 2, 1, 1, true, false, false, false, 0.5f));
		calculateMinimumHighScore (60);
		calculateTime (1, false);
	}

	/// <summary>
	/// 30 waves of three give 30 + 90 = 120 seconds, with a minimum score of 4500.
	/// </summary>
	public void level2() {
		StartCoroutine (instantiatePjs (30, 3, 1, 1, true, false, false, false, 0.6f));
		calculateMinimumHighScore (90);
		calculateTime (1, false);
	}
	/// <summary>
	/// Top and bottom spawners run together. calculateTime(2, true) takes the longer plan, 70
	/// seconds, instead of adding the two.
	/// </summary>
	public void level3() {
		StartCoroutine (instantiatePjs (15, 3, 1, 1, true, false, false, false, 0.6f));
		StartCoroutine (instantiatePjs (10, 3, 2, 1, false, true, false, false, 0, new Vector2 (0, 150)));
		calculateMinimumHighScore (75);
		calculateTime (2, true);
	}

	public void level4() {
		StartCoroutine (instantiatePjs (20, 3, 1, 1, true, false, false, false, 0.6f));
		StartCoroutine (instantiatePjs (13, 3, 2, 0.5f, false, true, false, false, 0, new Vector2 (0, 170)));
		calculateMinimumHighScore (99);
		calculateTime (2, true);
	}

	public void level5 () {
		StartCoroutine (instantiatePjs (20, 3, 1, 1, true, false, false, false, 0.6f));
		StartCoroutine (instantiatePjs (16, 2, 1, 0.5f, false, true, false, false, 0, new Vector2 (0, 210)));
		calculateMinimumHighScore (92);
		calculateTime (2, true);
	}

	/// <summary>
	/// 40 waves of five: 40 × 0.5 + 5 × 40 × 0.5 = 120 seconds, minimum 10000.
	/// </summary>
	public void level6() {
		StartCoroutine (instantiatePjs (40, 5, 0.5f, 0.5f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (200);
		calculateTime (1, false);
	}

	public void level7() {
		StartCoroutine (instantiatePjs (35, 6, 0.5f, 0.4f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (210);
		calculateTime (1, false);
	}

	public void level8() {
		StartCoroutine (instantiatePjs (25, 3, 0.8f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (16, 2, 1, 0.5f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (107);
		calculateTime (2, true);
	}

	public void level9() {
		StartCoroutine (instantiatePjs (25, 4, 0.7f, 0.5f, true, false, false, false, 0.6f));
		StartCoroutine (instantiatePjs (16, 2, 1, 0.5f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (132);
		calculateTime (2, true);
	}

	/// <summary>
	/// First boss level: 6 waves of 10 bombs from the top plus boss 0, for 60.6 seconds. Its
	/// minimum score is not consulted by the win check, which skips multiples of 10.
	/// </summary>
	public void level10() {
		StartCoroutine (bombCreator (6, 10, 1f, 0.1f, true, false, false, false, 0.6f, new Vector2 (0, 0), 0));
		calculateMinimumHighScore (300);
		calculateTime (1, false);
	}

	public void level11() {
		StartCoroutine (instantiatePjs (25, 6, 0.7f, 0.6f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (150);
		calculateTime (1, false);
	}
	/// <summary>
	/// Short level: 10 × 0.7 + 3 × 10 × 0.4 = 19 seconds, minimum 1500.
	/// </summary>
	public void level12() {
		StartCoroutine (instantiatePjs (10, 3, 0.4f, 0.7f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (30);
		calculateTime (1, false);
	}
	public void level13(){
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (75);
		calculateTime (1, false);
	}
	public void level14(){
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.8f, true, false, false, false, 0.7f));
		calculateMinimumHighScore (150);
		calculateTime (1, false);
	}
	public void level15(){
		StartCoroutine (instantiatePjs (16, 4, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (16, 2, 1, 0.7f, false, true, false, false, 0, new Vector2 (0, 150)));
		calculateMinimumHighScore (96);
		calculateTime (2, true);
	}
	public void level16(){
		StartCoroutine (instantiatePjs (20, 4, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (20, 2, 1, 0.7f, false, true, false, false, 0, new Vector2 (0, 150)));
		calculateMinimumHighScore (120);
		calculateTime (2, true);
	}
	public void level17(){
		StartCoroutine (instantiatePjs (25, 4, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (25, 2, 1, 0.7f, false, true, false, false, 0, new Vector2 (0, 180)));
		calculateMinimumHighScore (150);
		calculateTime (2, true);
	}
	public void level18(){
		StartCoroutine (instantiatePjs (15, 8, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (15, 4, 1, 0.7f, false, true, false, false, 0, new Vector2 (0, 180)));
		calculateMinimumHighScore (180);
		calculateTime (2, true);
	}
	public void level19(){
		StartCoroutine (instantiatePjs (18, 10, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (18, 7, 0.9f, 0.7f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (306);
		calculateTime (2, true);
	}

	/// <summary>
	/// Both bombCreator calls name boss 1, but the shared flag lets only the first one to resume
	/// spawn it. The plans are 90.6 and 22.8 seconds, so the countdown is 90.6.
	/// </summary>
	public void level20() {
		StartCoroutine (bombCreator (6, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 1));
		StartCoroutine (bombCreator (6, 3, 1f, 0.8f, false, true, false, false, 0, new Vector2 (0, 150), 1));
		calculateMinimumHighScore (800);
		calculateTime (2, true);
	}

	public void level21(){
		StartCoroutine (instantiatePjs (12, 10, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (12, 7, 0.9f, 0.7f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (204);
		calculateTime (2, true);
	}
		
	public void level22(){
		StartCoroutine (instantiatePjs (12, 10, 0.7f, 0.7f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (12, 7, 0.9f, 0.7f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (204);
		calculateTime (2, true);
	}
	/// <summary>
	/// First side level: zero gravity and a leftward push of 150 from the right edge. The plan is
	/// 12 × 0.7 + 5 × 12 × 0.8 = 56.4 seconds, minimum 3000.
	/// </summary>
	public void level23(){
		StartCoroutine (instantiatePjs (12, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-150, 0)));
		calculateMinimumHighScore (60);
		calculateTime (1, false);
	}
	public void level24(){
		StartCoroutine (instantiatePjs (13, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-180, 0)));
		calculateMinimumHighScore (65);
		calculateTime (1, false);
	}
	public void level25(){
		StartCoroutine (instantiatePjs (14, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-200, 0)));
		calculateMinimumHighScore (70);
		calculateTime (1, false);
	}
	public void level26(){
		StartCoroutine (instantiatePjs (15, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-210, 0)));
		calculateMinimumHighScore (75);
		calculateTime (1, false);
	}
	public void level27(){
		StartCoroutine (instantiatePjs (10, 10, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-240, 0)));
		calculateMinimumHighScore (100);
		calculateTime (1, false);
	}
	public void level28(){
		StartCoroutine (instantiatePjs (12, 3, 1, 1, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (8, 3, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-180, 0)));
		calculateMinimumHighScore (60);
		calculateTime (2, true);
	}
	public void level29(){
		StartCoroutine (instantiatePjs (12, 3, 0.8f, 0.8f, true, false, false, false, 0.7f));
		StartCoroutine (instantiatePjs (8, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-180, 0)));
		calculateMinimumHighScore (76);
		calculateTime (2, true);
	}

	/// <summary>
	/// The plans are 120.8 and 57 seconds, so timeLocal is 120.8, which also scales this level's
	/// star thresholds.
	/// </summary>
	public void level30() {
		StartCoroutine (bombCreator (8, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 2));
		StartCoroutine (bombCreator (15, 3, 1f, 0.8f, false, false, true, false, 0, new Vector2 (-150, 0), 2));
		calculateMinimumHighScore (2000);
		calculateTime (2, true);
	}
	/// <summary>
	/// Mirror of the right-edge levels: objects spawn at the left edge and are pushed rightward.
	/// </summary>
	public void level31(){
		StartCoroutine (instantiatePjs (10, 5, 0.8f, 0.7f, false, false, false, true, 0, new Vector2 (180, 0)));
		calculateMinimumHighScore (50);
		calculateTime (1, false);
	}
	public void level32(){
		StartCoroutine (instantiatePjs (13, 5, 0.8f, 0.7f, false, false, false, true, 0, new Vector2 (180, 0)));
		calculateMinimumHighScore (65);
		calculateTime (1, false);
	}
	public void level33(){
		StartCoroutine (instantiatePjs (13, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (180, 0)));
		calculateMinimumHighScore (91);
		calculateTime (1, false);
	}
	public void level34(){
		StartCoroutine (instantiatePjs (13, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (200, 0)));
		calculateMinimumHighScore (91);
		calculateTime (1, false);
	}
	public void level35(){
		StartCoroutine (instantiatePjs (13, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (240, 0)));
		calculateMinimumHighScore (91);
		calculateTime (1, false);
	}
	public void level36(){
		StartCoroutine (instantiatePjs (13, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (180, 0)));
		StartCoroutine (instantiatePjs (13, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-180, 0)));
		calculateMinimumHighScore (156);
		calculateTime (2, true);
	}
	public void level37(){
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (180, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-180, 0)));
		calculateMinimumHighScore (180);
		calculateTime (2, true);
	}
	public void level38(){
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (210, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-210, 0)));
		calculateMinimumHighScore (180);
		calculateTime (2, true);
	}
	public void level39(){
		StartCoroutine (instantiatePjs (15, 9, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (240, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-240, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}

	public void level40() {
		StartCoroutine (bombCreator (9, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 3));
		StartCoroutine (bombCreator (17, 3, 1f, 0.8f, false, false, false, true, 0, new Vector2 (150, 0), 3));
		calculateMinimumHighScore (3000);
		calculateTime (2, true);
	}
	public void level41(){
		StartCoroutine (instantiatePjs (15, 9, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (270, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-270, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}
	/// <summary>
	/// Two mirrored side spawners of 10 × 0.5 + 5 × 10 × 0.7 = 40 seconds each, so the countdown is
	/// 40.
	/// </summary>
	public void level42(){
		StartCoroutine (instantiatePjs (10, 5, 0.7f, 0.5f, false, false, false, true, 0, new Vector2 (270, 0)));
		StartCoroutine (instantiatePjs (10, 5, 0.7f, 0.5f, false, false, true, false, 0, new Vector2 (-270, 0)));
		calculateMinimumHighScore (100);
		calculateTime (2, true);
	}
	public void level43(){
		StartCoroutine (instantiatePjs (15, 9, 0.8f, 0.6f, false, false, false, true, 0, new Vector2 (240, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.7f, false, false, true, false, 0, new Vector2 (-240, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}
	public void level44(){
		StartCoroutine (instantiatePjs (15, 6, 0.7f, 0.5f, true, false, false, false, 0.9f));
		calculateMinimumHighScore (90);
		calculateTime (1, false);
	}
	public void level45(){
		StartCoroutine (instantiatePjs (15, 6, 0.7f, 0.5f, true, false, false, false, 1));
		calculateMinimumHighScore (90);
		calculateTime (1, false);
	}
	public void level46(){
		StartCoroutine (instantiatePjs (15, 9, 0.8f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.7f, false, false, false, true, 0, new Vector2 (240, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}
	public void level47(){
		StartCoroutine (instantiatePjs (15, 9, 0.8f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.8f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}
	public void level48(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		calculateMinimumHighScore (240);
		calculateTime (2, true);
	}
	/// <summary>
	/// Three spawners. calculateTime ignores its first argument when aLaVez is true, so the
	/// countdown is the longest plan: the top spawner's 15 × 0.6 + 9 × 15 × 0.5 = 76.5 s, against
	/// 63 and 33.
	/// </summary>
	public void level49(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 3, 0.5f, 0.7f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}

	public void level50() {
		StartCoroutine (bombCreator (9, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 4));
		StartCoroutine (bombCreator (21, 3, 1f, 0.8f, false, false, false, true, 0, new Vector2 (150, 0), 4));
		calculateMinimumHighScore (3000);
		calculateTime (2, true);
	}
	public void level51(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 3, 0.5f, 0.7f, false, true, false, false, 0, new Vector2 (0, 200)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level52(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 3, 0.5f, 0.7f, false, true, false, false, 0, new Vector2 (0, 250)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level53(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 3, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-250, 0)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level54(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-250, 0)));
		calculateMinimumHighScore (315);
		calculateTime (3, true);
	}
	public void level55(){
		StartCoroutine (instantiatePjs (15, 9, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-250, 0)));
		calculateMinimumHighScore (345);
		calculateTime (3, true);
	}
	public void level56(){
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-250, 0)));
		calculateMinimumHighScore (450);
		calculateTime (3, true);
	}
	public void level57(){
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-250, 0)));
		calculateMinimumHighScore (450);
		calculateTime (3, true);
	}
	public void level58(){
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-260, 0)));
		calculateMinimumHighScore (450);
		calculateTime (3, true);
	}
	public void level59(){
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (300, 0)));
		StartCoroutine (instantiatePjs (15, 10, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-280, 0)));
		calculateMinimumHighScore (450);
		calculateTime (3, true);
	}

	/// <summary>
	/// The top plan of 135.9 seconds outlasts the side and bottom plans of 79.8 and 57.
	/// </summary>
	public void level60() {
		StartCoroutine (bombCreator (9, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 5));
		StartCoroutine (bombCreator (21, 3, 1f, 0.8f, false, false, false, true, 0, new Vector2 (150, 0), 5));
		StartCoroutine (bombCreator (15, 3, 1f, 0.8f, false, true, false, false, 0, new Vector2 (0, 150), 5));
		calculateMinimumHighScore (6000);
		calculateTime (3, true);
	}
	public void level61(){
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-300, 0)));
		calculateMinimumHighScore (225);
		calculateTime (3, true);
	}
	public void level62(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-300, 0)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level63(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.4f, 0.7f, false, false, false, true, 0, new Vector2 (330, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-300, 0)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level64(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-300, 0)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	public void level65(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.3f, 0.7f, false, false, true, false, 0, new Vector2 (-320, 0)));
		calculateMinimumHighScore (285);
		calculateTime (3, true);
	}
	/// <summary>
	/// First level using all four edges. The countdown is 63 seconds, from the right-edge spawner:
	/// 15 × 0.7 + 7 × 15 × 0.5.
	/// </summary>
	public void level66(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.7f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, true, false, false, 0, new Vector2 (0, 100)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level67(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.7f, false, true, false, false, 0, new Vector2 (0, 120)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level68(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.6f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.6f, false, true, false, false, 0, new Vector2 (0, 150)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level69(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 180)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}

	public void level70() {
		StartCoroutine (bombCreator (9, 15, 1f, 0.1f, true, false, false, false, 0.7f, new Vector2 (0, 0), 6));
		StartCoroutine (bombCreator (21, 3, 1f, 0.8f, false, false, false, true, 0, new Vector2 (150, 0), 6));
		StartCoroutine (bombCreator (15, 3, 1f, 0.8f, false, false, true, false, 0, new Vector2 (-150, 0), 6));
		calculateMinimumHighScore (6000);
		calculateTime (3, true);
	}
	public void level71(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 180)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level72(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 180)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level73(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 210)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level74(){
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 250)));
		calculateMinimumHighScore (360);
		calculateTime (4, true);
	}
	public void level75(){
		StartCoroutine (instantiatePjs (15, 8, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 250)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level76(){
		StartCoroutine (instantiatePjs (15, 8, 0.5f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.5f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 270)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level77(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 270)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level78(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (320, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-320, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 280)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level79(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 300)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}

	/// <summary>
	/// The plans are 153, 75.6 and 64.8 seconds, so timeLocal is 153. The star checks then need a
	/// score above about 33,333 and 50,000.
	/// </summary>
	public void level80() {
		StartCoroutine (bombCreator (15, 10, 1f, 0.2f, true, false, false, false, 1, new Vector2 (0, 0), 7));
		StartCoroutine (bombCreator (21, 3, 1f, 0.6f, false, false, false, true, 0, new Vector2 (150, 0), 7));
		StartCoroutine (bombCreator (18, 3, 1f, 0.6f, false, true, false, false, 0, new Vector2 (0, 150), 7));
		calculateMinimumHighScore (10000);
		calculateTime (4, true);
	}
	public void level81(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.5f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.5f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level82(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level83(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level84(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 7, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.4f, false, true, false, false, 0, new Vector2 (0, 340)));
		calculateMinimumHighScore (390);
		calculateTime (4, true);
	}
	public void level85(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 5, 0.5f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (405);
		calculateTime (4, true);
	}
	public void level86(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-330, 0)));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (420);
		calculateTime (4, true);
	}
	public void level87(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.5f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-350, 0)));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (420);
		calculateTime (4, true);
	}
	public void level88(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, false, false, true, 0, new Vector2 (350, 0)));
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-350, 0)));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, true, false, false, 0, new Vector2 (0, 330)));
		calculateMinimumHighScore (420);
		calculateTime (4, true);
	}
	public void level89(){
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.6f, true, false, false, false, 1));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, false, false, true, 0, new Vector2 (360, 0)));
		StartCoroutine (instantiatePjs (15, 8, 0.4f, 0.5f, false, false, true, false, 0, new Vector2 (-360, 0)));
		StartCoroutine (instantiatePjs (15, 6, 0.4f, 0.4f, false, true, false, false, 0, new Vector2 (0, 340)));
		calculateMinimumHighScore (420);
		calculateTime (4, true);
	}

	/// <summary>
	/// The top plan is 17 × 0.2 + 15 × 17 × 1 = 258.4 seconds, longer than the 168 of each of the
	/// other three.
	/// </summary>
	public void level90() {
		StartCoroutine (bombCreator (17, 15, 1f, 0.2f, true, false, false, false, 1, new Vector2 (0, 0), 8));
		StartCoroutine (bombCreator (30, 5, 1f, 0.6f, false, false, false, true, 0, new Vector2 (150, 0), 8));
		StartCoroutine (bombCreator (30, 5, 1f, 0.6f, false, false, true, false, 0, new Vector2 (-150, 0), 8));
		StartCoroutine (bombCreator (30, 5, 1f, 0.6f, false, true, false, false, 0, new Vector2 (0, 150), 8));
		calculateMinimumHighScore (10000);
		calculateTime (4, true);
	}
	/// <summary>
	/// The top and right plans both come to 64.8 seconds, minimum 25200.
	/// </summary>
	public void level91(){
		StartCoroutine (instantiatePjs (18, 8, 0.4f, 0.4f, true, false, false, false, 1.1f));
		StartCoroutine (instantiatePjs (18, 6, 0.4f, 0.4f, false, false, false, true, 0, new Vector2 (390, 0)));
		StartCoroutine (instantiatePjs (18, 8, 0.4f, 0.4f, false, false, true, false, 0, new Vector2 (-390, 0)));
		StartCoroutine (instantiatePjs (18, 6, 0.4f, 0.4f, false, true, false, false, 0, new Vector2 (0, 390)));
		calculateMinimumHighScore (504);
		calculateTime (4, true);
	}
	public void level92(){
		StartCoroutine (instantiatePjs (18, 8, 0.4f, 0.4f, true, false, false, false, 1.2f));
		StartCoroutine (instantiatePjs (18, 6, 0.3f, 0.3f, false, false, false, true, 0, new Vector2 (400, 0)));
		StartCoroutine (instantiatePjs (18, 8, 0.4f, 0.4f, false, false, true, false, 0, new Vector2 (-400, 0)));
		StartCoroutine (instantiatePjs (18, 6, 0.3f, 0.3f, false, true, false, false, 0, new Vector2 (0, 400)));
		calculateMinimumHighScore (504);
		calculateTime (4, true);
	}
	public void level93(){
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, true, false, false, false, 1.4f));
		StartCoroutine (instantiatePjs (18, 6, 0.3f, 0.3f, false, false, false, true, 0, new Vector2 (410, 0)));
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, false, false, true, false, 0, new Vector2 (-420, 0)));
		StartCoroutine (instantiatePjs (18, 6, 0.3f, 0.3f, false, true, false, false, 0, new Vector2 (0, 400)));
		calculateMinimumHighScore (504);
		calculateTime (4, true);
	}
	public void level94(){
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, true, false, false, false, 1.5f));
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, false, false, false, true, 0, new Vector2 (410, 0)));
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, false, false, true, false, 0, new Vector2 (-420, 0)));
		StartCoroutine (instantiatePjs (18, 8, 0.3f, 0.3f, false, true, false, false, 0, new Vector2 (0, 400)));
		calculateMinimumHighScore (576);
		calculateTime (4, true);
	}
	public void level95(){
		StartCoroutine (instantiatePjs (20, 8, 0.3f, 0.3f, true, false, false, false, 1.5f));
		StartCoroutine (instantiatePjs (20, 8, 0.2f, 0.2f, false, false, false, true, 0, new Vector2 (410, 0)));
		StartCoroutine (instantiatePjs (20, 8, 0.3f, 0.3f, false, false, true, false, 0, new Vector2 (-420, 0)));
		StartCoroutine (instantiatePjs (20, 8, 0.2f, 0.2f, false, true, false, false, 0, new Vector2 (0, 400)));
		calculateMinimumHighScore (640);
		calculateTime (4, true);
	}
	public void level96(){
		StartCoroutine (instantiatePjs (25, 8, 0.2f, 0.2f, true, false, false, false, 1.5f));
		StartCoroutine (instantiatePjs (25, 8, 0.2f, 0.2f, false, false, false, true, 0, new Vector2 (420, 0)));
		StartCoroutine (instantiatePjs (25, 8, 0.2f, 0.2f, false, false, true, false, 0, new Vector2 (-440, 0)));
		StartCoroutine (instantiatePjs (25, 8, 0.2f, 0.2f, false, true, false, false, 0, new Vector2 (0, 420)));
		calculateMinimumHighScore (800);
		calculateTime (4, true);
	}
	public void level97(){
		StartCoroutine (instantiatePjs (30, 8, 0.2f, 0.2f, true, false, false, false, 1.6f));
		StartCoroutine (instantiatePjs (30, 8, 0.2f, 0.2f, false, false, false, true, 0, new Vector2 (480, 0)));
		StartCoroutine (instantiatePjs (30, 8, 0.2f, 0.2f, false, false, true, false, 0, new Vector2 (-460, 0)));
		StartCoroutine (instantiatePjs (30, 8, 0.2f, 0.2f, false, true, false, false, 0, new Vector2 (0, 450)));
		calculateMinimumHighScore (960);
		calculateTime (4, true);
	}
	public void level98(){
		StartCoroutine (instantiatePjs (35, 8, 0.2f, 0.2f, true, false, false, false, 1.7f));
		StartCoroutine (instantiatePjs (35, 8, 0.2f, 0.2f, false, false, false, true, 0, new Vector2 (480, 0)));
		StartCoroutine (instantiatePjs (35, 8, 0.2f, 0.2f, false, false, true, false, 0, new Vector2 (-460, 0)));
		StartCoroutine (instantiatePjs (35, 8, 0.2f, 0.2f, false, true, false, false, 0, new Vector2 (0, 450)));
		calculateMinimumHighScore (1120);
		calculateTime (4, true);
	}
	/// <summary>
	/// The side spawners plan 50 × 0.3 + 10 × 50 × 0.2 = 115 seconds, longer than the 110 of the
	/// top and bottom, and the minimum is 100,000.
	/// </summary>
	public void level99(){
		StartCoroutine (instantiatePjs (50, 10, 0.2f, 0.2f, true, false, false, false, 2));
		StartCoroutine (instantiatePjs (50, 10, 0.2f, 0.3f, false, false, false, true, 0, new Vector2 (500, 0)));
		StartCoroutine (instantiatePjs (50, 10, 0.2f, 0.3f, false, false, true, false, 0, new Vector2 (-500, 0)));
		StartCoroutine (instantiatePjs (50, 10, 0.2f, 0.2f, false, true, false, false, 0, new Vector2 (0, 500)));
		calculateMinimumHighScore (2000);
		calculateTime (4, true);
	}
	/// <summary>
	/// Level 100 spawns its bosses through jefesCreator; bombCreator skips its own boss spawn when
	/// nivel is 100.
	/// </summary>
	public void level100(){
		StartCoroutine (jefesCreator());
		// The top spawner plans 80 × 0.6 + 15 × 80 × 1 = 1248 seconds, which becomes the
		// countdown. The boss index passed to these calls is not used on this level.
		StartCoroutine (bombCreator (80, 15, 1f, 0.6f, true, false, false, false, 1, new Vector2 (0, 0), 9));
		StartCoroutine (bombCreator (80, 5, 1f, 0.6f, false, false, false, true, 0, new Vector2 (150, 0), 8));
		StartCoroutine (bombCreator (80, 5, 1f, 0.6f, false, false, true, false, 0, new Vector2 (-150, 0), 8));
		StartCoroutine (bombCreator (80, 5, 1f, 0.6f, false, true, false, false, 0, new Vector2 (0, 150), 8));
		// This gives a 25,000,000 minimum, but as a multiple of 10 this level still wins only
		// through the boss flag.
		calculateMinimumHighScore (500000);
		calculateTime (4, true);
	}
	/// <summary>
	/// Level 100 boss sequence. After the 3-second start wait it checks once a second and spawns
	/// jefes[k] when jefesDestroy equals k, each index at most once thanks to localjefe. Bosses
	/// therefore appear one at a time in order 0 to 9 as kills are counted outside this class. The
	/// loop ends only when the count is exactly 10, and jefes needs at least ten prefabs.
	/// </summary>
	private IEnumerator jefesCreator() {
		yield return new WaitForSeconds (3);
		bool[] localjefe = new bool[10];
		for (int j = 0; j < localjefe.Length; j++) {
			localjefe [j] = true;
		}
		while (true) {
			Debug.Log (jefesDestroy);
			if (jefesDestroy == 0) {
				if (localjefe [0] == true) {
					StartCoroutine (jefeCreator (0));
					// Pauses after a spawn before marking the index used, and the loop adds one
					// more second after that.
					yield return new WaitForSeconds (1);
					localjefe [0] = false;
				}
			} else if (jefesDestroy == 1) {
				if (localjefe [1] == true) {
					StartCoroutine (jefeCreator (1));
					yield return new WaitForSeconds (1);
					localjefe [1] = false;
				}
			} else if (jefesDestroy == 2) {
				if (localjefe [2] == true) {
					StartCoroutine (jefeCreator (2));
					yield return new WaitForSeconds (1);
					localjefe [2] = false;
				}
			} else if (jefesDestroy == 3) {
				if (localjefe [3] == true) {
					StartCoroutine (jefeCreator (3));
					yield return new WaitForSeconds (1);
					localjefe [3] = false;
				}
			} else if (jefesDestroy == 4) {
				if (localjefe [4] == true) {
					StartCoroutine (jefeCreator (4));
					yield return new WaitForSeconds (1);
					localjefe [4] = false;
				}
			} else if (jefesDestroy == 5) {
				if (localjefe [5] == true) {
					StartCoroutine (jefeCreator (5));
					yield return new WaitForSeconds (1);
					localjefe [5] = false;
				}
			} else if (jefesDestroy == 6) {
				if (localjefe [6] == true) {
					StartCoroutine (jefeCreator (6));
					yield return new WaitForSeconds (1);
					localjefe [6] = false;
				}
			} else if (jefesDestroy == 7) {
				if (localjefe [7] == true) {
					StartCoroutine (jefeCreator (7));
					yield return new WaitForSeconds (1);
					localjefe [7] = false;
				}
			} else if (jefesDestroy == 8) {
				if (localjefe [8] == true) {
					StartCoroutine (jefeCreator (8));
					yield return new WaitForSeconds (1);
					localjefe [8] = false;
				}
			} else if (jefesDestroy == 9) {
				if (localjefe [9] == true) {
					StartCoroutine (jefeCreator (9));
					yield return new WaitForSeconds (1);
					localjefe [9] = false;
				}
			} else if (jefesDestroy == 10) {
				break;
			}
			yield return new WaitForSeconds (1);
		}
	}
}
