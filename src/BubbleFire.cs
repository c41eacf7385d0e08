/*
 * Aims the gun and fires bubbles. While the input area is pressed, the gun turns toward the touch
 * each frame. On release, the current bubble is spawned from the object pool along the
 * gun-to-touch direction, and the queued next bubble moves up to become current. The static
 * fireing flag blocks new shots for one second. Static current and next fields let other code swap
 * them or put in a steel ball. Helper methods build PathPoint lists over neighbouring grid
 * positions, each scored by distance to a start and an end.
 */
using UnityEngine;
using System.Collections.Generic;

public class BubbleFire : MonoBehaviour {
	
	public UIEventListener inputRect;
	
	public Camera gameCamera;
	
	public Transform gun;
	
	bool onPress;
	
	/// <summary>
	/// Static and shared: the current bubble is fired on release, and the next one is queued behind
	/// it.
	/// </summary>
	public static ItemDate curItemDate;
	public static ItemDate nextItemDate;
	
	public static bool fireing = false;
	public static bool fireingFlame = false;
	
	public static bool isFireProps = false;
	
	static float fireTimeNote;
	
	public UISprite arrow;
	
	int sameNumber;
	
	
	Vector3 touchPosition;
	
	public static List<ItemListPosition> flameMovePos = new List<ItemListPosition>();
	
	void Start () {
		fireing = false;
		fireingFlame = false;
		UISprite rectAnchor = inputRect.GetComponent<UISprite>();
		// The area's height comes from the item camera's orthographic size scaled by 1280, less
		// 325.
		rectAnchor.SetDimensions(745,Mathf.RoundToInt(1280*ItemCamera.camera.orthographicSize-225-100));
		inputRect.onPress += inputRect_OnPress;

		// Filling next first lets GetRandomBubble shift it into current and queue a fresh one.
		nextItemDate = BobbleTools.GetFireBubbleDate();
		
		GetRandomBubble();
		
	}
	
	void Update () {
		if(GameManger.gameOver)return;
		
		PlayerInput();
		
		if(fireing){
			// Clears the cooldown that FireBubblo checks, one second after the last shot.
			if(Time.time-fireTimeNote>1f){
				fireing = false;
			}
		}
		
	}
	
	void PlayerInput(){
		if(onPress&&UICamera.hoveredObject==inputRect.gameObject){
			
			// The depth of 100 is the distance from the camera; z is then flattened to 0 to match
			// the gun's plane.
			touchPosition = gameCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100f));
			touchPosition = new Vector3(touchPosition.x,touchPosition.y,0);
			
			Vector3 relative = gun.InverseTransformPoint(touchPosition);
			// Signed angle from the gun's local up axis to the touch: a touch at local (1,1) gives
			// atan2(-1,1) = -45°, turning the gun 45° clockwise.
			float angle = Mathf.Atan2(-relative.x, relative.y) * Mathf.Rad2Deg;
			gun.Rotate(0f,0f,angle);
		}
	}
	
	void GetRandomBubble(){
		curItemDate = nextItemDate;
		nextItemDate = BobbleTools.GetFireBubbleDate();
	}
	
	void FireBubblo(){
		
		// Shots are ignored during the cooldown or while fireingFlame is set.
		if(fireing||fireingFlame){
			return;
		}
		// Clearing this lets SwitchingBubble work again once a substituted steel ball has been
		// fired.
		isFireProps = false;
		if(curItemDate.itemType == ItemType.props&&curItemDate.propsType == PropsType.steelBall){
			AudionManger.inter.Play("TieQiu");
		}
		
		Item item = ObjectPool.AddItem(curItemDate);
		
		item.SetFireBubble(gun.position,(touchPosition-gun.position).normalized);
		
		GetRandomBubble();
		
		fireTimeNote = Time.time;
		
		fireing = true;
	}
	void FireFlameBubble(){
		FireBubblo();
	}
	/// <summary>
	/// Returns null on an empty list; because the comparison is &lt;=, the last of any tied
	/// lowest-G points wins.
	/// </summary>
	PathPoint GetMinPoint(List<PathPoint> points){
		
		if(points.Count==0){
			return null;
		}
		PathPoint result = points[0];
		foreach(PathPoint point in points){
			if(point.G<=result.G){
				result = point;
			}
		}
		return result;
	}
	
	bool Exists(List<PathPoint> points,PathPoint pos){
		foreach(PathPoint point in points){
			if(point.listPos.Same(pos.listPos)){
				return true;
			}
		}
		return false;
	}
	
	PathPoint GetEnd(List<PathPoint> points,ItemListPosition endPos){
		foreach(PathPoint point in points){
			if(point.listPos.Same(endPos)){
				return point;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Keeps only neighbours of the point that appear in listPoss, each created from its distance
	/// to startPos and to endPos.
	/// </summary>
	List<PathPoint> GetAroundPosInList(PathPoint point,List<ItemListPosition> listPoss,ItemListPosition startPos,ItemListPosition endPos){
		List<PathPoint> resultPoints = new List<PathPoint>();
		
		ItemListPosition[] aroundPoss = GameManger.GetAroundAllItemListPos(point.listPos);
		
		for(int i=0;i<aroundPoss.Length;i++){
			if(BobbleTools.ListContainsListPos(listPoss,aroundPoss[i])){
				PathPoint pathPoint = PathPoint.Create(GameManger.BubbleRadiusDistance(aroundPoss[i],startPos),GameManger.BubbleRadiusDistance(aroundPoss[i],endPos));	
				pathPoint.listPos = aroundPoss[i];
				resultPoints.Add(pathPoint);
			}
		}
		
		return resultPoints;
	}
	
	/// <summary>
	/// Pressing only starts aiming; the shot happens on release, using the last aimed touch
	/// position.
	/// </summary>
	void inputRect_OnPress (GameObject go, bool press){
		if(GameManger.gameOver||GameManger.gamePuash)return;
		
		onPress = press;
		if(!onPress){
			
			if(curItemDate.itemType == ItemType.props&&curItemDate.propsType==PropsType.flame){
				FireFlameBubble();
			}
			else{
				FireBubblo();
			}
		}
	}
	
	
	/// <summary>
	/// Swaps current and next, but does nothing while a steel ball has been put in.
	/// </summary>
	public static void SwitchingBubble(){
		if(isFireProps){
			return;
		}
		ItemDate temp = curItemDate;
		curItemDate = nextItemDate;
		nextItemDate = temp;	
	}
	/// <summary>
	/// Puts a new steel ball in as current and pushes the old current to next, dropping the old
	/// next. Refused if current is already a steel ball or a shot is cooling down.
	/// </summary>
	public static void SwitchingFlameBubble(){
		if((curItemDate.itemType == ItemType.props&&curItemDate.propsType==PropsType.steelBall)||fireing){
			return;
		}
		ItemDate steelBall = new ItemDate();
		steelBall.itemType = ItemType.props;
		steelBall.propsType = PropsType.steelBall;
		steelBall.itemTexture = BobbleTools.GetItemTexture(steelBall,GameManger.curLevelContainer.textureContainer);
		nextItemDate = curItemDate;
		curItemDate = steelBall;
		isFireProps = true;
	}
	
}
