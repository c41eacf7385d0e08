/*
 * Holds one row of ItemDate entries, sized by GameSetting.bubbleHorQuantity.
 */
using UnityEngine;

[System.Serializable]
public class HorizontalItemDate {
	
	public ItemDate[] HorizontalItems = new ItemDate[GameSetting.bubbleHorQuantity];
	
}
