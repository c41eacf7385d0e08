using UnityEngine;

public static class ObjectPool {
	
	// Puts a new item in play with its own copy of the date.
	public static Item AddItem(ItemDate date){
		Item item = new GameObject("Item").AddComponent<Item>();
		item.date = ItemDate.GetNewDate(date);
		return item;
	}
	
	public static void AddParticle(string name,Vector3 localPosition){
		GameObject particle = new GameObject(name);
		particle.transform.localPosition = localPosition;
	}
}
