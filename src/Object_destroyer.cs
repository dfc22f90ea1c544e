/*
 * Empties the first three slots, shrinks to zero, moves under GRID (1), then calls SendCustomer on
 * the former parent, which is read before reparenting.
 */
using UnityEngine;

public class Object_destroyer : MonoBehaviour
{
    public void DEstryObject()
    {
        for (int i = 0; i < 3; i++)
        {
            if(transform.GetChild(i).childCount > 0)
            {
                Destroy(transform.GetChild(i).GetChild(0).gameObject);
            }
        }
        
       ralsanix.elnerex.scale(gameObject, 0f,0f, .1f);

       GameObject parent = gameObject.transform.parent.gameObject;
       gameObject.transform.parent = GameObject.Find("GRID (1)").transform;
       parent.GetComponent<Characters>().SendCustomer();

    }
}
