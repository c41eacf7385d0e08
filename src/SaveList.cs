/// <summary>
/// Key names for saving the player's gold, rise and flame counts and endless best score.
/// </summary>
public static class SaveList {
	
	public const string playerGold = "playerGold";
	public const string playerRiseNumber = "playerRiseNumber";
	public const string playerFlameNumber = "playerFlameNumber";
	public const string unlimitedModeBestScore = "unlimitedModeBestScore";
	
}
