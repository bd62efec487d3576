/*
 * Drives a player in Android mode whose battery paths list a missing file before a file that reads
 * 57. It checks the shown level after 1 s, then after the file is deleted, and once 181 s have
 * passed.
 */
using System;
using System.IO;
using Xunit;

public class BatteryTests
{
	[Fact]
	public void InAndroidModeTheBatteryButtonReadsTheLevelAndSavingComesOnAfter180Seconds()
	{
		string home = Run.Home();
		// PlayerPrefs finds its file through the user profile folder, which .NET takes from HOME
		// on Unix, so this run keeps its prefs in a fresh directory.
		Environment.SetEnvironmentVariable("HOME", home);
		string capacity = Path.Combine(home, "capacity");
		File.WriteAllText(capacity, "57\n");
		Player player = new Player();
		player.script.AndroidMode = true;
		player.script.batt_path = new[] { Path.Combine(home, "none"), capacity };
		player.Run(Press.Continue);
		player.Run(Press.Play);
		player.Run("wait 1");
		string read = player.Run("show");
		File.Delete(capacity);
		player.Run("wait 6");
		string none = player.Run("show");
		player.Run("wait 174");
		string idle = player.Run("show");

		Assert.Contains(" \"57%\"", read);
		Assert.Contains(" \"100%\"", none);
		Assert.DoesNotContain("Battery Saving Mode", none);
		Assert.Contains("Battery Saving Mode\\n[ 100.0% ]", idle);
	}
}
