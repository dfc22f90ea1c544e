/*
 * Lets an object named with "fries_" deliver itself to the order grid it overlaps. The trigger
 * callbacks keep the entered grid (tag "grid") and a flag that says it is being overlapped. The
 * public JuiceTriggerFunc then looks in the grid's first three slots for an unfinished item whose
 * tag matches this object's tag. It marks that item done, shows its done sprite and counts the
 * delivery on the grid's Order_Generator, closing the grid once no orders remain. On level 4, each
 * delivery also adds one to the GameManager's served food.
 */
using UnityEngine;

public class Fries_Trigger : MonoBehaviour
{
    /// <summary>
    /// True only between entering and leaving a grid collider; JuiceTriggerFunc does nothing while
    /// it is false.
    /// </summary>
    public bool _get_order;
    GameObject _other_obj;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {

        // Both this object's name and the other collider's tag must match, so entries from any
        // other collider leave the state unchanged.
        if ((gameObject.name.Contains("fries_")) && other.gameObject.tag == "grid")
        {

            _other_obj = other.gameObject;
            print("Juice Trigger : " + other.gameObject);
            _get_order = true;

        }

    }

    private void OnTriggerExit(Collider other)
    {

        if ((gameObject.name.Contains("fries_")) && other.gameObject.tag == "grid")
        {

            _other_obj = null;
            _get_order = false;

        }

    }

    public void JuiceTriggerFunc()
    {

        if (_get_order)
        {

            // Only slots 0 to 2 are checked, and the break stops at the first match, so one call
            // delivers at most one item.
            for (int a = 0; a < 3; a++)
            {

                if (_other_obj.transform.GetChild(a).childCount > 0)
                {
                    if (gameObject.tag == _other_obj.transform.GetChild(a).GetChild(0).tag)
                    {
                        if (!_other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item)
                        {
                            if (GameManager.Instance.level_no == 4)
                            {
                                GameManager.Instance.served_food++;
                                print("GameManager.Instance.served_food");
                            }
                            _other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item = true;

                            _other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_sprite.GetComponent<SpriteRenderer>().enabled = true;

                            // The guard keeps _total_orders from going below zero; e.g. at 1 it
                            // drops to 0, orders_deliverd rises by one, and the next check closes
                            // the grid.
                            if (_other_obj.GetComponent<Order_Generator>()._total_orders > 0)
                            {
                                _other_obj.GetComponent<Order_Generator>()._total_orders -= 1;
                                _other_obj.GetComponent<Order_Generator>().orders_deliverd += 1;
                            }
                            if (_other_obj.GetComponent<Order_Generator>()._total_orders == 0)
                            {
                                _other_obj.GetComponent<Order_Generator>().CloseGridAndCallSendCustomer();
                            }

                            break;
                        }

                    }
                }
            }
        }



    }


}
