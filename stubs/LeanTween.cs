// Small working replacement for the LeanTween tweening library (served by no package registry):
// the tweens the game starts, driven by the frame loop on scaled time, linear, and looping back and
// forth once setLoopPingPong is called.
using System;
using UnityEngine;

public class LeanTween
{
	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		float from = t.localPosition.y;
		return Tween(gameObject, time, k => t.localPosition = new Vector3(t.localPosition.x, from + (to - from) * k, t.localPosition.z));
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 from = t.localScale;
		return Tween(gameObject, time, k => t.localScale = Vector3.Lerp(from, to, k));
	}

	static LTDescr Tween(GameObject gameObject, float time, Action<float> apply)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr>();
		tween.time = time;
		tween.apply = apply;
		return tween;
	}
}

/// <summary>
/// One running tween, kept on the object it moves so that it ends with it.
/// </summary>
public class LTDescr : MonoBehaviour
{
	internal float time, passed;
	internal Action<float> apply;
	bool pingPong;

	public LTDescr setLoopPingPong()
	{
		pingPong = true;
		return this;
	}

	void Update()
	{
		passed += Time.deltaTime;
		float k = passed / time;
		if (!pingPong && k >= 1f)
		{
			apply(1f);
			Destroy(this);
			return;
		}
		k %= 2f;
		apply(k <= 1f ? k : 2f - k);
	}
}
