/*
 * Describes an item by its type, variant enums, two bubble colours and a texture, with static
 * factories for blank and copied instances.
 */
using UnityEngine;

[System.Serializable]
public class ItemDate{
	
	public ItemType itemType;
	
	public BubbleType bubbleType;
	
	public BubbleColor bubbleColor;
	public BubbleColor bubbleColor02;
	
	public TreasureType treasureType;
	
	public ObstacleType obstacleType;
	
	public PropsType propsType;
	
	public Texture2D itemTexture;
	
	/// <summary>
	/// Starts true, so a fresh instance stays marked null until code sets it.
	/// </summary>
	public bool isNull = true;
	
	
	
	
	
	public static ItemDate GetNewDate(){
		ItemDate newDate = new ItemDate();
		
		return newDate;
	}
	
	/// <summary>
	/// Field-by-field copy of every field; the texture reference is shared rather than duplicated.
	/// </summary>
	public static ItemDate GetNewDate(ItemDate copyDate){
		ItemDate newDate = new ItemDate();
		
		newDate.isNull = copyDate.isNull;
		newDate.itemType = copyDate.itemType;
		newDate.bubbleType = copyDate.bubbleType;
		newDate.bubbleColor = copyDate.bubbleColor;
		newDate.bubbleColor02 = copyDate.bubbleColor02;
		newDate.treasureType = copyDate.treasureType;
		newDate.obstacleType = copyDate.obstacleType;
		newDate.propsType = copyDate.propsType;
		
		newDate.itemTexture = copyDate.itemTexture;
		
		return newDate;
	}
}
