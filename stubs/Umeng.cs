// Stand-in for the Umeng analytics SDK: it sends nothing and keeps the last key, channel and level
// it was told, so that a run can show them.
namespace Umeng {
	public static class Analytics {
		public static string appKey, channelId;
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId){
			Analytics.appKey = appKey;
			Analytics.channelId = channelId;
		}
		public static void SetLogEnabled(bool value){}
	}

	public static class GA {
		public static string level;
		public static void StartLevel(string level){ GA.level = level; }
	}
}
