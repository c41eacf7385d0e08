/// <summary>
/// Sizes in the 720x1280 UI layout, whose field top BubbleMove sets at 640.
/// </summary>
public static class GameSetting {
	public static int bubbleHorQuantity = 10;
	public static float bubbleVorSpace = 62f;
	public static float bubbleEndPos = -400f;
	public static float overspillHideHeight = 300f;
	public static float risePropsDis = 200f;
	
	public static GameMode gameMode;
}
