/*
 * Checks the level scenes by placing hunters or the target with move and destroy commands: 1 to 6
 * hold the wolf and 7 the stag. Each one then checks the scripted animal's animation, agent and
 * sound, and the panels drawn. Every command runs one frame, so an assertion sees the Update and
 * OnGUI of the frame in which the change was made. The animal's object stays at the origin, so
 * moving a hunter or the target to (d, 0, 0) puts it d away.
 */
using UnityEngine;
using Xunit;

public class WolfLevels : Game
{
	[Theory]
	// level, hunter, its distance, then the wolf's animation, its speed, and whether it is hit:
	// damage shown and the agent stopped.
	[InlineData(1, "enemy", 2, "death", 3.5f, true)]
	[InlineData(1, "enemy1", 4, "getHit", 3.5f, true)]
	[InlineData(1, "enemy", 20, "run", 4.3f, false)]
	[InlineData(1, "enemy1", 50, "walk", 2f, false)]
	[InlineData(2, "enemy", 1.5f, "death", 3.5f, true)]
	[InlineData(2, "enemy", 2.5f, "getHit", 3.5f, true)]
	[InlineData(2, "enemy", 50, "run", 4.5f, false)]
	[InlineData(2, "enemy", 80, "walk", 2f, false)]
	[InlineData(3, "enemy", 1.5f, "death", 3.5f, true)]
	[InlineData(3, "enemy", 2.5f, "getHit", 3.5f, true)]
	[InlineData(3, "enemy", 30, "run", 4.5f, false)]
	[InlineData(3, "enemy", 60, "walk", 2f, false)]
	[InlineData(4, "enemy1", 2, "death", 3.5f, true)]
	[InlineData(4, "enemy3", 4, "getHit", 3.5f, true)]
	[InlineData(4, "enemy", 20, "run", 4.5f, false)]
	[InlineData(4, "enemy", 50, "walk", 2f, false)]
	[InlineData(5, "enemy4", 1.5f, "death", 3.5f, true)]
	[InlineData(5, "enemy", 4, "getHit", 3.5f, true)]
	[InlineData(5, "enemy2", 20, "run", 4.5f, false)]
	[InlineData(5, "enemy3", 50, "walk", 2f, false)]
	[InlineData(6, "enemy2", 4, "getHit", 3.5f, true)]
	[InlineData(6, "enemy1", 20, "run", 4.5f, false)]
	[InlineData(6, "enemy2", 50, "walk", 2f, false)]
	public void HuntersCloseInByBands(int level, string hunter, float distance, string animation, float speed, bool hit)
	{
		// Load builds the scene and runs its first frame. The move then runs the frame whose
		// Update sees the hunter at this distance.
		Do($"load {level}", $"move {hunter} {distance} 0 0");
		var agent = Scripted<NavMeshAgent>();
		Assert.Equal(animation, Scripted<Animation>().playing);
		Assert.Equal(speed, agent.speed);
		Assert.Equal(GameObject.Find("gaurd").transform.position, agent.destination);
		Assert.Equal(hit, agent.stopped);
		// Frame copies activeSelf into shown after Update, so this reflects what the scripts set
		// in the move's frame.
		Assert.Equal(hit, GameObject.Find("damage").shown);
	}

	[Fact]
	public void FourHunterLevelWaitsWhileOnlySomeHuntersAreGone()
	{
		// With one of level 4's hunters destroyed and another in the death band, the wolf plays
		// nothing and no lose panel is drawn, unlike levels 2 and 3 below.
		Do("load 4", "destroy enemy", "move enemy1 2 0 0");
		Assert.Null(Scripted<Animation>().playing);
		Assert.False(Drawn("level"));
	}

	[Theory]
	// level, the panel, its replay and menu buttons, and whether it freezes time and shows an ad
	[InlineData(1, "customStyles[10]", "customStyles[14]", "customStyles[15]", true)]
	[InlineData(2, "customStyles[10]", "customStyles[14]", "customStyles[15]", true)]
	[InlineData(3, "customStyles[10]", "customStyles[14]", "customStyles[15]", true)]
	[InlineData(4, "level", "replay", "menu", false)]
	[InlineData(5, "level", "replay", "menu", false)]
	public void HunterInTheDeathBandShowsTheLosePanel(int level, string panel, string replay, string menu, bool freezesAndAds)
	{
		// Counting the move, 86 frames are about 2.9 s of engine time at 1/30 s each. By then the
		// panel is up but time still runs; 10 frames later, about 3.2 s, levels 1 to 3 have frozen
		// time and shown the lose ad.
		Do($"load {level}", "move enemy 2 0 0", "frame 85");
		Assert.True(Drawn(panel));
		Assert.Equal(1, Time.timeScale);
		Do("frame 10");
		Assert.Equal(freezesAndAds ? 0 : 1, Time.timeScale);
		Assert.Equal(freezesAndAds ? 1 : 0, Logged("Ad: interstitial shown, id 2"));
		var wolf = Player.scripted;
		// The click's frame calls LoadLevel, and Frame loads the pending level at its end,
		// destroying every object, so the old wolf is already false.
		Click(replay);
		Assert.False(wolf);
		// Load clears the GUI list and the new scene draws only from the next frame, so this frame
		// makes the absent panel a real check.
		Do("frame");
		Assert.Equal(level, Application.loadedLevel);
		Assert.False(Drawn(panel));
		// The menu button is drawn in the very frame the hunter reaches the death band, and Click
		// needs it drawn exactly once.
		Do("move enemy 2 0 0");
		Click(menu);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LastHunterLeftInTheDeathBandShowsTheLosePanel()
	{
		Do("load 2", "destroy enemy1", "move enemy2 2 0 0");
		Assert.True(Drawn("customStyles[10]"));
		Do("load 3", "destroy enemy1", "destroy enemy2", "move enemy3 2 0 0");
		Assert.True(Drawn("customStyles[10]"));
	}

	[Theory]
	// level, the panel, its replay button, its other button and the level that one loads, and
	// whether it shows an ad
	[InlineData(1, "customStyles[11]", "customStyles[14]", "customStyles[19]", 2, true)]
	[InlineData(2, "customStyles[11]", "customStyles[14]", "customStyles[19]", 3, true)]
	[InlineData(3, "customStyles[12]", "customStyles[14]", "customStyles[15]", 0, true)]
	[InlineData(4, "level_c", "replay", "next", 5, false)]
	[InlineData(5, "level_c", "replay", "next", 6, false)]
	public void EveryHunterGoneShowsTheWinPanel(int level, string panel, string replay, string other, int loads, bool ad)
	{
		Do($"load {level}");
		// Each destroy runs a frame. The panel, the Take 001 animation and the paused audio come
		// in the frame where the last hunter goes.
		DestroyHunters();
		Assert.True(Drawn(panel));
		Assert.Equal("Take 001", Scripted<Animation>().playing);
		Assert.True(AudioListener.pause);
		Assert.Equal(ad ? 1 : 0, Logged("Ad: interstitial shown, id 3"));
		var wolf = Player.scripted;
		Click(replay);
		// Load does not touch AudioListener.pause, so it is the game's own code that unpauses on
		// replay and on the other button.
		Assert.False(wolf);
		Assert.Equal(level, Application.loadedLevel);
		Assert.False(AudioListener.pause);
		DestroyHunters();
		Click(other);
		Assert.Equal(loads, Application.loadedLevel);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void ChaseLevelPlaysDeathOnceAndHasNoPanels()
	{
		Do("load 6", "move enemy 2 0 0");
		Assert.Equal("death", Scripted<Animation>().playing);
		// Leaving the death band and coming back gives getHit, so death plays only the first time.
		Do("move enemy 4 0 0", "move enemy 2 0 0");
		Assert.Equal("getHit", Scripted<Animation>().playing);
		DestroyHunters();
		Assert.Equal("Take 001", Scripted<Animation>().playing);
		Assert.Empty(Engine.gui);
	}
}

public class StagLevel : Game
{
	[Theory]
	// the target's distance, then the stag's animation, its speed and its last sound
	[InlineData(1.5f, "roar", 3.5f, "bite")]
	[InlineData(4, "jumpAttack", 3.5f, "bite")]
	[InlineData(20, "run", 6f, "howl")]
	[InlineData(60, "walk", 2f, null)]
	[InlineData(100, "roar", 3.5f, null)]
	public void StagChasesByBands(float distance, string animation, float speed, string sound)
	{
		// Past 80 the agent's destination stays at its zero default, and the stag plays roar as in
		// the closest band.
		Do("load 7", $"move target {distance} 0 0");
		var agent = Scripted<NavMeshAgent>();
		Assert.Equal(animation, Scripted<Animation>().playing);
		Assert.Equal(speed, agent.speed);
		Assert.Equal(distance > 80 ? new Vector3() : new Vector3(distance, 0, 0), agent.destination);
		Assert.Equal(sound, Scripted<AudioSource>().lastSound?.name);
		// Clearing the sound and running one more frame with the target unchanged shows the stag
		// does not replay it each frame. The stub's clips play for a second, far longer than one
		// frame.
		Scripted<AudioSource>().lastSound = null;
		Do("frame");
		Assert.Null(Scripted<AudioSource>().lastSound);
	}

	[Fact]
	public void TargetGoneShowsTheDeathPanel()
	{
		// Destroying the target stops the stag's agent, pauses audio and draws the death panel.
		// Its replay and menu buttons both unpause.
		Do("load 7", "destroy target");
		Assert.True(Drawn("customStyles[10]"));
		Assert.True(Scripted<NavMeshAgent>().stopped);
		Assert.True(AudioListener.pause);
		Click("customStyles[14]");
		Assert.Equal(7, Application.loadedLevel);
		Assert.False(AudioListener.pause);
		Do("destroy target");
		Click("customStyles[15]");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(AudioListener.pause);
	}
}

public class Ads : Game
{
	[Fact]
	public void EndPanelsShowOneInterstitialPerLevelLoad()
	{
		// The lose panel's ad counts once, and destroying the hunters later in the same load adds
		// no win ad. Only after level 1 is reloaded does the win panel show its own.
		Do("load 1", "move enemy 2 0 0", "frame 3");
		DestroyHunters();
		Assert.Equal(1, Logged("Ad: interstitial shown, id 2"));
		Assert.Equal(0, Logged("Ad: interstitial shown, id 3"));
		Do("load 1");
		DestroyHunters();
		Assert.Equal(1, Logged("Ad: interstitial shown, id 3"));
	}
}
