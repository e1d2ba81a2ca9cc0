using UnityEngine;

public class Arrow_Script1 : MonoBehaviour {
	public float to_point_without_Condition;
	public float to_Point_With_Condition;
	// Use this for initialization
	void Start () {
		// From level 13 on, the ping-pong tween drives local Y toward to_Point_With_Condition
		// instead of to_point_without_Condition.
		if (PlayerPrefs.GetInt ("Level_To_Load") >= 13) {
			LeanTween.moveLocalY (gameObject, to_Point_With_Condition, 1f).setLoopPingPong ();
		} else {
			LeanTween.moveLocalY (gameObject, to_point_without_Condition, 1f).setLoopPingPong ();
		}
	}
}
