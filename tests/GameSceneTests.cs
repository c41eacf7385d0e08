/*
 * Checks the game scene through the Scenes host. Each test's constructor loads "Game", which
 * leaves only kept objects, builds a fresh scene and runs one frame so Start runs. Results are
 * read from statics, from Engine.objects and, by reflection, from BubbleMove's private fields.
 * Static game state is shared by all tests in a run.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameSceneTests {
	BubbleFire fire;

	public GameSceneTests(){
		Application.LoadLevel("Game");
		fire = Scenes.GameScene();
		Engine.Frame(0.02f);
	}

	/// <summary>
	/// With the scene's five rows this is 5 × 62 − 400 = −90.
	/// </summary>
	static float Line => GameManger.curRowTotal * GameSetting.bubbleVorSpace + GameSetting.bubbleEndPos;

	static float FieldY => BubbleMove.endDistance + Line;

	/// <summary>
	/// Both private fields are found by name with one flag set; a renamed field makes GetField
	/// return null and the test throw.
	/// </summary>
	static float TargetY(){
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		object field = typeof(BubbleMove).GetField("inter", flags).GetValue(null);
		return ((Vector3)typeof(BubbleMove).GetField("toPos", flags).GetValue(field)).y;
	}

	static int Shots => Engine.objects.Count(go => go.GetComponent<Item>() != null);

	[Fact]
	public void CameraKeepsTheViewEightUnitsWide(){
		// By ScreenToWorldPoint's formula, half the width is 7.11 × 720 / 1280 = 4.0 units.
		Assert.Equal(7.11f, fire.gameCamera.orthographicSize, 2);
		Assert.Equal(6.51f, fire.gameCamera.transform.position.y, 2);
	}

	[Fact]
	public void StartSizesTheInputAreaAndDrawsTwoBubbles(){
		UISprite area = fire.inputRect.GetComponent<UISprite>();
		Assert.Equal((745, 2235), (area.width, area.height));
		Assert.False(BubbleFire.curItemDate.isNull || BubbleFire.nextItemDate.isNull);
	}

	[Fact]
	public void HoldingAimsTheGunAndReleaseFiresACopyOfTheCurrentBubble(){
		ItemDate current = BubbleFire.curItemDate, next = BubbleFire.nextItemDate;
		Scenes.Hold(fire, new Vector3(500f, 900f, 0f));
		Vector3 touch = fire.gameCamera.ScreenToWorldPoint(new Vector3(500f, 900f, 0f));
		Vector3 toward = (new Vector3(touch.x, touch.y, 0f) - fire.gun.position).normalized;
		Assert.Equal(toward.x, fire.gun.up.x, 4);
		Assert.Equal(toward.y, fire.gun.up.y, 4);
		Scenes.Release(fire);
		Item item = Scenes.LastItem();
		Assert.NotSame(current, item.date);
		Assert.Equal(current.bubbleColor, item.date.bubbleColor);
		Assert.Equal(fire.gun.position, item.transform.position);
		Assert.Same(next, BubbleFire.curItemDate);
		Engine.Frame(0.1f);
		// One 0.1 s frame moves the item moveSpeed × 0.1 along the aim, which is 2 units at the
		// default speed.
		Assert.Equal(fire.gun.position.y + toward.y * item.moveSpeed * 0.1f, item.transform.position.y, 4);
	}

	[Fact]
	public void ShotsAreLockedForOneSecondAndAfterGameOver(){
		Scenes.Release(fire);
		// The second release at once must add no shot; after 1.1 s one more is added, and after
		// GameOver none.
		Scenes.Release(fire);
		Assert.Equal(1, Shots);
		Scenes.Run(1.1f);
		Scenes.Release(fire);
		Assert.Equal(2, Shots);
		Scenes.Run(1.1f);
		GameManger.GameOver();
		Scenes.Release(fire);
		Assert.Equal(2, Shots);
	}

	[Fact]
	public void SwitchSwapsUnlessASteelBallIsLoadedAndPropsFire(){
		ItemDate current = BubbleFire.curItemDate, next = BubbleFire.nextItemDate;
		BubbleFire.SwitchingBubble();
		Assert.Equal((next, current), (BubbleFire.curItemDate, BubbleFire.nextItemDate));
		BubbleFire.SwitchingFlameBubble();
		// Once the current item is a steel ball, switching must leave both it and next in place.
		BubbleFire.SwitchingBubble();
		Assert.Same(next, BubbleFire.nextItemDate);
		Assert.Equal((ItemType.props, PropsType.steelBall), (BubbleFire.curItemDate.itemType, BubbleFire.curItemDate.propsType));
		Assert.Same(GameManger.curLevelContainer.textureContainer.propsTextures[0], BubbleFire.curItemDate.itemTexture);
		Scenes.Release(fire);
		Assert.Equal("TieQiu", AudionManger.inter.soundSource.clip.name);
		Assert.Equal(PropsType.steelBall, Scenes.LastItem().date.propsType);
		Scenes.Run(1.1f);
		BubbleFire.curItemDate = new ItemDate();
		BubbleFire.curItemDate.itemType = ItemType.props;
		BubbleFire.curItemDate.propsType = PropsType.flame;
		Scenes.Release(fire);
		Assert.Equal(PropsType.flame, Scenes.LastItem().date.propsType);
	}

	[Fact]
	public void FieldDescendsFromTheTopAndSlowsNearTheLine(){
		float y = FieldY;
		// Drops are measured over 2 s windows 14 s apart; the field must slow to under a quarter
		// of the first drop, then slower still.
		Assert.InRange(BubbleMove.topPostion.y - y, 0f, 1f);
		float[] drops = new float[3];
		for(int i = 0; i < 3; i++){
			y = FieldY;
			Scenes.Run(2f);
			drops[i] = y - FieldY;
			Scenes.Run(12f);
		}
		Assert.True(drops[1] < drops[0] / 4 && drops[2] < drops[1]);
	}

	[Fact]
	public void TenSecondsWithTheTargetAtTheLineEndTheGame(){
		Assert.False(BubbleMove.overspill);
		while(TargetY() > Line) Engine.Frame(0.02f);
		// 9.9 s after the target reaches the line, overspill is set but the game goes on; 0.2 s
		// later it ends.
		Scenes.Run(9.9f);
		Assert.True(BubbleMove.overspill);
		Assert.False(GameManger.gameOver);
		Scenes.Run(0.2f);
		Assert.True(GameManger.gameOver);
	}

	[Fact]
	public void OtherCodeMovesTheFieldWithItsEffects(){
		float y = FieldY;
		BubbleMove.HitUp();
		// Targets are checked against the field's starting y: 40 above after HitUp, then 200 after
		// Rise, not 240; a one-cell move then shifts field and target by 62.
		Assert.Equal(y + 40f, TargetY(), 3);
		BubbleMove.Rise();
		Assert.Equal(y + 200f, TargetY(), 3);
		BubbleMove.MoveTopOneCell();
		Assert.Equal((y + 62f, y + 262f), (FieldY, TargetY()));
		BubbleMove.AcceleratedDecline();
		Assert.Equal(Line + 1f, TargetY(), 3);
		Assert.Equal(2, Engine.objects.Count(go => go.name == "Arrow_Up" || go.name == "Arrow_Donw"));
		Scenes.Run(10f);
		y = FieldY;
		BubbleMove.HitUp();
		Assert.Equal(y + 20f, TargetY(), 3);
	}
}
