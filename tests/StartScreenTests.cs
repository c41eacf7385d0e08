/*
 * Checks the start screen: each test loads "Start", which leaves only kept objects such as the
 * audio one, builds a fresh StartUI, and runs frames, the first of which calls its Start. The
 * assembly attribute turns off parallel runs for all tests of the assembly, since they share
 * static state, Engine.objects and the saved-prefs file.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartScreenTests {
	StartUI start;

	public StartScreenTests(){
		Application.LoadLevel("Start");
		start = Scenes.StartScene();
	}

	[Fact]
	public void OpeningLoadsProgressStartsAnalyticsAndPlaysTheMusicLoop(){
		PlayerDate.playerGold = 12;
		PlayerDate.Save();
		// Zeroed after saving, so 12 comes back only from a load during the frame.
		PlayerDate.playerGold = 0;
		Umeng.GA.level = null;
		Engine.Frame(0.02f);
		Assert.Equal(12, PlayerDate.playerGold);
		Assert.Equal("Start", Umeng.GA.level);
		AudioSource music = AudionManger.inter.musicSource;
		Assert.Equal("Happy Rainbow Islands - Short Loop 2", music.clip.name);
		Assert.True(music.loop && music.isPlaying && !music.mute);
		Assert.Equal(("MusicButton_On", "SoundButton_On"), (Scenes.Sprite(start.musicButton), Scenes.Sprite(start.soundButton)));
	}

	[Fact]
	public void ButtonsLoadTheirScenesAndSetTheMode(){
		Engine.Frame(0.02f);
		Scenes.Click(start.startButton);
		Assert.Equal(("Level", GameMode.DefulMode), (Application.loadedLevelName, GameSetting.gameMode));
		GameManger.curLevelNumber = 3;
		Scenes.Click(start.unlimiteGameButon);
		Assert.Equal(("Game", GameMode.UnlimitedMode, 0), (Application.loadedLevelName, GameSetting.gameMode, GameManger.curLevelNumber));
		Scenes.Click(start.storeButton);
		Assert.Equal("Store", Application.loadedLevelName);
	}

	[Fact]
	public void MusicAndSoundButtonsFlipTheirSpritesAndSilenceWhatPlays(){
		Engine.Frame(0.02f);
		// Starts an effect so that both sources hold something when muted.
		AudionManger.inter.Play("TieQiu");
		foreach(string state in new[]{ "Off", "On" }){
			Scenes.Click(start.musicButton);
			Scenes.Click(start.soundButton);
			Engine.Frame(0.02f);
			Assert.Equal(("MusicButton_" + state, "SoundButton_" + state), (Scenes.Sprite(start.musicButton), Scenes.Sprite(start.soundButton)));
			Assert.Equal((state == "Off", state == "Off"), (AudionManger.inter.musicSource.mute, AudionManger.inter.soundSource.mute));
		}
	}

	[Fact]
	public void EscapeQuitsTheApp(){
		Application.quitRequested = false;
		Engine.Frame(0.02f);
		Assert.False(Application.quitRequested);
		// Lasts one frame only, since Engine.Frame clears it after the Updates.
		Input.keyDown = KeyCode.Escape;
		Engine.Frame(0.02f);
		Assert.True(Application.quitRequested);
	}
}
