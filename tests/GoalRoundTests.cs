/*
 * Checks the goal round, scene 4, with its UIREsults controller: MODE and Mission choose its
 * set-up, shot results move its goal and choice counts, and its buttons change timeScale, save
 * settings and ask for scenes. Each test plays setting and step strings in Example.Step's forms,
 * then checks objects, texts and settings.
 */
using UnityEngine;
using Xunit;

public class GoalRoundTests : Play {

	[Fact]
	public void G1_SetUpShowsChoicesAndNoTimer () {
		Run ("MODE=1", "Mission=0", "load:4");
		Assert.True (On ("choices"));
		Assert.Equal ("10", Text ("GameCoins"));
		Assert.False (On ("Timer0") || On ("TimeImg"));
		Assert.Equal ("Goals :0", Text ("GameGaols"));
		Assert.Equal (1, Pref ("Menu"));
		Assert.False (On ("PauseP") || On ("GameOverP"));
	}

	[Fact]
	public void ModeTwoRunsOnTheTimerAndModeThreeGivesOneChoice () {
		Run ("MODE=2", "load:4");
		Assert.True (On ("Timer0") && On ("TimeImg"));
		Assert.False (On ("choices"));
		Run ("MODE=3", "load:4");
		Assert.Equal ("1", Text ("GameCoins"));
	}

	[Fact]
	public void MissionShowsItsGoalCountForThreeSeconds () {
		Run ("MODE=3", "Mission=4", "load:4");
		Assert.True (On ("missionobje"));
		Assert.Equal ("Score 5 goals", Text ("MissionText"));
		// wait:3 runs Math.Round(3 / 0.02) = 150 frames of 0.02 s, enough for the mission panel's
		// three seconds to run out.
		More ("wait:3");
		Assert.False (On ("missionobje"));
		// Mode 1 draws its mission at random; every draw must name one.
		for (int i = 0; i < 200; i++) {
			Run ("MODE=1", "Mission=4", "load:4");
			Assert.False (string.IsNullOrEmpty (Text ("MissionText")));
		}
	}

	[Fact]
	public void G2_GoalsCountAndAMissCostsAChoice () {
		Run ("MODE=1", "load:4", "shot:goal", "shot:miss");
		Assert.Equal ("Goals :1", Text ("GameGaols"));
		Assert.Equal ("9", Text ("GameCoins"));
	}

	[Fact]
	public void G3_LastChoiceLostEndsTheGameAndBanksTheGoals () {
		Run ("MODE=3", "WealthCoin=50", "load:4", "shot:goal", "shot:goal", "shot:miss");
		Assert.True (On ("GameOverP"));
		Assert.Equal ("Goals :2", Text ("GaolsScored"));
		// Two goals bank 20 coins, 10 a goal, so WealthCoin goes from 50 to 70, and the shared
		// goal count is reset for the next game.
		Assert.Equal ("20", Text ("GameOverCoins"));
		Assert.Equal (70, Pref ("WealthCoin"));
		Assert.Equal (0, SimpleSoundLogic.NbrGoals);
	}

	[Fact]
	public void MissionGoalCountEndsTheGame () {
		Run ("MODE=3", "Mission=4", "load:4", "shot:goal", "shot:goal", "shot:goal", "shot:goal");
		Assert.False (On ("GameOverP"));
		More ("shot:goal");
		Assert.True (On ("GameOverP"));
	}

	[Fact]
	public void PostHitEndsOnlyAHitThePostMission () {
		Run ("MODE=1", "Mission=0", "load:4", "shot:post");
		Assert.False (On ("GameOverP"));
		Run ("MODE=3", "Mission=4", "load:4", "shot:post");
		Assert.False (On ("GameOverP"));
		// Mode 1 draws its mission at random, so the round is reloaded, up to 200 times, until it
		// draws the post mission.
		for (int i = 0; i < 200 && Text ("MissionText") != "HIT THE POST"; i++) {
			Run ("MODE=1", "Mission=4", "load:4");
		}
		More ("shot:post");
		Assert.True (On ("GameOverP"));
	}

	[Fact]
	public void TimerEndsTheGame () {
		Run ("MODE=2", "load:4", "wait:59");
		Assert.False (On ("GameOverP"));
		More ("wait:1.1");
		Assert.True (On ("GameOverP"));
	}

	[Fact]
	public void G4_PauseResumeAndTheButtonsThatLeave () {
		Run ("MODE=1", "load:4", "key:Escape");
		Assert.True (On ("PauseP"));
		Assert.Equal (0, Time.timeScale);
		More ("press:Resume");
		Assert.False (On ("PauseP"));
		Assert.Equal (1, Time.timeScale);
		More ("press:MainMenu");
		Assert.Equal (0, Engine.asked);
		More ("load:4", "press:Restart");
		Assert.Equal (4, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
		PlayerPrefs.DeleteAll ();
		More ("MODE=3", "load:4", "shot:miss");
		// Kept before the press because Retry asks for scene 1, which Engine loads at the end of
		// that frame, replacing the scene's objects; the old panel stays reachable only through
		// this reference.
		GameObject over = Find ("GameOverP");
		More ("press:GameOverRetry");
		Assert.False (over.activeSelf);
		Assert.Equal (4, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
	}
}
