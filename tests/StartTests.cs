/*
 * Runs the player twice in one home: the first run must pass the emitter screen, and the second
 * must open straight on the list.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstRunShowsTheEmitterScreenUntilTheEmitterIsConfirmed()
	{
		string home = Run.Home();
		string[] shows = Run.Player(home, null, "show", "click 360 1150", Press.Continue, "wait 5", "show");
		Assert.Contains("button 0 960 720 128 \"I have the emitter continue...\"", shows[0]);
		Assert.Contains("Application.OpenURL http://www.emitter-shop.example/sfg", shows[1]);
		Assert.DoesNotContain("I have the emitter continue...", shows[1]);
		Assert.Contains("label 36 113 720 1024 \"Harmony - 1284 Hz\"", shows[1]);

		// Uses the same home, so the second run reads the .playerprefs file the first run wrote
		// there.
		string[] again = Run.Player(home, null, "show");
		Assert.DoesNotContain("I have the emitter continue...", again[0]);
		Assert.Contains("button 0 0 238 77 \"Freq. List\"", again[0]);
	}
}
