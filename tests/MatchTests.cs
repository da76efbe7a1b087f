/*
 * Checks the walk-on, match and result scenes 9, 10 and 11, whose UI overlay on the main camera
 * draws through GUI. Each test plays settings, waits and clicks at screen points, then reads the
 * drawn list, animation clips, positions, timeScale, saved settings and the scene the scripts
 * asked for.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : Play {

	/// <summary>
	/// Plays a match to full time: 45 seconds at one match minute a second reach half time, where
	/// timeee holds the clock and time freezes. The click at 300,750 kicks off the second half, and
	/// 46 seconds more pass 90.
	/// </summary>
	static readonly string[] FullTime = { "load:10", "wait:45", "click:300,750", "wait:46" };

	static UI Overlay {
		get { return Find ("Main Camera").GetComponent<UI> (); }
	}

	[Fact]
	public void M1_PlayersWalkOnToTheirMarkersAndStop () {
		Run ();
		// Frozen first, so the 1 read after loading shows that the walk-on scene restores
		// timeScale.
		Time.timeScale = 0;
		More ("ply_team=Paris Giants", "OOP_team=Milan Galaxy", "load:9");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("button customStyles[9] 250,30", Drawn);
		Assert.Contains ("button customStyles[7] 685,30", Drawn);
		Assert.Equal (new[] { "corriendo" }, Clips (""));
		More ("wait:3");
		Assert.Equal (new[] { "entrada" }, Clips ("GoalKeeper_ply").Concat (Clips ("Player_Calvo_")).Distinct ());
		Assert.Equal (new[] { "reposo" }, Clips ("OponentPlayer_").Append (Find ("GoalKeeper").GetComponent<Animation> ().played).Distinct ());
		// The opponent keeper starts at z 10 with its marker at z 4. Their 0.5 spheres meet once
		// the gap is 1, so a stop where they first touch lands near z 5, inside 4 to 6.
		Vector3 keeper = Find ("GoalKeeper").transform.position;
		Assert.InRange (keeper.z, 4, 6);
		More ("wait:1");
		Assert.Equal (keeper, Find ("GoalKeeper").transform.position);
		More ("click:900,90");
		Assert.Equal (10, Engine.asked);
	}

	[Fact]
	public void UnknownTeamNameKeepsTheCrest () {
		// The second load names a team with no crest, yet the crest drawn stays the one from the
		// first load.
		Run ("ply_team=Paris Giants", "load:9", "ply_team=Nowhere FC", "load:9");
		Assert.Contains ("button customStyles[9] 250,30", Drawn);
	}

	[Fact]
	public void M2_ScoreboardStartsAtNilAndTheClockRuns () {
		Run ("sound=false", "ply_goals=3", "oop_goals=2", "load:10");
		Assert.Equal (0, Pref ("ply_goals") + Pref ("oop_goals"));
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (30, Overlay.Gameplay.customStyles[0].fontSize);
		Assert.Equal (1, Time.timeScale);
		More ("wait:10");
		Assert.Contains ("label \"10\" customStyles[0]", Drawn);
		More ("ply_goals=1", "wait:0.1");
		Assert.Contains ("label \"1\" customStyles[11] 380", Drawn);
		Assert.Contains ("label \"0\" customStyles[11] 605", Drawn);
	}

	[Fact]
	public void M3_HalfTimeFreezesUntilTheSecondHalfKicksOff () {
		Run ("load:10", "wait:45");
		Assert.Contains ("texture BG", Drawn);
		// Exactly 45, because timeee clamps the clock at half time instead of letting the last
		// frame's step carry it past.
		Assert.Equal (45, timeee.calc_time);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Pref ("Menu"));
		More ("click:300,750");
		Assert.DoesNotContain ("texture BG", Drawn);
		Assert.True (InGameState_Script.kickoff_OOP_bool && InGameState_Script.kickoff_main_bool);
		Assert.False (InGameState_Script.kickoff_player_bool);
		More ("wait:1");
		Assert.True (timeee.calc_time > 45);
	}

	[Fact]
	public void HalfTimeMenuButtonLeaves () {
		Run ("load:10", "wait:45", "click:600,750");
		Assert.Equal (8, Engine.asked);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void M4_FullTimeDrawShowsThePanelAndAWinMovesOn () {
		Run ("friendly_mode_select=true");
		More (FullTime);
		Assert.Contains ("texture BG", Drawn);
		Assert.Equal (0, Time.timeScale);
		More ("click:300,750");
		Assert.Equal (8, Engine.asked);
		// The single player goal after half time makes a win: total_win counts it, player_win is
		// saved as true and scene 11 is asked.
		Run ("final_match=false", "load:10", "wait:45", "click:300,750", "ply_goals=1", "wait:46");
		Assert.Equal (1, Pref ("total_win"));
		Assert.Equal ("true", PlayerPrefs.GetString ("player_win"));
		Assert.Equal (11, Engine.asked);
	}

	[Theory]
	[InlineData ("friendly_mode_select", "click:650,750")]
	[InlineData ("career_mode_select", "click:800,750")]
	public void DrawPanelReplays (string mode, string click) {
		Run (mode + "=true");
		More (FullTime);
		More (click);
		Assert.Equal (9, Engine.asked);
	}

	[Fact]
	public void FinalMatchChoosesTheSceneAfterAWinOrALoss () {
		Run ("final_match=true", "load:10", "wait:45", "click:300,750", "ply_goals=1", "wait:46");
		Assert.Equal (12, Engine.asked);
		Run ("final_match=false", "load:10", "wait:45", "click:300,750", "oop_goals=1", "wait:46");
		Assert.Equal ("false", PlayerPrefs.GetString ("player_win"));
		Assert.Equal (11, Engine.asked);
		Run ("load:10", "wait:45", "click:300,750", "oop_goals=1", "wait:46");
		// With final_match unset, a loss asks for no scene, so asked keeps the -1 that Engine.Load
		// set.
		Assert.Equal (-1, Engine.asked);
	}

	[Fact]
	public void M5_PauseByKeyOrButtonThenResumeOrLeave () {
		Run ("load:10", "key:Escape");
		Assert.Contains ("texture BG", Drawn);
		Assert.Equal (0, Time.timeScale);
		More ("click:500,750");
		Assert.DoesNotContain ("texture BG", Drawn);
		Assert.Equal (1, Time.timeScale);
		More ("click:30,110");
		Assert.Equal (0, Time.timeScale);
		More ("click:200,750");
		Assert.Equal (8, Engine.asked);
		Assert.Equal (1, Time.timeScale);
		More ("load:10", "click:30,110", "click:800,750");
		Assert.Equal (9, Engine.asked);
	}

	[Fact]
	public void M6_CupWinShowsThePanelAfterTheDelayThenTheSemifinal () {
		Run ("career_mode_select=true", "player_win=true", "semifinal_match=true", "final=false", "second_team3=Munich Knights",
			"third1=Barca Demons", "second_team1_int=1", "second_team2_int=2", "second_team_int=3", "load:11", "wait:1");
		// friendly_win_camera1 waits 2 seconds from its first frame, so after the load frame and
		// one second the panel is not up yet.
		Assert.Contains ("label \"90\" customStyles[0]", Drawn);
		Assert.DoesNotContain ("texture BG", Drawn);
		Assert.Equal (1, Time.timeScale);
		// 1.5 seconds more pass the delay; UI then opens the result panel and time freezes.
		More ("wait:1.5");
		Assert.Contains ("texture BG", Drawn);
		Assert.Equal (0, Time.timeScale);
		More ("click:800,750");
		// The first click shows the bracket and sets the semifinal opponent from second_team3. The
		// second click leaves for scene 9 and moves the cup from semifinal to final.
		Assert.Contains ("button customStyles[3] 170,238", Drawn);
		Assert.Equal ("Munich Knights", PlayerPrefs.GetString ("OOP_team"));
		More ("click:800,750");
		Assert.Equal (9, Engine.asked);
		Assert.Equal ("false", PlayerPrefs.GetString ("semifinal_match"));
		Assert.Equal ("true", PlayerPrefs.GetString ("final"));
		Assert.Equal ("Munich Knights", PlayerPrefs.GetString ("OOP_team"));
	}

	[Fact]
	public void CupFinalBracketNamesTheFinalOpponent () {
		Run ("career_mode_select=true", "player_win=true", "final=true", "third1=Barca Demons", "load:11", "wait:3", "click:800,750", "click:800,750");
		Assert.Equal ("Barca Demons", PlayerPrefs.GetString ("OOP_team"));
		Assert.Equal ("true", PlayerPrefs.GetString ("final_match"));
		Assert.Equal (9, Engine.asked);
	}

	[Fact]
	public void CupLossLeavesToTheMenu () {
		Run ("career_mode_select=true", "player_win=false", "load:11", "wait:3", "click:300,750");
		Assert.Equal (8, Engine.asked);
	}

	[Fact]
	public void FriendlyWinCountsOnceThenReplaysOrLeaves () {
		Run ("friendly_mode_select=true", "player_win=true", "load:11", "wait:3");
		// A further second of frames must not count the win again.
		More ("wait:1");
		Assert.Equal (1, Pref ("friendlies_win"));
		More ("click:300,750");
		Assert.Equal (8, Engine.asked);
		More ("load:11", "wait:3", "click:650,750");
		Assert.Equal (9, Engine.asked);
	}
}
