/*
 * Drives the level-select screen. Start first restyles and numbers the buttons of unlocked levels
 * from GameController.instance.levels, then grades each button's medal child by comparing
 * GameController.instance.highScoreOfLevels with MaxPoints. The button handlers map a 1-based
 * level number N to array index N-1, ignore locked levels, store N in
 * GameController.instance.CurrentLevel and load the single "NivelDebug" scene, so the level played
 * is chosen only through that stored number. nivelButtons, text, MaxPoints and the GameController
 * arrays are parallel, each indexed by level number minus one, and Atras returns to "Menu".
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuNiveles : MonoBehaviour
{

	/// <summary>
	/// Set in Awake to the most recently awakened instance; nothing in this class clears it when
	/// the object is destroyed.
	/// </summary>
	public static MenuNiveles instance;
	/// <summary>
	/// One button per level at index level minus one; each button needs a child at index 1 with an
	/// Image, which medallitas uses as the medal slot.
	/// </summary>
	[SerializeField]
	private Button[] nivelButtons;
	/// <summary>
	/// Labels parallel to nivelButtons; only entries of unlocked levels get written, so locked ones
	/// keep the text set in the scene.
	/// </summary>
	[SerializeField]
	private Text[] text;
	/// <summary>
	/// Swapped onto each unlocked level's button; locked buttons keep the sprite set in the scene.
	/// </summary>
	[SerializeField]
	private Sprite nivelDesbloqueado;
	/// <summary>
	/// Needs at least three sprites: index 0 goes with the highest threshold passed, 1 with the
	/// middle one and 2 with the lowest.
	/// </summary>
	[SerializeField]
	private Sprite[] medalla;
	/// <summary>
	/// Applied to the medal child whenever a medal sprite is assigned; the no-medal branch leaves
	/// the position as it was.
	/// </summary>
	[SerializeField]
	private Vector2 posLocalMed;
	[SerializeField]
	private Canvas canvas;
	[SerializeField]
	private Image panel;
	[SerializeField]
	private Image segundoPanel;
	/// <summary>
	/// Per-level reference score indexed like nivelButtons; every medal threshold except the fixed
	/// 10000 is a fraction of it, so a zero entry lets any positive high score earn medalla[0].
	/// </summary>
	[SerializeField]
	public float[] MaxPoints;

	void Awake ()
	{
		instance = this;
	}
	/// <summary>
	/// Both calls read GameController.instance, which must already be set when this Start runs, or
	/// the first access throws NullReferenceException and no button is updated.
	/// </summary>
	void Start ()
	{
		levelsDesbloqueable();
		medallitas();
	}

	void Update ()
	{
	}
	/// <summary>
	/// Two passes. The first grades every button against MaxPoints/1.5, /1.75 and /2; the second
	/// revisits indexes 9, 19 and so on up to 99 (levels 10, 20 ... 100) with looser rules,
	/// overwriting whatever the first pass set there.
	/// </summary>
	void medallitas ()
	{
		// Needs highScoreOfLevels and MaxPoints at least as long as nivelButtons. Example with
		// MaxPoints[i] = 30000: a score above 20000 gets medalla[0], above about 17142.9 gets
		// medalla[1], above 15000 gets medalla[2], and 15000 or less leaves the child untouched.
		for (int i = 0; i < nivelButtons.Length; i++) {
			// Checks run from strictest to loosest, so a score passing several thresholds takes
			// the first branch it meets; dividing by the double literal 1.5 makes this comparison
			// run in double.
			if (GameController.instance.highScoreOfLevels [i] > MaxPoints [i] / 1.5) {
				// GetChild(1) is the second child in hierarchy order; reordering the button's
				// children in the scene changes which object receives the medal.
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [0];
				medallita.transform.localPosition = posLocalMed;
				// Opaque white shows the sprite untinted at full alpha; without this line the
				// child keeps the colour it was given in the scene.
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			} else if (GameController.instance.highScoreOfLevels [i] > MaxPoints [i] / 1.75) {
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [1];
				medallita.transform.localPosition = posLocalMed;
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			} else if (GameController.instance.highScoreOfLevels [i] > MaxPoints [i] / 2f) {
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [2];
				medallita.transform.localPosition = posLocalMed;
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			}
			
		}
		// Visits ten indexes, 9, 19 ... 99, and stops because 109 fails i < 101. Index 99 must
		// exist in highScoreOfLevels, MaxPoints and nivelButtons, or this loop throws
		// IndexOutOfRangeException.
		for (int i = 9; i < 100 + 1; i += 10) {
			// Looser grading for these levels. With MaxPoints[i] = 45000: above 22500 gives
			// medalla[0], above 15000 gives medalla[1], above 10000 gives medalla[2], and anything
			// else clears the sprite.
			if (GameController.instance.highScoreOfLevels [i] > MaxPoints [i] / 2f) {
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [0];
				medallita.transform.localPosition = posLocalMed;
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			} else if (GameController.instance.highScoreOfLevels [i] > MaxPoints [i] / 3f) {
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [1];
				medallita.transform.localPosition = posLocalMed;
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			} else if (GameController.instance.highScoreOfLevels [i] > 10000) {
				Transform medallita = nivelButtons [i].transform.GetChild (1);
				medallita.gameObject.GetComponent<Image> ().sprite = medalla [2];
				medallita.transform.localPosition = posLocalMed;
				medallita.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			} else {
				// Clears the sprite but keeps colour and position; a UI Image with no sprite draws
				// a plain rectangle in its current colour.
				Transform medalita = nivelButtons [i].transform.GetChild (1);
				medalita.gameObject.GetComponent<Image> ().sprite = null;
			}
		}
	}

	#region NivelDebug
	/// <summary>
	/// Level 1 has no lock check, so this handler always starts it; CurrentLevel is 1-based, unlike
	/// the levels array.
	/// </summary>
	public void ComenzarNivel1 ()
	{
		GameController.instance.CurrentLevel = 1;
		// Every handler loads this same scene; the level to play is passed only through
		// GameController.instance.CurrentLevel, so that value must be set before the load, as
		// here.
		Application.LoadLevel ("NivelDebug");
	}

	/// <summary>
	/// Level N reads levels[N-1]; when that flag is false the click does nothing, with no sound or
	/// message. Every later handler up to ComenzarNivel100 follows this pattern.
	/// </summary>
	public void ComenzarNivel2 ()
	{
		if (GameController.instance.levels [1]) {
			GameController.instance.CurrentLevel = 2;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel3 ()
	{
		if (GameController.instance.levels [2]) {
			GameController.instance.CurrentLevel = 3;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel4 ()
	{
		if (GameController.instance.levels [3]) {
			GameController.instance.CurrentLevel = 4;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel5 ()
	{
		if (GameController.instance.levels [4]) {
			GameController.instance.CurrentLevel = 5;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel6 ()
	{
		if (GameController.instance.levels [5]) {
			GameController.instance.CurrentLevel = 6;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel7 ()
	{
		if (GameController.instance.levels [6]) {
			GameController.instance.CurrentLevel = 7;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel8 ()
	{
		if (GameController.instance.levels [7]) {
			GameController.instance.CurrentLevel = 8;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel9 ()
	{
		if (GameController.instance.levels [8]) {
			GameController.instance.CurrentLevel = 9;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Level 10 maps to levels[9], and its button at nivelButtons[9] is the first one medallitas
	/// regrades in its looser second pass.
	/// </summary>
	public void ComenzarNivel10 ()
	{
		if (GameController.instance.levels [9]) {
			GameController.instance.CurrentLevel = 10;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel11 ()
	{
		if (GameController.instance.levels [10]) {
			GameController.instance.CurrentLevel = 11;
			Application.LoadLevel ("NivelDebug");
		}

	}

	public void ComenzarNivel12 ()
	{
		if (GameController.instance.levels [11]) {
			GameController.instance.CurrentLevel = 12;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel13 ()
	{
		if (GameController.instance.levels [12]) {
			GameController.instance.CurrentLevel = 13;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel14 ()
	{
		if (GameController.instance.levels [13]) {
			GameController.instance.CurrentLevel = 14;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel15 ()
	{
		if (GameController.instance.levels [14]) {
			GameController.instance.CurrentLevel = 15;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel16 ()
	{
		if (GameController.instance.levels [15]) {
			GameController.instance.CurrentLevel = 16;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel17 ()
	{
		if (GameController.instance.levels [16]) {
			GameController.instance.CurrentLevel = 17;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel18 ()
	{
		if (GameController.instance.levels [17]) {
			GameController.instance.CurrentLevel = 18;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel19 ()
	{
		if (GameController.instance.levels [18]) {
			GameController.instance.CurrentLevel = 19;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Index 19 is another of the ten indexes the second medal pass overrides, so level 20 earns
	/// medals at one half and one third of MaxPoints[19].
	/// </summary>
	public void ComenzarNivel20 ()
	{
		if (GameController.instance.levels [19]) {
			GameController.instance.CurrentLevel = 20;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel21 ()
	{
		if (GameController.instance.levels [20]) {
			GameController.instance.CurrentLevel = 21;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel22 ()
	{
		if (GameController.instance.levels [21]) {
			GameController.instance.CurrentLevel = 22;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel23 ()
	{
		if (GameController.instance.levels [22]) {
			GameController.instance.CurrentLevel = 23;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel24 ()
	{
		if (GameController.instance.levels [23]) {
			GameController.instance.CurrentLevel = 24;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel25 ()
	{
		if (GameController.instance.levels [24]) {
			GameController.instance.CurrentLevel = 25;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel26 ()
	{
		if (GameController.instance.levels [25]) {
			GameController.instance.CurrentLevel = 26;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel27 ()
	{
		if (GameController.instance.levels [26]) {
			GameController.instance.CurrentLevel = 27;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel28 ()
	{
		if (GameController.instance.levels [27]) {
			GameController.instance.CurrentLevel = 28;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel29 ()
	{
		if (GameController.instance.levels [28]) {
			GameController.instance.CurrentLevel = 29;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Example: with levels[29] true this sets CurrentLevel to 30 and loads "NivelDebug"; with it
	/// false the menu stays as it is.
	/// </summary>
	public void ComenzarNivel30 ()
	{
		if (GameController.instance.levels [29]) {
			GameController.instance.CurrentLevel = 30;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel31 ()
	{
		if (GameController.instance.levels [30]) {
			GameController.instance.CurrentLevel = 31;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel32 ()
	{
		if (GameController.instance.levels [31]) {
			GameController.instance.CurrentLevel = 32;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel33 ()
	{
		if (GameController.instance.levels [32]) {
			GameController.instance.CurrentLevel = 33;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel34 ()
	{
		if (GameController.instance.levels [33]) {
			GameController.instance.CurrentLevel = 34;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel35 ()
	{
		if (GameController.instance.levels [34]) {
			GameController.instance.CurrentLevel = 35;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel36 ()
	{
		if (GameController.instance.levels [35]) {
			GameController.instance.CurrentLevel = 36;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel37 ()
	{
		if (GameController.instance.levels [36]) {
			GameController.instance.CurrentLevel = 37;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel38 ()
	{
		if (GameController.instance.levels [37]) {
			GameController.instance.CurrentLevel = 38;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel39 ()
	{
		if (GameController.instance.levels [38]) {
			GameController.instance.CurrentLevel = 39;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Index 39 pairs with text[39], which levelsDesbloqueable sets to "40" once this level is
	/// unlocked.
	/// </summary>
	public void ComenzarNivel40 ()
	{
		if (GameController.instance.levels [39]) {
			GameController.instance.CurrentLevel = 40;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel41 ()
	{
		if (GameController.instance.levels [40]) {
			GameController.instance.CurrentLevel = 41;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel42 ()
	{
		if (GameController.instance.levels [41]) {
			GameController.instance.CurrentLevel = 42;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel43 ()
	{
		if (GameController.instance.levels [42]) {
			GameController.instance.CurrentLevel = 43;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel44 ()
	{
		if (GameController.instance.levels [43]) {
			GameController.instance.CurrentLevel = 44;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel45 ()
	{
		if (GameController.instance.levels [44]) {
			GameController.instance.CurrentLevel = 45;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel46 ()
	{
		if (GameController.instance.levels [45]) {
			GameController.instance.CurrentLevel = 46;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel47 ()
	{
		if (GameController.instance.levels [46]) {
			GameController.instance.CurrentLevel = 47;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel48 ()
	{
		if (GameController.instance.levels [47]) {
			GameController.instance.CurrentLevel = 48;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel49 ()
	{
		if (GameController.instance.levels [48]) {
			GameController.instance.CurrentLevel = 49;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Like every handler here, this only reads the unlock flag; nothing in this class ever writes
	/// to levels.
	/// </summary>
	public void ComenzarNivel50 ()
	{
		if (GameController.instance.levels [49]) {
			GameController.instance.CurrentLevel = 50;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel51 ()
	{
		if (GameController.instance.levels [50]) {
			GameController.instance.CurrentLevel = 51;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel52 ()
	{
		if (GameController.instance.levels [51]) {
			GameController.instance.CurrentLevel = 52;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel53 ()
	{
		if (GameController.instance.levels [52]) {
			GameController.instance.CurrentLevel = 53;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel54 ()
	{
		if (GameController.instance.levels [53]) {
			GameController.instance.CurrentLevel = 54;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel55 ()
	{
		if (GameController.instance.levels [54]) {
			GameController.instance.CurrentLevel = 55;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel56 ()
	{
		if (GameController.instance.levels [55]) {
			GameController.instance.CurrentLevel = 56;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel57 ()
	{
		if (GameController.instance.levels [56]) {
			GameController.instance.CurrentLevel = 57;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel58 ()
	{
		if (GameController.instance.levels [57]) {
			GameController.instance.CurrentLevel = 58;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel59 ()
	{
		if (GameController.instance.levels [58]) {
			GameController.instance.CurrentLevel = 59;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Index 59: if levels holds fewer than 60 entries, clicking this button throws
	/// IndexOutOfRangeException instead of doing nothing.
	/// </summary>
	public void ComenzarNivel60 ()
	{
		if (GameController.instance.levels [59]) {
			GameController.instance.CurrentLevel = 60;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel61 ()
	{
		if (GameController.instance.levels [60]) {
			GameController.instance.CurrentLevel = 61;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel62 ()
	{
		if (GameController.instance.levels [61]) {
			GameController.instance.CurrentLevel = 62;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel63 ()
	{
		if (GameController.instance.levels [62]) {
			GameController.instance.CurrentLevel = 63;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel64 ()
	{
		if (GameController.instance.levels [63]) {
			GameController.instance.CurrentLevel = 64;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel65 ()
	{
		if (GameController.instance.levels [64]) {
			GameController.instance.CurrentLevel = 65;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel66 ()
	{
		if (GameController.instance.levels [65]) {
			GameController.instance.CurrentLevel = 66;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel67 ()
	{
		if (GameController.instance.levels [66]) {
			GameController.instance.CurrentLevel = 67;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel68 ()
	{
		if (GameController.instance.levels [67]) {
			GameController.instance.CurrentLevel = 68;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel69 ()
	{
		if (GameController.instance.levels [68]) {
			GameController.instance.CurrentLevel = 69;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel70 ()
	{
		if (GameController.instance.levels [69]) {
			GameController.instance.CurrentLevel = 70;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel71 ()
	{
		if (GameController.instance.levels [70]) {
			GameController.instance.CurrentLevel = 71;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel72 ()
	{
		if (GameController.instance.levels [71]) {
			GameController.instance.CurrentLevel = 72;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel73 ()
	{
		if (GameController.instance.levels [72]) {
			GameController.instance.CurrentLevel = 73;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel74 ()
	{
		if (GameController.instance.levels [73]) {
			GameController.instance.CurrentLevel = 74;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel75 ()
	{
		if (GameController.instance.levels [74]) {
			GameController.instance.CurrentLevel = 75;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel76 ()
	{
		if (GameController.instance.levels [75]) {
			GameController.instance.CurrentLevel = 76;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel77 ()
	{
		if (GameController.instance.levels [76]) {
			GameController.instance.CurrentLevel = 77;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel78 ()
	{
		if (GameController.instance.levels [77]) {
			GameController.instance.CurrentLevel = 78;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel79 ()
	{
		if (GameController.instance.levels [78]) {
			GameController.instance.CurrentLevel = 79;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel80 ()
	{
		if (GameController.instance.levels [79]) {
			GameController.instance.CurrentLevel = 80;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel81 ()
	{
		if (GameController.instance.levels [80]) {
			GameController.instance.CurrentLevel = 81;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel82 ()
	{
		if (GameController.instance.levels [81]) {
			GameController.instance.CurrentLevel = 82;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel83 ()
	{
		if (GameController.instance.levels [82]) {
			GameController.instance.CurrentLevel = 83;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel84 ()
	{
		if (GameController.instance.levels [83]) {
			GameController.instance.CurrentLevel = 84;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel85 ()
	{
		if (GameController.instance.levels [84]) {
			GameController.instance.CurrentLevel = 85;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel86 ()
	{
		if (GameController.instance.levels [85]) {
			GameController.instance.CurrentLevel = 86;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel87 ()
	{
		if (GameController.instance.levels [86]) {
			GameController.instance.CurrentLevel = 87;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel88 ()
	{
		if (GameController.instance.levels [87]) {
			GameController.instance.CurrentLevel = 88;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel89 ()
	{
		if (GameController.instance.levels [88]) {
			GameController.instance.CurrentLevel = 89;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Index 89 is the ninth of the second-pass medal indexes, so this level's medal uses the
	/// looser thresholds.
	/// </summary>
	public void ComenzarNivel90 ()
	{
		if (GameController.instance.levels [89]) {
			GameController.instance.CurrentLevel = 90;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel91 ()
	{
		if (GameController.instance.levels [90]) {
			GameController.instance.CurrentLevel = 91;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel92 ()
	{
		if (GameController.instance.levels [91]) {
			GameController.instance.CurrentLevel = 92;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel93 ()
	{
		if (GameController.instance.levels [92]) {
			GameController.instance.CurrentLevel = 93;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel94 ()
	{
		if (GameController.instance.levels [93]) {
			GameController.instance.CurrentLevel = 94;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel95 ()
	{
		if (GameController.instance.levels [94]) {
			GameController.instance.CurrentLevel = 95;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel96 ()
	{
		if (GameController.instance.levels [95]) {
			GameController.instance.CurrentLevel = 96;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel97 ()
	{
		if (GameController.instance.levels [96]) {
			GameController.instance.CurrentLevel = 97;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel98 ()
	{
		if (GameController.instance.levels [97]) {
			GameController.instance.CurrentLevel = 98;
			Application.LoadLevel ("NivelDebug");
		}
	}

	public void ComenzarNivel99 ()
	{
		if (GameController.instance.levels [98]) {
			GameController.instance.CurrentLevel = 99;
			Application.LoadLevel ("NivelDebug");
		}
	}

	/// <summary>
	/// Highest handler, reading levels[99]; the second medal pass also reaches index 99, so both
	/// need arrays of at least 100 entries.
	/// </summary>
	public void ComenzarNivel100 ()
	{
		if (GameController.instance.levels [99]) {
			GameController.instance.CurrentLevel = 100;
			Application.LoadLevel ("NivelDebug");
		}
	}
	#endregion
	/// <summary>
	/// Walks every entry of levels, and for each true flag swaps the button sprite and writes the
	/// 1-based level number into the matching label. Public and one-way: calling it again can
	/// restyle newly unlocked levels but never restores a locked look.
	/// </summary>
	public void levelsDesbloqueable ()
	{
		// The bound comes from levels, not from nivelButtons or text, so both must be longer than
		// the highest unlocked index or this throws IndexOutOfRangeException.
		for (int i = 0; i < GameController.instance.levels.Length; i++) {
			if (GameController.instance.levels [i]) {
				nivelButtons [i].image.sprite = nivelDesbloqueado;
				Debug.Log (i);
				// Example: i = 6 gives a = 7, so the seventh label reads "7"; "F0" formats the int
				// with no decimal places. Both values are also logged on each unlocked level.
				int a = i + 1;
				Debug.Log (a);
				text [i].text = a.ToString ("F0");
			}
		}
	}

	/// <summary>
	/// Back handler; if AudioController.instance is unset, the click call throws first and the
	/// "Menu" load never happens.
	/// </summary>
	public void Atras ()
	{
		AudioController.instance.click ();
		Application.LoadLevel ("Menu");
	}
}
