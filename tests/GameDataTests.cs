/*
 * Checks GameDataManager in a game built the way the example builds it: the sliding message, the
 * puzzle bonus, the kill and death counters, and the level times.
 */
using UnityEngine;
using Xunit;

public class GameDataTests
{
	[Fact]
	public void MessageSlidesInWaitsSlidesOutAndClears()
	{
		GameObject core = Scenes.Core();
		// This is twice the stub's starting 1024x768, so the expected offsets are the set (100,
		// 300) doubled: y 600 and a resting x of 200.
		Screen.SetResolution(2048, 1536, false);
		Scenes.Frame(0f);
		GUIMessages messages = core.GetComponentInChildren<GUIMessages>();
		messages.setStartState("hola");
		// The first zero-length frame keeps x at 200 and the second moves it out to 1400; it then
		// comes in 600 per 0.5 s, stays at 200 for 3 s and leaves the same way.
		float[] steps = { 0f, 0f, 0.5f, 0.5f, 0.5f, 1.5f, 1f, 0.5f, 0.5f };
		float[] xs = { 200f, 1400f, 800f, 200f, 200f, 200f, 200f, 800f, 1400f };
		for(int i = 0; i < steps.Length; i++)
		{
			Scenes.Frame(steps[i]);
			Assert.Equal(xs[i] + " 600", messages.Message.pixelOffset.x + " " + messages.Message.pixelOffset.y);
		}
		Assert.Equal(GUIMessages.MessageStates.OUT, messages.state);
		Scenes.Frame(0.5f);
		Assert.Equal("", messages.Message.text);
		Scenes.Frame(0f);
		Assert.Equal(GUIMessages.MessageStates.UNSET, messages.state);
	}
	
	[Fact]
	public void PuzzlePiecesCountDownToTheBonusAndReset()
	{
		GameObject core = Play.Menu();
		GameDataManager gamedata = CoreManager.Gamedata;
		GUIText message = core.GetComponentInChildren<GUIText>();
		// The first piece leaves 4, so the fifth piece unlocks the bonus; after the reset, one
		// piece shows 4 again.
		gamedata.addPuzzle();
		Assert.Equal("4 pieces left", message.text);
		for(int i = 0; i < 4; i++)
		{
			Assert.False(gamedata.BonusUnlocked);
			gamedata.addPuzzle();
		}
		Assert.Equal("Bonus unlocked!!", message.text);
		Assert.True(gamedata.BonusUnlocked);
		gamedata.resetPuzzle();
		gamedata.addPuzzle();
		Assert.Equal("4 pieces left", message.text);
	}
	
	[Fact]
	public void KillAndDeathCountersCountUpAndReset()
	{
		Play.Menu();
		GameDataManager gamedata = CoreManager.Gamedata;
		gamedata.addEnemyKill();
		gamedata.addEnemyKill();
		gamedata.addShamanDeath();
		Assert.Equal(2, gamedata.getEnemyKillCount());
		Assert.Equal(1, gamedata.getShamanDeathCount());
		gamedata.resetEnemyKill();
		gamedata.resetShamanDeathCount();
		Assert.Equal(0, gamedata.getEnemyKillCount() + gamedata.getShamanDeathCount());
	}
	
	[Fact]
	public void LevelTimesAreTheDifficultysLimitLessThePlayTime()
	{
		Play.Level(0);
		GameDataManager gamedata = CoreManager.Gamedata;
		Scenes.Frame(400f);
		gamedata.SaveTemple01Time();
		Scenes.Frame(135f);
		gamedata.SaveCuspideTime();
		Assert.Equal(1100f, gamedata.getTemple01Time());
		Assert.Equal("18:20", gamedata.getStrTemple01Time());
		Assert.Equal("6:5", gamedata.getStrCuspideTime());
		// The difficulty is set after the saves and the results still change, so the getters apply
		// it when read: 18:20 is 1100 s and hardcore's 13:20 is 800 s; 6:5 shows that seconds are
		// not zero-padded.
		gamedata.difficulty = "hardcore";
		Assert.Equal("13:20", gamedata.getStrTemple01Time());
		Assert.Equal(65f, gamedata.getCuspideTime());
		Assert.Equal("1:5", gamedata.getStrCuspideTime());
	}
}
