/*
 * Drives the start menu: on Start it loads saved game data, starts analytics, wires every button's
 * click handler, starts the looping menu music and syncs the audio button sprites. The mode
 * buttons set the static GameSetting.gameMode and load a scene, the audio buttons flip static
 * AudionManger flags and redraw the sprites, and Escape exits the app.
 */
using UnityEngine;
public class StartUI : MonoBehaviour {
	public UIEventListener startButton;
	public UILabel startButtonLabel;
	public UIEventListener unlimiteGameButon;
	public UILabel unlimiteGameButtonLabe;
	public UIEventListener musicButton;
	public UIEventListener soundButton;
	public UIEventListener storeButton;
	
	void Start () 
	{
		GameManger.Load();
		UMengManger.inter.Init();
		startButton.onClick+= new UIEventListener.VoidDelegate(startButton_OnClick);
		unlimiteGameButon.onClick+= new UIEventListener.VoidDelegate(unlimiteGameButton_OnClick);
		AudionManger.inter.Play("Happy Rainbow Islands - Short Loop 2",true,true);
		musicButton.onClick += new UIEventListener.VoidDelegate(musicButton_OnClick);
		soundButton.onClick += new UIEventListener.VoidDelegate(soundButton_OnClick);
		storeButton.onClick += new UIEventListener.VoidDelegate(storeButton_OnClick);
		// Runs after GameManger.Load so the sprites match the current music and sound flags from
		// the first frame.
		ShowButtonTexture();
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ZyManager.CallAppExit();
		}
	}
	void startButton_OnClick(GameObject go)
	{
		LoadingUI.LoadLevel("Level");
		GameSetting.gameMode = GameMode.DefulMode;
	}
	void unlimiteGameButton_OnClick(GameObject go)
	{
		GameSetting.gameMode = GameMode.UnlimitedMode;
		// Unlimited mode restarts from level 0 before the Game scene loads.
		GameManger.curLevelNumber = 0;
		LoadingUI.LoadLevel("Game");
	}
	void musicButton_OnClick(GameObject go)
	{
		AudionManger.musiceOff = !AudionManger.musiceOff;
		ShowButtonTexture();
	}
	void soundButton_OnClick(GameObject go)
	{
		AudionManger.soundOff	= !AudionManger.soundOff;		
		ShowButtonTexture();

	}
	void storeButton_OnClick(GameObject go)
	{
		LoadingUI.LoadLevel("Store");
	}
	/// <summary>
	/// Swaps the sprite on each button's tweenTarget, so that object must carry a UISprite.
	/// </summary>
	void ShowButtonTexture()
	{
		if (AudionManger.musiceOff) {
			musicButton.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "MusicButton_Off";
				}
		else
		{
			musicButton.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "MusicButton_On";
				}
		
		if (AudionManger.soundOff) {
			soundButton.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "SoundButton_Off";
				}
		else
		{
			soundButton.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "SoundButton_On";
				}
	}
	
}
