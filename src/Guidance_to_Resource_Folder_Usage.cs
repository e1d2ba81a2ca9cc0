/*
 * Declares an empty component with no fields or behaviour.
 */
using UnityEngine;

public class Guidance_to_Resource_Folder_Usage : MonoBehaviour
{
}
