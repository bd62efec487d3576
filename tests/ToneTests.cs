/*
 * Each test starts a player in a fresh home, confirms the emitter and drives the tone screens by
 * clicks, keys, drags and waits. It then checks the printed GUI items and audio lines of each
 * show.
 */
using Xunit;

public class ToneTests
{
	/// <summary>
	/// This is the rect of the label that names the selected tone on the list.
	/// </summary>
	const string Shown = "label 36 113 720 1024 ";

	[Fact]
	public void ArrowsKeysAndSwipesChangeTheToneWithinTheList()
	{
		// Harmony is first in the list, so the click at 195 and LeftArrow leave it in place or
		// return to it. The click at 526 and RightArrow step on to Balance, and the rightward drag
		// goes back.
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, "wait 5", "show",
			"click 195 1215", "wait 5", "show",
			"click 526 1215", "wait 5", "show",
			"key LeftArrow", "wait 5", "show",
			"key RightArrow", "wait 5", "show",
			"drag 100 600 500 600", "wait 5", "show");
		Assert.Contains(Shown + "\"Harmony - 1284 Hz\"", shows[0]);
		Assert.Contains(Shown + "\"Harmony - 1284 Hz\"", shows[1]);
		Assert.Contains(Shown + "\"Balance - 1179 Hz\"", shows[2]);
		Assert.Contains(Shown + "\"Harmony - 1284 Hz\"", shows[3]);
		Assert.Contains(Shown + "\"Balance - 1179 Hz\"", shows[4]);
		Assert.Contains(Shown + "\"Harmony - 1284 Hz\"", shows[5]);
	}

	[Fact]
	public void PlayEmitsTheToneAndGrowsTheFieldOver25Minutes()
	{
		// After 1 + 299 = 300 s the timer reads 00:05:00, which is 20% of the 25 minutes (1500 s).
		// After 1200 more, past 1500 s, the field is at its maximum.
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, Press.Play, "wait 1", "show",
			"wait 299", "show", "wait 1200", Press.Field, "wait 1", "show");
		Assert.Contains("AudioSource.Play 1284", shows[0]);
		Assert.Contains("\"Harmony\\n1284 Hz\\n\"", shows[0]);
		Assert.Contains("audio 1284 volume 0.87 playing", shows[0]);
		Assert.Contains("\"00:05:00\\n20%\"", shows[1]);
		Assert.Contains("audio 1284 volume 1.00 playing", shows[1]);
		Assert.Contains("The field operating on the maximum potential.", shows[2]);
	}

	[Fact]
	public void ATapOnTheFieldSwitchesTheBatterySavingView()
	{
		// At 3 s the timer shows 0%, since 3 of 1500 s is 0.2%.
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, Press.Play, "wait 2",
			Press.Field, "wait 1", "show", Press.Field, "wait 1", "show");
		Assert.Contains("Battery Saving Mode\\n[ 0.0% ]\\n\\n00:00:03\\n0%\"", shows[0]);
		Assert.DoesNotContain("Battery Saving Mode", shows[1]);
		Assert.Contains("\"Harmony\\n1284 Hz\\n\"", shows[1]);
	}

	[Fact]
	public void StopAsksAndYesOrEscapeGoBackToTheList()
	{
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, Press.Play, "wait 2",
			Press.Stop, "wait 3", "show", Press.No, "wait 3", "show",
			Press.Stop, "wait 3", Press.Yes, "wait 1", "show",
			Press.Play, "wait 1", "key Escape", "wait 1", "show");
		Assert.Contains("\"Do you really want to stop the field emmission\\nand going back to the main menu?\"", shows[0]);
		Assert.DoesNotContain("Do you really want", shows[1]);
		Assert.Contains("audio 1284 volume 1.00 playing", shows[1]);
		Assert.Contains("\"Freq. List\"", shows[2]);
		// After Yes the list is back while the tone still sounds, fading at 0.13.
		Assert.Contains("audio 1284 volume 0.13 playing", shows[2]);
		Assert.Contains("\"Freq. List\"", shows[3]);
		Assert.DoesNotContain("\"Harmony\\n1284 Hz\\n\"", shows[3]);
	}

	[Fact]
	public void HowToUseShowsTheInstructions()
	{
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, "click 595 40", "wait 0.1", "show");
		Assert.Contains("texture 0 0 720 1280 \"guilib[10]\"", shows[0]);
	}

	[Fact]
	public void TheShopButtonOfTheListOpensTheShop()
	{
		string[] shows = Run.Player(Run.Home(), null, Press.Continue, "click 65 1215", "show");
		Assert.Contains("Application.OpenURL http://www.emitter-shop.example/sfg", shows[0]);
	}

	[Fact]
	public void TheQuitButtonAndEscapeOnTheListQuit()
	{
		// Run.Player appends one closing chunk of its own, so Single means no show ran: the player
		// quit before it read that command.
		Assert.Single(Run.Player(Run.Home(), null, Press.Continue, "click 655 1215", "show"));
		Assert.Single(Run.Player(Run.Home(), null, Press.Continue, "key Escape", "show"));
	}
}
