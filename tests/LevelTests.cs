/*
 * Checks how a level scene sets itself up after the start-up scene has run: which characters enter
 * battle, where the item bar is placed, the timed intro that keeps input locked, and the exit
 * slide. xUnit builds a new instance for every test, so the constructor runs the start-up scene
 * before each one. Each test then loads a level and advances simulated time with Frames.Run,
 * asserting state just before and just after each timed step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Levels of a player's first start, as the start-up scene leaves the game.
/// </summary>
public class LevelTests : GameTest
{
	public LevelTests()
	{
		Scenes.StartUp();
	}

	/// <summary>
	/// Single throws when no frame object, or more than one, carries a gameItemUI, so a level that
	/// builds a second bar also fails these tests.
	/// </summary>
	private static gameItemUI ItemBar()
	{
		return Frames.objects.Single(o => o.GetComponent<gameItemUI>() != null).GetComponent<gameItemUI>();
	}

	[Fact]
	public void LevelOneForcesTheStarterArmyAndPutsTheItemBarUnderTheAnchor()
	{
		Global.ChoosenArmy.Add("Archers");
		LevelScript level = Scenes.Level();
		// Archers was added to the chosen army, yet level one still puts only the three starter
		// types in battle, with Coins always last.
		Assert.Equal(new[] { Chacter.Peasants, Chacter.Swordsmen, Chacter.Pikemen, Chacter.Coins }, BattleManager.InbattleChacter);
		Transform bar = LevelTests.ItemBar().transform;
		Assert.Same(level.tk2danchor.transform, bar.parent);
		Assert.Equal(-6f + 7.732653f, bar.position.x);
	}

	[Fact]
	public void LaterLevelsKeepTheChosenArmyAndShowTheStartBanner()
	{
		Global.LevelNow = 2;
		Global.ChoosenArmy.Clear();
		Global.ChoosenArmy.Add("Archers");
		Scenes.Level();
		// One frame lets the level's start-up steps run before the banner is looked for.
		Frames.Run(1f / 60f);
		Assert.Equal(new[] { Chacter.Archers, Chacter.Coins }, BattleManager.InbattleChacter);
		Assert.Contains(Frames.objects, o => o.name == "startshanzuozi");
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LevelStartsLockedAndUnlocksAfterTheIntro(bool music)
	{
		Global.MusicEff = music;
		LevelScript level = Scenes.Level();
		Frames.Run(1f / 60f);
		// Within the first frame both cameras are off and moves are blocked, before any part of
		// the intro has finished.
		Assert.False(level.gameCamera.enabled || level.tkcamera.enabled);
		Assert.True(level.gameManager.isGameOver && !JMFUtils.gm.canMove);
		Assert.NotNull(level.winning.movesText);
		Assert.Same(LevelTests.ItemBar().movesTxtObject, level.winning.movesText);
		Assert.Equal((int)AttackValues.getData(Chacter.Coins, 0).x, Global.Coinsper);
		Assert.DoesNotContain(Frames.objects, o => o.name == "startshanzuozi");
		Frames.Run(0.15f);
		Assert.True(level.gameCamera.enabled && level.tkcamera.enabled);
		Assert.Equal(music, JMFUtils.gm.audioScript.player.isPlaying);
		// At about 0.17 s the cameras are on again; at about 4.27 s moves are still blocked, and
		// by about 4.47 s they are allowed, so the unlock falls between those two points.
		Frames.Run(4.1f);
		Assert.False(JMFUtils.gm.canMove);
		Assert.Equal(music ? 0.5f : 0f, JMFUtils.gm.audioScript.player.volume);
		Frames.Run(0.2f);
		Assert.True(JMFUtils.gm.canMove && !level.gameManager.isGameOver);
	}

	[Fact]
	public void ExitSlidesTheManagerAwayThenRemovesTheLevel()
	{
		LevelScript level = Scenes.Level();
		// Five seconds puts the level past its intro before exit starts.
		Frames.Run(5f);
		level.doexit();
		Frames.Run(0.3f);
		Assert.True(JMFUtils.gm.transform.localPosition.x < 0f);
		Assert.True(level.gameCamera.enabled);
		Frames.Run(0.35f);
		// At 0.65 s after doexit the slide has ended at x 40 and the camera is off, but the level
		// object goes only after a further 0.2 s.
		Assert.Equal(40f, JMFUtils.gm.transform.localPosition.x);
		Assert.False(level.gameCamera.enabled);
		Assert.True(level != null);
		Frames.Run(0.2f);
		// Unity's overloaded equality makes a destroyed object compare equal to null even though
		// the reference is still held.
		Assert.True(level == null);
	}
}
