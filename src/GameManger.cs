using UnityEngine;

public class GameManger : MonoBehaviour {
	
	public static bool gameOver;
	public static bool gamePuash;
	
	public static int curRowTotal;
	public static int curLevelNumber;
	public static LevelContainer curLevelContainer;
	
	public LevelContainer[] levelContainers;
	
	void Awake(){
		gameOver = false;
		gamePuash = false;
		curLevelContainer = levelContainers[curLevelNumber];
		curRowTotal = curLevelContainer.horizontalItemDates.Length;
	}
	
	public static void Load(){
		PlayerDate.Load();
	}
	
	public static void GameOver(){
		gameOver = true;
	}
	
	// The six cells around a cell; odd rows sit half a bubble to the right.
	public static ItemListPosition[] GetAroundAllItemListPos(ItemListPosition pos){
		int left = pos.x-1+pos.y%2;
		return new ItemListPosition[]{
			new ItemListPosition(pos.x-1,pos.y),
			new ItemListPosition(pos.x+1,pos.y),
			new ItemListPosition(left,pos.y-1),
			new ItemListPosition(left+1,pos.y-1),
			new ItemListPosition(left,pos.y+1),
			new ItemListPosition(left+1,pos.y+1)
		};
	}
	
	// The distance between two cells' centres in bubble widths; rows are sqrt(3)/2 apart.
	public static float BubbleRadiusDistance(ItemListPosition a,ItemListPosition b){
		float x = a.x+a.y%2*0.5f-b.x-b.y%2*0.5f;
		float y = (a.y-b.y)*Mathf.Sqrt(3f)/2f;
		return Mathf.Sqrt(x*x+y*y);
	}
}
