/*
 * Checks the binary save file: a first boot writes defaults that a reboot reads back, Save keeps
 * changes, and a file holding another serialized type is refused.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

public class ProgressTests {

	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartRestores () {
		Game.Boot ();
		Assert.True (File.Exists (Game.SaveFile));
		GameController data = Game.Saved ();
		Assert.False (data.isGameStartedFirstTime);
		Assert.True (data.levels [0]);
		// Only level 1 is open; 99 entries are locked.
		Assert.Equal (99, Array.FindAll (data.levels, open => !open).Length);
		Assert.Equal (new[] { 5, 5, 5 }, data.habilities);
		Assert.True (data.isMusicOn);
		Assert.Equal (0, data.idiom);
		Assert.Equal (0, data.coins);

		data.coins = 1234;
		data.levels [5] = true;
		data.Save ();
		data = Game.Saved ();
		Assert.Equal (1234, data.coins);
		Assert.True (data.levels [5]);
	}

	[Serializable]
	class Intruder {
		public int coins = 999999;
	}

	[Fact]
	public void SaveFileOfAnotherTypeIsRefusedAndGameGoesOn () {
		Game.Boot ();
		// The save is overwritten with an Intruder. The next boot keeps the defaults and rewrites
		// the file with 0 coins.
		using (FileStream file = File.Create (Game.SaveFile)) {
			new BinaryFormatter ().Serialize (file, new Intruder ());
		}
		Game.ToMenu (Game.folder);
		Assert.Equal (0, Game.Data.coins);
		Assert.True (Game.Data.levels [0]);
		Assert.Equal (0, Game.Saved ().coins);
	}
}
