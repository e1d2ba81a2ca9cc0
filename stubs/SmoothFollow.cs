// Stand-in for SmoothFollow from Unity's Standard Assets (part of the engine's packages, not on
// these machines): the game only switches it on, so it is an empty script here.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
	}
}
