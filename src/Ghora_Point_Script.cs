/*
 * On start, finds the object tagged "Finish", adds each direct child to a list and activates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Ghora_Point_Script : MonoBehaviour
{
    public GameObject Ghora_Players;
    public List<GameObject> Ghora_Players_Holder = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
        // Only the first active object with this tag is used; if none exists this returns null and
        // the loop below throws.
        Ghora_Players = GameObject.FindGameObjectWithTag("Finish");
        for (int i = 0; i < Ghora_Players.transform.childCount; i++)
        {
            Ghora_Players_Holder.Add(Ghora_Players.transform.GetChild(i).gameObject);
            Ghora_Players_Holder[i].gameObject.SetActive(true);
            print(Ghora_Players.transform.childCount);
        }

    }
}
