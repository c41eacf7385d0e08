/// <summary>
/// A level's item rows and textures, serializable, defaulting to no rows and blank textures.
/// </summary>
[System.Serializable]
public class LevelContainer {
	
	public HorizontalItemDate[] horizontalItemDates = new HorizontalItemDate[0];
	
	public TextureContainer textureContainer = new TextureContainer();
	
}
