using UnityEngine;

public class Texture_Mover_Script : MonoBehaviour 
{

	public Renderer rend;
	public float scrollSpeed = 1f;

	// Use this for initialization
	void Start () {
	
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {

		// Time.time grows without limit, so the offset keeps increasing; texture wrap mode decides
		// how it repeats.
		float offset = Time.time * scrollSpeed;
		// Accessing .material gives this renderer its own material instance.
		rend.material.SetTextureOffset ("_MainTex", new Vector2(0f, offset));
	}
}
