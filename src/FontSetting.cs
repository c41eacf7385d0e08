/*
 * Holds a label's effect, size and colours, defaulting to size 25, white text and a black effect.
 */
using UnityEngine;

public class FontSetting
{
	public UILabel.Effect fontEffect;
	public int fontSize = 25;
	public Color fontColor = Color.white;
	public Color effectColor = Color.black;
}
