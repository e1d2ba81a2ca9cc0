/*
 * Draws a smoothed frame time and frame rate at the top left, with font size scaled to screen
 * height.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
	float deltaTime = 0;
	public int Fontsize = 2;
	public Color TextColor = Color.white;

	// Update is called once per frame
	void Update () {
		// Moves the estimate 10% toward each new frame time, e.g. from 0.020 toward 0.010 it
		// becomes 0.019.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	void OnGUI()
	{
		int w = Screen.width, h = Screen.height;

		GUIStyle style = new GUIStyle();

		Rect rect = new Rect(0, 0, w, h * 2 / 30);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = h * Fontsize / 30;
		style.normal.textColor = TextColor;
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect, text, style);
	}
}
