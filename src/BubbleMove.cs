/*
 * Lowers the bubble grid over time. Each frame, the target toPos moves down, and the transform
 * eases toward it. Descent slows as the grid nears the end line set by row count and bubbleEndPos,
 * and stops at that line. Once the target has stayed at or below the line for over 10 seconds, the
 * game ends. Static methods act on the one instance stored in Awake to push the grid up, shift it
 * by a row, or send it down fast.
 */
using UnityEngine;

public class BubbleMove : MonoBehaviour {
	
	Transform myTransform;
	
	float moveSpeed = 180f;
	
	Vector3 toPos;
	
	static BubbleMove inter;
	
	void Awake(){
		inter = this;
		myTransform =  transform;
		
	}
	
	void Start () {
		myTransform.localPosition = topPostion;
		toPos = myTransform.localPosition;
		
	}
	
	void Update () {
		if(GameManger.gameOver||GameManger.gamePuash)return;
		if(BubbleFire.fireingFlame)return;
		Move();
		
	}
	
	float time;
	
	void Move(){
		float endDis = endDistance;
		if(endDis>0){
			
			float maxEndDis = Mathf.Abs(GameSetting.bubbleEndPos-170f);
			if(endDis>maxEndDis){
				toPos -= myTransform.up*moveSpeed*Time.deltaTime;
			}
			else{
				// The slowdown scales with the remaining distance, floored at 0.2; at the floor,
				// speed is 180*0.2*0.2 = 7.2 units per second.
				float rate = endDis/maxEndDis;
				if(rate<0.2f)rate = 0.2f;
				if(toPos.y>GameManger.curRowTotal*GameSetting.bubbleVorSpace+GameSetting.bubbleEndPos){
					toPos -= myTransform.up*moveSpeed*Time.deltaTime*rate*0.2f;
				}
			}
			
		}
		
		// time is refreshed while the target is above the line, so it measures how long the target
		// has sat at or below it.
		if(toPos.y>GameManger.curRowTotal*GameSetting.bubbleVorSpace+GameSetting.bubbleEndPos){
			time = Time.time;
		}
		else if(Time.time-time>10f){
			GameManger.GameOver();
		}
		// Exponential easing: each frame covers 2*deltaTime of the remaining gap.
		myTransform.localPosition = myTransform.localPosition + (toPos-myTransform.localPosition)*Time.deltaTime*2;
		
	}
	
	public static void HitUp(){
		// Push is 20% of the distance above the line, clamped to 20–40: 150 gives 30, 300 gives
		// 40, 50 gives 20.
		float pushDistance = endDistance*0.2f;
		if(pushDistance>40f)pushDistance = 40f;
		if(pushDistance<20f){
			pushDistance = 20f;
		}
		inter.toPos = inter.transform.localPosition+inter.transform.up*pushDistance;
	}
	
	public static void MoveTopOneCell(){
		// Keeps the pending offset to the target while the grid jumps up one row.
		Vector3 nowToPos = inter.toPos-inter.myTransform.localPosition;
		
		inter.myTransform.localPosition += new Vector3(0,GameSetting.bubbleVorSpace,0);
		
		inter.toPos = inter.myTransform.localPosition+nowToPos;
	}
	
	public static float endDistance{
		get{
			// Height above the end line; it goes negative once the grid passes the line, which
			// overspill reports.
			return inter.myTransform.localPosition.y-GameManger.curRowTotal*GameSetting.bubbleVorSpace-GameSetting.bubbleEndPos;
		}
	}
	
	public static Vector3 topPostion{
		get{
			return new Vector3(0,640f-2f*GameSetting.bubbleVorSpace,0);
		}
	}
	
	public static bool overspill{
		get{
			if(endDistance<0){
				return true;
			}
			return false;
		}
	}
	
	public static void AcceleratedDecline(){
		ObjectPool.AddParticle("Arrow_Donw",new Vector3(0,GameSetting.overspillHideHeight,0));
		// Targets 1 unit above the line, so normal descent stops there.
		inter.toPos = new Vector3(inter.myTransform.localPosition.x,GameManger.curRowTotal*GameSetting.bubbleVorSpace+GameSetting.bubbleEndPos+1,inter.myTransform.localPosition.z);
	}
	
	public static void Rise(){
		ObjectPool.AddParticle("Arrow_Up",new Vector3(0,-GameSetting.overspillHideHeight,0));
		inter.toPos = inter.transform.localPosition+inter.transform.up*GameSetting.risePropsDis;
	}
}
