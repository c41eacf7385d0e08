/// <summary>
/// A cell of the bubble grid: x is the column, y the row.
/// </summary>
public class ItemListPosition {
	
	public int x;
	public int y;
	
	public ItemListPosition(int x,int y){
		this.x = x;
		this.y = y;
	}
	
	public bool Same(ItemListPosition other){
		return x==other.x&&y==other.y;
	}
}
