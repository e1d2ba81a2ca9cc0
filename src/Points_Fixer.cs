using UnityEngine;
using UnityEngine.EventSystems;

public class Points_Fixer : MonoBehaviour {
	public GameObject player;       //Public variable to store a reference to the player game object
	private Vector3 offset;         //Private variable to store the offset distance between the player and camera
	
	// Use this for initialization
	void Start () 
	{
		// The follow target is always the root of this object's hierarchy, overwriting whatever
		// was assigned in the Inspector.
		player = gameObject.transform.root.gameObject;
		offset = transform.position - player.transform.position;
    }
	
	// LateUpdate is called after Update each frame
	void LateUpdate () 
	{
		// LateUpdate runs after the root has moved this frame, so the offset is applied to its
		// final position.
		transform.position = player.transform.position + offset;
	}
}
