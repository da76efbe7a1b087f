/*
 * Checks the target-shooting round on scene 6. Each test calls Run, which resets prefs, time and
 * static fields, then plays steps such as prefs, loads, shots, waits, key presses and button
 * presses. It then reads object activity, UI texts, PlayerPrefs and static fields. Tests depend on
 * the sequential run set in Play, since the state they read is static.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TargetRoundTests : Play {

	/// <summary>
	/// Looked up anew on each access rather than cached, so it reads whichever controller the
	/// latest load left in the engine's object list.
	/// </summary>
	static TargetShootController Round {
		get { return Find ("TargetShootController").GetComponent<TargetShootController> (); }
	}

	/// <summary>
	/// One flag per entry of the controller's Levels, true where that object is active; tests
	/// compare against four-element arrays.
	/// </summary>
	static bool[] Levels {
		get { return Round.Levels.Select (level => level.activeSelf).ToArray (); }
	}

	/// <summary>
	/// Names of the target animator's bools that are currently true; T6 expects exactly one at a
	/// time.
	/// </summary>
	static string[] TrueBools {
		get { return Find ("Target").GetComponent<Animator> ().bools.Where (b => b.Value).Select (b => b.Key).ToArray (); }
	}

	[Fact]
	public void T1_SetUpShowsLivesLevelAndGreetingForASecond () {
		// TargetL=1 activates index 1 of Levels, as the array below checks.
		Run ("MODE=1", "TargetL=1", "Mission=0", "load:6");
		Assert.True (On ("Chanceso"));
		Assert.Equal ("10", Text ("ChancesT"));
		Assert.False (On ("timeAttack"));
		Assert.Equal (new[] { false, true, false, false }, Levels);
		Assert.Equal (" Welcome ", Text ("MissionText"));
		Assert.False (On ("PausePanel") || On ("LosePanel") || On ("WInPanel") || On ("DrawnPanel"));
		Assert.Equal (0, GoalKeeperRootMotion.share.baseSpeed);
		Assert.Equal (349, Pref ("Winnn"));
		// After 1.5 seconds the greeting is blanked and its object hidden.
		More ("wait:1.5");
		Assert.Equal ("  ", Text ("MissionText"));
		Assert.False (On ("MissionTextObj"));
	}

	[Fact]
	public void ModeThreeGivesOneLifeAndModeTwoRunsOnTheTimer () {
		Run ("MODE=3", "load:6");
		Assert.Equal ("1", Text ("ChancesT"));
		// A second Run resets everything, so MODE=3 does not carry into this round.
		Run ("MODE=2", "load:6");
		Assert.True (On ("timeAttack"));
		Assert.False (On ("Chanceso"));
	}

	[Fact]
	public void MissionShowsItsHitTargetForThreeSeconds () {
		Run ("MODE=1", "Mission=4", "load:6");
		int target = Round.Missiontar;
		Assert.InRange (target, 3, 9);
		// Three uses a worded form; other counts use a padded numeric form, e.g. 5 gives " Hit 5
		// Targets".
		Assert.Equal (target == 3 ? "Hit Three Targets" : " Hit " + target + " Targets", Text ("MissionText"));
		// Still shown at 2.5 seconds, gone by 3.5.
		More ("wait:2.5");
		Assert.True (On ("MissionTextObj"));
		More ("wait:1");
		Assert.False (On ("MissionTextObj"));
	}

	[Fact]
	public void TargetLevelFourWrapsToTheFirst () {
		// TargetL=4 shows index 0 and rewrites the pref to 0.
		Run ("MODE=1", "TargetL=4", "load:6");
		Assert.Equal (new[] { true, false, false, false }, Levels);
		Assert.Equal (0, Pref ("TargetL"));
	}

	[Fact]
	public void T2_MissesAndPlainGoalsCostALifeButTargetHitsDoNot () {
		// Ten lives minus one miss and one plain goal leaves 8; the target hit costs nothing.
		Run ("MODE=1", "load:6", "shot:miss", "shot:goal", "shot:target");
		Assert.Equal ("8", Text ("ChancesT"));
		Assert.Equal (2, Pref ("TargetPrefsTotalMissed"));
		Assert.False (SimpleSoundLogic.turntaken || SimpleSoundLogic.isGaol || SimpleSoundLogic.targetGaol || TargetPractice.confirmationhit);
	}

	[Fact]
	public void T3_LastLifeLostEndsTheRoundAndBanksTheHits () {
		// One life: two hits, then the miss ends the round; 100 plus 2 hits at 10 each banks 120.
		Run ("MODE=3", "WealthCoin=100", "load:6", "shot:target", "shot:target", "shot:miss");
		Assert.True (On ("WInPanel"));
		Assert.Equal ("120", Text ("coins"));
		Assert.Equal (120, Pref ("WealthCoin"));
		Assert.Equal (2, Pref ("TargetPrefsTotal"));
	}

	[Fact]
	public void TimerEndsTheRoundOnceAndCountsTheWin () {
		// At 59 seconds the round is still running; by 60.1 it has ended.
		Run ("MODE=2", "load:6", "shot:target", "wait:59");
		Assert.False (On ("WInPanel"));
		More ("wait:1.1");
		Assert.True (On ("WInPanel"));
		More ("wait:5");
		Assert.Equal (10, Pref ("WealthCoin"));
		Assert.Equal (1, Pref ("TWINCOUNT"));
	}

	[Fact]
	public void MissionHitCountEndsALivesRound () {
		Run ("MODE=1", "Mission=4", "load:6");
		// Fires Missiontar minus one shots so the next one is the deciding hit.
		for (int hit = Round.Missiontar; hit > 1; hit--) {
			More ("shot:target");
		}
		Assert.False (On ("WInPanel"));
		More ("shot:target");
		Assert.True (On ("WInPanel"));
	}

	[Fact]
	public void T4_PauseKeyFreezesAndButtonsResumeOrLeave () {
		Run ("MODE=1", "load:6", "key:Escape");
		Assert.True (On ("PausePanel"));
		Assert.Equal (0, Time.timeScale);
		More ("press:resumeP");
		Assert.False (On ("PausePanel"));
		Assert.Equal (1, Time.timeScale);
		More ("press:RestartP");
		Assert.Equal (6, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
		More ("load:6", "press:MainMenuP");
		Assert.Equal (0, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
	}

	[Theory]
	[InlineData ("lose", "LosePanel", "RestartL", 6, "MainMenuL")]
	[InlineData ("draw", "DrawnPanel", "RestartD", 3, "MainMenuD")]
	public void T5_MatchResultPanelsRestartOrLeave (string result, string panel, string restart, int level, string menu) {
		// No MODE is set here.
		Run ("load:6", "result:" + result);
		Assert.True (On (panel));
		More ("press:" + restart);
		// Restarting from a draw stores 3, not 6.
		Assert.Equal (level, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
		More ("load:6", "press:" + menu);
		Assert.Equal (0, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
	}

	[Fact]
	public void WinPanelRestartsLeavesOrGoesToTheNextLevel () {
		Run ("MODE=3", "load:6", "shot:miss", "press:RestartW");
		Assert.Equal (6, Pref ("LevelLoad"));
		Assert.Equal (1, Engine.asked);
		More ("load:6", "shot:miss", "press:MainMenuW");
		Assert.Equal (0, Pref ("LevelLoad"));
		// After NextLevelW and a reload, index 1 of Levels is active.
		More ("load:6", "shot:miss", "press:NextLevelW");
		Assert.Equal (6, Pref ("LevelLoad"));
		More ("load:6");
		Assert.Equal (new[] { false, true, false, false }, Levels);
	}

	[Fact]
	public void T6_TargetKeepsOneStateAndAnUnknownOneOnlyClearsTheHit () {
		Run ("load:6");
		Assert.Equal (new[] { "t8" }, TrueBools);
		More ("target:3");
		Assert.Equal (new[] { "t4" }, TrueBools);
		// Set directly so the unknown state 9 can be seen clearing it while t4 stays.
		TargetPractice.confirmationhit = true;
		More ("target:9");
		Assert.Equal (new[] { "t4" }, TrueBools);
		Assert.False (TargetPractice.confirmationhit);
	}
}
