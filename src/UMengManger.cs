/*
 * Lazily builds one persistent analytics object and starts Umeng with an app key and channel
 * picked by platform.
 */
using UnityEngine;
using Umeng;     

public class UMengManger : MonoBehaviour {
	private static UMengManger _inter;
	private string androidID = "YOUR_ANDROID_APP_KEY";
	private string iosID = "YOUR_IOS_APP_KEY";

	public static UMengManger inter
	{
		get
		{
			if (_inter == null)
			{
				GameObject umeng = new GameObject ();
				umeng.AddComponent<UMengManger>();
				// Keeps the object alive across scene loads, so later accesses reuse it instead of
				// creating another.
				DontDestroyOnLoad(umeng);
				_inter =umeng.GetComponent<UMengManger>();
			}
			return _inter;
		}
	}
	public void Init()
	{
		// Every platform other than Android uses the iOS key and App Store channel.
		string appKey = iosID;
		string channelId = "App Store";
		if (Application.platform == RuntimePlatform.Android)
		{
			//android
			appKey = androidID;
			channelId = "Google Play";
		}
		Umeng.Analytics.StartWithAppKeyAndChannelId( appKey , channelId );
		Umeng.Analytics.SetLogEnabled( false );
		Umeng.GA.StartLevel("Start");
	}
	
	void Update()
	{
			
	}
}
