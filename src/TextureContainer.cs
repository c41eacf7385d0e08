using UnityEngine;

// A texture for each BubbleColor and each PropsType, blank until the level sets its own.
[System.Serializable]
public class TextureContainer {
	
	public Texture2D[] bubbleTextures = BlankTextures(typeof(BubbleColor));
	
	public Texture2D[] propsTextures = BlankTextures(typeof(PropsType));
	
	static Texture2D[] BlankTextures(System.Type type){
		Texture2D[] textures = new Texture2D[System.Enum.GetValues(type).Length];
		for(int i=0;i<textures.Length;i++){
			textures[i] = new Texture2D();
		}
		return textures;
	}
}
