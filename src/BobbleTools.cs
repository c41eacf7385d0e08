/*
 * Helpers for bubble data: a fire bubble of random colour with its texture from
 * GameManger.curLevelContainer, which must already be set; a grid-position lookup that compares by
 * value through Same; and a texture picked by item type.
 */
using UnityEngine;
using System.Collections.Generic;

public static class BobbleTools {
	
	public static ItemDate GetFireBubbleDate(){
		ItemDate date = new ItemDate();
		date.isNull = false;
		date.itemType = ItemType.bubble;
		// Range's upper bound is exclusive, so the five colours give 0 to 4.
		date.bubbleColor = (BubbleColor)Random.Range(0,System.Enum.GetValues(typeof(BubbleColor)).Length);
		date.itemTexture = GetItemTexture(date,GameManger.curLevelContainer.textureContainer);
		return date;
	}
	
	public static bool ListContainsListPos(List<ItemListPosition> list,ItemListPosition pos){
		foreach(ItemListPosition listPos in list){
			if(listPos.Same(pos)){
				return true;
			}
		}
		return false;
	}
	
	public static Texture2D GetItemTexture(ItemDate date,TextureContainer textureContainer){
		if(date.itemType == ItemType.props){
			return textureContainer.propsTextures[(int)date.propsType];
		}
		return textureContainer.bubbleTextures[(int)date.bubbleColor];
	}
}
