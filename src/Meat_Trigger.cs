/*
 * Handles a dragged meat piece landing on a stove grill. It first clones itself back at
 * GameManager's is_old_position under the left-meat holder, then strips its own drag component and
 * collider. For grill 1 or 2 it parents itself to the grill, shrinks and jumps into place, and
 * schedules a timer chain by name.
 */
using DG.Tweening;
using UnityEngine;

public class Meat_Trigger : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        // Cloning before destroying Left_Meat_Drag keeps the drag component on the copy.
        GameObject meat_dup = Instantiate(this.gameObject, GameManager.Instance.is_old_position, Quaternion.identity);
            meat_dup.transform.parent = Making_Scene.ms.leftMeatInsObj.transform;
            Destroy(gameObject.GetComponent<Left_Meat_Drag>());
        ralsanix.elnerex.col_off(gameObject);
        if(other.gameObject.name == "stove_jali_1")
        {
            ralsanix.elnerex.col_off(other.gameObject);
            transform.parent = other.gameObject.transform;
            ralsanix.elnerex.scale(this.gameObject, .8f,.8f, .5f);
            gameObject.transform.DOLocalJump(new Vector3(-0.014f,0.03f,0),.5f, 1, .5f);
            Invoke ("StartGreenTimer1",.5f);
        }
        if(other.gameObject.name == "stove_jali_2")
        {
            ralsanix.elnerex.col_off(other.gameObject);
            transform.parent = other.gameObject.transform;
            ralsanix.elnerex.scale(this.gameObject, .8f,.8f, .5f);
            gameObject.transform.DOLocalJump(new Vector3(-0.010658f,0.023f, 0),.5f, 1, .5f);
            Invoke ("StartGreenTimer2",.5f);
        }
        if(other.gameObject.name == "stove_jali_3")
        {
        }
    }
    void StartGreenTimer1(){
        Invoke ("StartRedTimer1",5.009994f);
    }
    void StartGreenTimer2(){
        Invoke ("StartRedTimer2",5.009994f);
    }
    void StartRedTimer1(){
    }
}
