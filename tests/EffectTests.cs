/*
 * Checks that tapping and the bomb power spawn effect copies near their source that disappear
 * after fixed times, and that music and sound effects follow the menus and the music flag. Each
 * test boots its own game through the Game and Level helpers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests {

	/// <summary>
	/// Unity names each instantiated copy with a "(Clone)" suffix, so this finds the live copies
	/// spawned from one prefab.
	/// </summary>
	static GameObject[] Copies (string name) {
		return Object.FindObjectsOfType<GameObject> ().Where (o => o.name == name + "(Clone)").ToArray ();
	}

	[Fact]
	public void EachEffectShowsWhereItHappensAndGoesAfterItsOwnDuration () {
		Level.Start (7);
		GameObject sweet = Level.Next (8);
		Assert.True (Level.Tap (sweet));
		GameObject hit = Assert.Single (Copies ("EfectoGolpe"));
		Assert.InRange (hit.transform.position.x - sweet.transform.position.x, -0.7f, 0.7f);
		// The hit effect is still there at 0.4 s and gone by 0.6 s, so its lifetime lies between
		// the two.
		Host.Wait (0.4f);
		Assert.Single (Copies ("EfectoGolpe"));
		Host.Wait (0.2f);
		Assert.Empty (Copies ("EfectoGolpe"));

		Assert.True (Level.Tap (Level.Next (9)));
		Host.Wait (1);
		Assert.Single (Copies ("EfectoExplosion"));
		Host.Wait (0.6f);
		Assert.Empty (Copies ("EfectoExplosion"));

		Game.Press ("buttonBomba");
		GameObject giant = Assert.Single (Copies ("EfectoExplosion"));
		// The bomb power's explosion has start size 5 on its root and on its first two children.
		Assert.Equal (new[] { 5f, 5f, 5f }, new[] { giant, giant.transform.GetChild (0).gameObject, giant.transform.GetChild (1).gameObject }.Select (o => o.GetComponent<ParticleSystem> ().startSize));
		Host.Wait (1);
		Assert.Single (Copies ("EfectoExplosion"));
		Host.Wait (0.6f);
		Assert.Empty (Copies ("EfectoExplosion"));
	}

	[Fact]
	public void EnteringALevelStopsTheMusicAndTheMenusGoOnFromThere () {
		Game.ToMenu ();
		// Sources are taken by component order; index 0 is the music.
		AudioSource music = Game.Find ("AudioController").GetComponents<AudioSource> () [0];
		Game.Run ("wait 3", "press BotonPlay", "wait 0.1");
		float place = music.time;
		Assert.InRange (place, 3, 3.5f);
		Game.Run ("press ComenzarNivel1", "wait 0.1");
		Assert.False (music.isPlaying);
		Game.Run ("wait 2", "press botonPause", "press botonVolverAMenu", "wait 0.02");
		Assert.True (music.isPlaying);
		// The music resumes from where it stopped rather than from zero.
		Assert.InRange (music.time, place, place + 0.2f);
	}

	[Fact]
	public void SoundEffectsPlayOnlyWhileMusicIsOn () {
		Level.Start (7);
		AudioSource golpe = Game.Find ("AudioController").GetComponents<AudioSource> () [2];
		Assert.True (Level.Tap (Level.Next (8)));
		Assert.True (golpe.isPlaying);
		// Stopping first means the next check sees only a new play.
		golpe.Stop ();
		Game.Data.isMusicOn = false;
		Assert.True (Level.Tap (Level.Next (8)));
		Assert.False (golpe.isPlaying);
	}
}
