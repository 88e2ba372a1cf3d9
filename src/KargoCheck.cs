/*
 * Logs the tag of every object this one collides with, and logs an extra message when that tag is
 * "crate".
 */
using UnityEngine;


public class KargoCheck : MonoBehaviour
{
   
    void Start()
    {

    }


    void Update()
    {

    }


        void OnCollisionEnter(Collision colkargo)
        {
            string ColTag = colkargo.gameObject.tag;
            Debug.Log(ColTag);
            if (ColTag == "crate")
            {
                Debug.Log("kargo tir ustunde");
            }
        }
}
