using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Starts the player as the README does, in a home of its own, with http_proxy and https_proxy
// set to proxy and SSL_CERT_FILE to stats.pem in the home, feeds it the commands and returns
// what it printed, cut after each show (what came before it and what it showed), and last
// what came after the last show.
static class Run
{
	public static string Home()
	{
		// Each call gives a fresh home, so preferences stored there never carry over between tests
		// unless the same home is passed again.
		return Directory.CreateTempSubdirectory().FullName;
	}

	public static string[] Player(string home, string proxy, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Player.dll"));
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.Environment["HOME"] = home;
		start.Environment["http_proxy"] = proxy;
		start.Environment["https_proxy"] = proxy;
		start.Environment["SSL_CERT_FILE"] = Path.Combine(home, "stats.pem");
		using Process player = Process.Start(start);
		player.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input ends the commands; the player has to exit then, or ReadToEnd never
		// returns.
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		// Each show ends with an "audio" line. The appended "audio end" line closes the text after
		// the last show, so a run that quits before any show gives exactly one piece.
		return Regex.Matches(output + "audio end\n", @"[\s\S]*?^audio .*\n", RegexOptions.Multiline).Select(m => m.Value).ToArray();
	}
}

// Where the buttons are on the 720x1280 screen.
static class Press
{
	public const string Continue = "click 360 1000";
	public const string Play = "click 360 1215";
	/// <summary>
	/// Play and Stop are the same button.
	/// </summary>
	public const string Stop = Play;
	public const string Field = "click 360 360";
	public const string Yes = "click 180 1215";
	public const string No = "click 540 1215";
}
