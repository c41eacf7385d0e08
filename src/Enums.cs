/// <summary>
/// The game's enumerations; three declare no members, and the order of BubbleColor and PropsType
/// indexes the texture arrays read by GetItemTexture.
/// </summary>
public enum GameMode{DefulMode,UnlimitedMode}

public enum ItemType{bubble,props}

public enum BubbleType{}

public enum BubbleColor{red,yellow,blue,green,purple}

public enum TreasureType{}

public enum ObstacleType{}

public enum PropsType{steelBall,flame}
