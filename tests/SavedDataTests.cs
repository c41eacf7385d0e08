/*
 * Checks saved data and analytics start-up; PlayerPrefs here is a file in the working folder, so
 * saved values outlast each test.
 */
using UnityEngine;
using Xunit;

public class SavedDataTests {

	[Fact]
	public void SaveKeepsProgressAndOnlySaveUnlimitedScoreKeepsTheBestScore(){
		PlayerDate.unlimitedModeBestScore = 7;
		PlayerDate.SaveUnlimitedScore();
		PlayerDate.playerGold = 5;
		PlayerDate.playerRiseNumber = 2;
		PlayerDate.playerFlameNumber = 3;
		PlayerDate.unlimitedModeBestScore = 9;
		PlayerDate.Save();
		// The best score is left at 9 in memory, so the 7 that Load must give shows that Save did
		// not write it and SaveUnlimitedScore did.
		PlayerDate.playerGold = PlayerDate.playerRiseNumber = PlayerDate.playerFlameNumber = 0;
		PlayerDate.Load();
		Assert.Equal((5, 2, 3, 7), (PlayerDate.playerGold, PlayerDate.playerRiseNumber, PlayerDate.playerFlameNumber, PlayerDate.unlimitedModeBestScore));
	}

	[Fact]
	public void AnalyticsReportsAndroidsKeyOnAndroidAndTheIosKeyElsewhere(){
		Application.platform = RuntimePlatform.Android;
		UMengManger.inter.Init();
		Assert.Equal(("YOUR_ANDROID_APP_KEY", "Google Play"), (Umeng.Analytics.appKey, Umeng.Analytics.channelId));
		Application.platform = RuntimePlatform.LinuxPlayer;
		UMengManger.inter.Init();
		Assert.Equal(("YOUR_IOS_APP_KEY", "App Store"), (Umeng.Analytics.appKey, Umeng.Analytics.channelId));
	}
}
