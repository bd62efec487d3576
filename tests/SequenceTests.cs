/*
 * Runs the player through the sequence screen from the list and checks the loop time, the tone and
 * volume at set times, the field view and the start over. It also checks that Escape leads first
 * to the stop screen and then to the list.
 */
using Xunit;

public class SequenceTests
{
	[Fact]
	public void ASequencePlaysEachToneForItsPeriodAndStartsOver()
	{
		// The waits after Play add up to 1 + 1200 + 1 + 13200 = 14402 s. That is just past the 240
		// minutes (14400 s) of loop time shown first, so shows[4] catches the start over from 1284
		// back to 174.
		string[] shows = Run.Player(Run.Home(), null, Press.Continue,
			"click 357 40", "click 360 416", "click 360 1100", "wait 0.1", "show",
			Press.Play, "wait 1", "show",
			"wait 1200", "show",
			Press.Field, "wait 1", "show",
			"wait 13200", "show",
			Press.Stop, Press.Stop, "wait 3", Press.Yes, "wait 1", "show");
		Assert.Contains("\"The freqfrency sequence complette loop time is : 240 min [ 4.0 hour ]\"", shows[0]);
		Assert.Contains("audio 174 volume 0.87 playing", shows[1]);
		Assert.Contains("label 660 704 720 45 \"1284\"", shows[1]);
		Assert.Contains("audio 285 volume 1.00 playing", shows[2]);
		Assert.Contains("Solfeggio 12 Sequenze\\nCurrent freqfrency: 285Hz\"", shows[3]);
		Assert.Contains("AudioSource.Play 1284\nAudioSource.Play 174\n", shows[4]);
		Assert.Contains("audio 174 volume 1.00 playing", shows[4]);
		Assert.DoesNotContain("Emission Active", shows[5]);
		Assert.Contains("\"The freqfrency sequence complette loop time is : 240 min [ 4.0 hour ]\"", shows[5]);
	}

	[Fact]
	public void EscapeLeavesTheSequenceForTheStopScreenAndThenForTheList()
	{
		string[] shows = Run.Player(Run.Home(), null, Press.Continue,
			"click 357 40", "click 360 416", "click 360 1100", "wait 0.1", Press.Play, "wait 1",
			"key Escape", "wait 1", "show",
			"key Escape", "wait 1", "show");
		// After the first Escape the tone still plays at 0.98. After the second the list is back
		// and the tone sounds at only 0.12.
		Assert.Contains("button 295 1150 130 130 \"\"\naudio 174 volume 0.98 playing", shows[0]);
		Assert.Contains("\"The freqfrency sequence complette loop time is : 240 min [ 4.0 hour ]\"", shows[1]);
		Assert.Contains("audio 174 volume 0.12 playing", shows[1]);
	}
}
