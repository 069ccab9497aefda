/*
 * Drives the intro, the main menu, its parts and the level select through named presses, checking
 * scene changes, sprites, texts, animator states and what reboots read back from the save. Tests
 * that set save fields change only the in-memory GameController before pressing.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void IntroMovesToMenuAfterClipAndPauseOrAtOnceOnTap () {
		Game.Boot ();
		// The intro stays until 7.9 s and gives way to the menu by 8.1 s. A tap at 1 s skips it at
		// once.
		Host.Wait (7.9f);
		Assert.Equal ("Intro", Application.loadedLevelName);
		Host.Wait (0.2f);
		Assert.Equal ("Menu", Application.loadedLevelName);

		Game.Boot ();
		Game.Run ("wait 1", "tap 240 400", "wait 0.02");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PlayOpensLevelSelect () {
		Game.ToMenu ();
		Game.Run ("press BotonPlay", "wait 0.02");
		Assert.Equal ("MenuNiveles", Application.loadedLevelName);
	}

	[Fact]
	public void MusicButtonSwitchesMusicAndSoundsSavesAndSwapsSprite () {
		Game.ToMenu ();
		// Sources are taken by component order. Index 1 is the button sound checked after
		// BotonAjustes.
		AudioSource[] sources = Game.Find ("AudioController").GetComponents<AudioSource> ();
		Assert.True (sources [0].isPlaying);
		Game.Press ("BotonMusica");
		Assert.False (sources [0].isPlaying);
		Assert.Equal ("MusicaOff", Game.Find ("BotonMusica").GetComponent<Image> ().sprite.name);
		// Stopping index 1 first shows whether the next press plays a sound. With music off it
		// does not.
		sources [1].Stop ();
		Game.Press ("BotonAjustes");
		Assert.False (sources [1].isPlaying);
		// Saved reboots, so the music flag must have been written to the file.
		Assert.False (Game.Saved ().isMusicOn);

		// After a reboot on the same save, music and its sprite stay off. One press turns music
		// and button sounds back on.
		Game.ToMenu (Game.folder);
		sources = Game.Find ("AudioController").GetComponents<AudioSource> ();
		Assert.False (sources [0].isPlaying);
		Assert.Equal ("MusicaOff", Game.Find ("BotonMusica").GetComponent<Image> ().sprite.name);
		Game.Run ("press BotonMusica", "press BotonAjustes");
		Assert.True (sources [0].isPlaying);
		Assert.True (sources [1].isPlaying);
		Assert.Equal ("MusicaOn", Game.Find ("BotonMusica").GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void LanguageSwitchesSavesAndTextsFollow () {
		Game.ToMenu ();
		// One press switches to English, saves idiom 1 and retitles the shop. On the next boot a
		// second press goes back to 0.
		Game.Run ("press Idioma", "wait 0.1");
		Assert.Equal ("IdiomaIngles", Game.Find ("Idioma").GetComponent<Image> ().sprite.name);
		Game.Press ("botonTienda");
		Assert.Equal ("Shop", Game.TextOf ("textoTienda"));
		Assert.Equal (1, Game.Saved ().idiom);

		Game.ToMenu (Game.folder);
		Assert.Equal ("IdiomaIngles", Game.Find ("Idioma").GetComponent<Image> ().sprite.name);
		Game.Run ("press Idioma", "wait 0.1", "press botonTienda");
		Assert.Equal ("Tienda", Game.TextOf ("textoTienda"));
		Assert.Equal (0, Game.Saved ().idiom);
	}

	[Fact]
	public void BoxesOpenCloseAndRefuseASecondPressWhileMoving () {
		Game.ToMenu ();
		Animator box = Game.Find ("CajaDeBotones").GetComponent<Animator> ();
		// A second press while the box is moving is ignored, so the box stays in its open state.
		// After 0.6 s a press closes it.
		Game.Run ("press BotonAjustes", "press BotonAjustes");
		Assert.Equal ("CajaDeBotonesOpen", box.state);
		Game.Run ("wait 0.6", "press BotonAjustes");
		Assert.Equal ("CajaDeBotonesClose", box.state);

		Animator arrowBox = Game.Find ("CajaDeBotonesFlecha").GetComponent<Animator> ();
		Animator arrow = Game.Find ("BotonFlecha").GetComponent<Animator> ();
		// The arrow box refuses a press at 0.2 s in the same way. Closing it also plays the
		// arrow's reverse animation.
		Game.Run ("press BotonFlecha", "wait 0.2", "press BotonFlecha");
		Assert.Equal ("CajaDeBotonesFlechaOpen", arrowBox.state);
		Assert.Equal ("BotonFlechaAnim", arrow.state);
		Game.Run ("wait 0.4", "press BotonFlecha");
		Assert.Equal ("CajaDeBotonesFlechaClose", arrowBox.state);
		Assert.Equal ("BotonFlechaAnimV", arrow.state);
	}

	[Fact]
	public void ShopSellsAPowerForCoinsAfterConfirmation () {
		Game.ToMenu ();
		// The life power costs 320 (500 to 180) and adds 5 charges at index 2 (5 to 10). The coins
		// are saved.
		Game.Data.coins = 500;
		Game.Press ("botonTienda");
		Assert.Equal ("Tienda", Game.TextOf ("textoTienda"));
		Assert.Equal ("500", Game.TextOf ("totalMonedas"));
		Assert.False (Game.Shown ("BotonesMenu"));
		Game.Press ("botonComprarVida");
		Assert.Equal ("¿Estas seguro de comprar este poder?", Game.TextOf ("textoConfirmacion"));
		Assert.False (Game.Shown ("Tienda"));
		Game.Press ("botonAceptarConfirmacion");
		Assert.Equal (10, Game.Data.habilities [2]);
		Assert.Equal ("180", Game.TextOf ("totalMonedas"));
		Assert.Equal (180, Game.Saved ().coins);
		Assert.Equal (10, GameController.instance.habilities [2]);
	}

	[Fact]
	public void ShopPricesGateTheConfirmationAndRejectingGoesBack () {
		Game.ToMenu ();
		// 300 coins is below the life price of 320, so a message shows that clears after 2 s. The
		// bomb purchase is rejected and changes nothing.
		Game.Data.coins = 300;
		Game.Run ("press botonTienda", "press botonComprarVida");
		Assert.Equal ("No tienes suficientes monedas para comprar este poder", Game.TextOf ("TextoNoTienesSuficienteDinero"));
		Game.Run ("wait 2.1");
		Assert.Equal ("", Game.TextOf ("TextoNoTienesSuficienteDinero"));
		Game.Run ("press botonComprarBomba", "press rechazarConfirmacion");
		Assert.Equal (new[] { 5, 5, 5 }, Game.Data.habilities);
		Game.Data.coins = 200;
		// The time power costs exactly 200 (200 to 0) and raises index 0 from 5 to 10.
		Game.Run ("press botonComprarTiempo", "press botonAceptarConfirmacion");
		Assert.Equal (new[] { 10, 5, 5 }, Game.Data.habilities);
		Assert.Equal (0, Game.Data.coins);
		// The back arrow hides the shop within 1.6 s. Press then asserts that BotonPlay is active
		// again.
		Game.Run ("press botonFlechaAtrasTienda", "wait 1.6");
		Assert.False (Game.Shown ("Tienda"));
		Game.Press ("BotonPlay");
	}

	[Fact]
	public void AchievementsPanelShowsMedalsTextsAndCoins () {
		Game.ToMenu ();
		// With achievement index 3 set, the fourth medal is gold and its text's first child is
		// hidden. The unearned fifth shows a silhouette and keeps its child shown.
		Game.Data.archievements [3] = true;
		Game.Press ("buttonLogros");
		Assert.Equal ("Logros", Game.TextOf ("TituloLogros"));
		Assert.Equal ("MedallaOro", Game.Find ("MedallaLogro4").GetComponent<Image> ().sprite.name);
		Assert.Equal ("MedallaSilueta", Game.Find ("MedallaLogro5").GetComponent<Image> ().sprite.name);
		Assert.Equal ("Completa el nivel 30", Game.TextOf ("TextoLogro4"));
		Assert.False (Game.Shown (Game.Find ("TextoLogro4").transform.GetChild (0).gameObject));
		Assert.True (Game.Shown (Game.Find ("TextoLogro5").transform.GetChild (0).gameObject));
		Assert.Equal ("1000", Game.TextOf ("MonedasLogro2"));
		Assert.Equal ("50", Game.TextOf ("MonedasLogro3"));
		Assert.Equal ("900", Game.TextOf ("MonedasLogro20"));
		Game.Run ("press buttonFlechaAtrasLogros", "wait 1.1");
		Assert.False (Game.Shown ("panelLogros"));
		Game.Press ("BotonPlay");
	}
}

public class MenuPartsTests {

	[Fact]
	public void DeveloperButtonOpensAllLevelsAndAddsCoins () {
		Game.ToMenu ();
		// The developer button opens every level and sets the coins to 300 on a fresh save.
		Game.Press ("botonDev");
		Assert.All (Game.Data.levels, Assert.True);
		Assert.Equal (300, Game.Data.coins);
	}

	[Fact]
	public void NoticeShowsTextWithOrWithoutCoinIconAndHides () {
		Game.ToMenu ();
		GameObject banner = Game.Find ("LogrosControler");
		// An empty coin text hides the coin icon. The banner leaves at about 3.6 s, and 0.5 s
		// later the icon is shown again.
		LogrosControler.instance.notification ("hola", "");
		Assert.Equal ("hola", Game.TextOf ("textoLogroDesc"));
		Assert.False (Game.Shown ("moneda"));
		Assert.Equal ("LogrosAparecer", banner.GetComponent<Animator> ().state);
		Host.Wait (3.6f);
		Assert.Equal ("LogrosDesaparecer", banner.GetComponent<Animator> ().state);
		Host.Wait (0.5f);
		Assert.True (Game.Shown ("moneda"));
		LogrosControler.instance.notification ("adios", "300");
		Assert.Equal ("300", Game.TextOf ("textoMonedas"));
		Assert.True (Game.Shown ("moneda"));
	}

	[Fact]
	public void CookieAndHandPlayTogetherAfterOneSecondAndEveryFive () {
		Game.ToMenu ();
		Animator galleta = Game.Find ("Galleta").GetComponent<Animator> ();
		Animator mano = Game.Find ("Mano").GetComponent<Animator> ();
		Host.Wait (0.9f);
		Assert.Null (galleta.state);
		Host.Wait (0.2f);
		Assert.Equal ("galletaanim", galleta.state);
		Assert.Equal ("manoanim", mano.state);
		// Clearing both states shows the next trigger, which comes between 4.8 and 5.0 s later.
		galleta.state = mano.state = null;
		Host.Wait (4.8f);
		Assert.Null (galleta.state);
		Host.Wait (0.2f);
		Assert.Equal ("galletaanim", galleta.state);
		Assert.Equal ("manoanim", mano.state);
	}
}

public class LevelSelectTests {

	/// <summary>
	/// On each level button, child 1 holds the medal and child 0 the number.
	/// </summary>
	static Image Medal (int level) {
		return Game.Find ("ComenzarNivel" + level).transform.GetChild (1).GetComponent<Image> ();
	}

	static string Number (int level) {
		return Game.Find ("ComenzarNivel" + level).transform.GetChild (0).GetComponent<Text> ().text;
	}

	[Fact]
	public void OpenLevelsShowTheirNumberAndMedalAndOnlyOpenOnesStart () {
		Game.ToMenu ();
		// Indices 1 and 9 open levels 2 and 10. Scores of 4100, 4600 and 700000 give gold, bronze
		// and gold.
		Game.Data.levels [1] = Game.Data.levels [9] = true;
		Game.Data.highScoreOfLevels [0] = 4100;
		Game.Data.highScoreOfLevels [1] = 4600;
		Game.Data.highScoreOfLevels [9] = 700000;
		Game.Run ("press BotonPlay", "wait 0.1");
		Assert.Equal ("NivelDesbloqueado", Game.Find ("ComenzarNivel2").GetComponent<Image> ().sprite.name);
		Assert.Equal ("NivelBloqueado", Game.Find ("ComenzarNivel3").GetComponent<Image> ().sprite.name);
		Assert.Equal (new[] { "1", "2", "", "10" }, new[] { Number (1), Number (2), Number (3), Number (10) });
		Assert.Equal ("MedallaOro", Medal (1).sprite.name);
		Assert.Equal ("MedallaBronce", Medal (2).sprite.name);
		Assert.Equal ("MedallaOro", Medal (10).sprite.name);
		Assert.Equal (1f, Medal (10).color.a);
		// Locked level 3 shows no number and a transparent medal without a sprite.
		Assert.Null (Medal (3).sprite);
		Assert.Equal (0f, Medal (3).color.a);

		// Pressing a locked level keeps the level select scene loaded.
		Game.Run ("press ComenzarNivel3", "wait 0.1");
		Assert.Equal ("MenuNiveles", Application.loadedLevelName);
		Game.Run ("press Atras", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Game.Run ("press BotonPlay", "wait 0.1", "press ComenzarNivel2", "wait 0.1");
		Assert.Equal ("NivelDebug", Application.loadedLevelName);
		Assert.Equal (2, GamePlayController.instance.nivel);
	}

	[Fact]
	public void BossLevelMedalsUseTheirOwnMarks () {
		Game.ToMenu ();
		// Indices 19, 29 and 38 are levels 20, 30 and 39. There, 1000000 gives only silver while
		// the same 20000 gives bronze on level 30 and gold on 39.
		Game.Data.highScoreOfLevels [19] = 1000000;
		Game.Data.highScoreOfLevels [29] = 20000;
		Game.Data.highScoreOfLevels [38] = 20000;
		Game.Run ("press BotonPlay", "wait 0.1");
		Assert.Equal ("MedallaPlata", Medal (20).sprite.name);
		Assert.Equal ("MedallaBronce", Medal (30).sprite.name);
		Assert.Equal ("MedallaOro", Medal (39).sprite.name);
	}
}
