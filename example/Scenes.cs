/*
 * Builds the start and game scenes from bare GameObjects that hold the fields their scripts read,
 * and plays the input layer by invoking UIEventListener delegates directly. Run advances the
 * engine in 0.02 s frames, and Sprite and LastItem read results back for printing and tests.
 */
using UnityEngine;

/// <summary>The engine's part: builds each scene as it would, runs frames and feeds the input.</summary>
public static class Scenes {

	/// <summary>
	/// Adding StartUI wakes it at once, before its button fields are set; they are in place by the
	/// next frame, when its Start runs.
	/// </summary>
	public static StartUI StartScene(){
		StartUI start = new GameObject("StartUI").AddComponent<StartUI>();
		start.startButton = Button("StartButton");
		start.unlimiteGameButon = Button("UnlimiteGameButton");
		start.musicButton = Button("MusicButton");
		start.soundButton = Button("SoundButton");
		start.storeButton = Button("StoreButton");
		return start;
	}

	static UIEventListener Button(string name){
		GameObject button = new GameObject(name), sprite = new GameObject(name + "Sprite");
		sprite.AddComponent<UISprite>();
		button.AddComponent<UIButton>().tweenTarget = sprite;
		return button.AddComponent<UIEventListener>();
	}

	/// <summary>
	/// The manager is inactive while it gets its component, so GameManger.Awake, which indexes
	/// levelContainers[curLevelNumber], runs only at SetActive(true), after the single five-row
	/// level is assigned; curLevelNumber must then be 0, and curRowTotal becomes 5.
	/// </summary>
	public static BubbleFire GameScene(){
		GameObject manager = new GameObject("GameManger");
		manager.SetActive(false);
		LevelContainer level = new LevelContainer();
		level.horizontalItemDates = new HorizontalItemDate[5];
		for(int row = 0; row < 5; row++) level.horizontalItemDates[row] = new HorizontalItemDate();
		manager.AddComponent<GameManger>().levelContainers = new[]{ level };
		manager.SetActive(true);
		Camera camera = new GameObject("GameCamera").AddComponent<Camera>();
		camera.gameObject.AddComponent<BoxCamera>();
		Camera itemCamera = new GameObject("ItemCamera").AddComponent<Camera>();
		itemCamera.orthographicSize = 2f;
		itemCamera.gameObject.AddComponent<ItemCamera>();
		BubbleFire fire = new GameObject("BubbleFire").AddComponent<BubbleFire>();
		fire.inputRect = new GameObject("InputRect").AddComponent<UIEventListener>();
		fire.inputRect.gameObject.AddComponent<UISprite>();
		fire.gameCamera = camera;
		fire.gun = new GameObject("Gun").transform;
		fire.gun.position = new Vector3(0f, 1f, 0f);
		new GameObject("Bubbles").AddComponent<BubbleMove>();
		return fire;
	}

	public static void Click(UIEventListener button){
		button.onClick(button.gameObject);
	}

	public static string Sprite(UIEventListener button){
		return button.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName;
	}

	/// <summary>
	/// Pointer and hover target are set before the press, which then lasts five frames.
	/// </summary>
	public static void Hold(BubbleFire fire, Vector3 screenPoint){
		UICamera.hoveredObject = fire.inputRect.gameObject;
		Input.mousePosition = screenPoint;
		fire.inputRect.onPress(fire.inputRect.gameObject, true);
		Run(0.1f);
	}

	public static void Release(BubbleFire fire){
		fire.inputRect.onPress(fire.inputRect.gameObject, false);
	}

	public static Item LastItem(){
		return Engine.objects.FindLast(go => go.GetComponent<Item>() != null)?.GetComponent<Item>();
	}

	public static void Run(float seconds){
		// Rounds to whole frames: 1.1 s runs 55, 0.1 s runs 5, and anything under 0.01 s runs
		// none.
		for(int frame = Mathf.RoundToInt(seconds / 0.02f); frame > 0; frame--) Engine.Frame(0.02f);
	}
}
