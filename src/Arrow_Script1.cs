using UnityEngine;

public class Arrow_Script1 : MonoBehaviour {
	public float to_point_without_Condition;
	public float to_Point_With_Condition;
	// Use this for initialization
	void Start () {
		LeanTween.moveLocalY (gameObject, to_point_without_Condition, 1f).setLoopPingPong ();
		// From level 13 on, a second ping-pong tween also drives local Y; both loops run together.
		if (PlayerPrefs.GetInt ("Level_To_Load") >= 13) {
			LeanTween.moveLocalY (gameObject, to_Point_With_Condition, 1f).setLoopPingPong ();
		}
	}
}
