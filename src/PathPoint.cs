public class PathPoint {
	
	public float G;//distance to the start
	public float H;//distance to the end
	
	public ItemListPosition listPos;
	
	/// <summary>
	/// listPos stays null until the caller sets it.
	/// </summary>
	public static PathPoint Create(float g,float h){
		PathPoint point = new PathPoint();
		point.G = g;
		point.H = h;
		return point;
	}
}
