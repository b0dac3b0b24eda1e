/*
 * Scales each active child GUITexture inset and GUIText offset once at start by the screen size
 * over 800 by 480, and font sizes by the width ratio only, rounded down. On a 1600 by 960 screen,
 * an inset at x 10 with width 50 becomes x 20 with width 100.
 */
using UnityEngine;

public class GuiScale : MonoBehaviour {
	int idx;
	// Use this for initialization
	void Start () {
		float ratioX = Screen.width / 800.0f;
		float ratioY = Screen.height / 480.0f;
		GUITexture[] children = gameObject.GetComponentsInChildren<GUITexture>();
		foreach(GUITexture child in children){
			float x = child.pixelInset.x * ratioX;
			float y = child.pixelInset.y * ratioY;
			float width = child.pixelInset.width * ratioX;
			float height = child.pixelInset.height * ratioY;
			child.pixelInset = new Rect(x,y,width,height);
		}
		
		GUIText[] texts = gameObject.GetComponentsInChildren<GUIText>();
		foreach(GUIText text in texts){
			float x = text.pixelOffset.x * ratioX;
			float y = text.pixelOffset.y * ratioY;
			text.pixelOffset = new Vector2(x,y);
			text.fontSize = Mathf.FloorToInt(text.fontSize * ratioX);
		}
	}
}
