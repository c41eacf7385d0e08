// Stand-in for the NGUI widget kit: the widgets the scripts use, holding their values; nothing is
// drawn. A host raises a click or press by invoking the listener's delegate, as NGUI's camera does.
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public VoidDelegate onClick;
	public BoolDelegate onPress;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
	public int width, height;
	public void SetDimensions(int w, int h){ width = w; height = h; }
}

public class UIButton : MonoBehaviour {
	public GameObject tweenTarget;
}

public class UILabel : MonoBehaviour {
	public enum Effect { None, Shadow, Outline }
}

public static class UICamera {
	public static GameObject hoveredObject;
}
