/*
 * Serves a plate's cake to an overlapping order grid: the trigger callbacks track the grid, and
 * CakeTriggerFunc matches the plate's tag against the grid's first three slots, marks the first
 * unserved match done, and updates the grid's Order_Generator.
 */
using UnityEngine;

public class Cake_Trigger : MonoBehaviour
{
    public bool _get_order;
    GameObject _other_obj;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (this.gameObject.name.Contains("cake_plate") && other.gameObject.tag == "grid")
        {
            _other_obj = other.gameObject;
            print("Juice Trigger : " + other.gameObject);
            _get_order = true;
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (this.gameObject.name.Contains("cake_plate") && other.gameObject.tag == "grid")
        {
            // Leaving the grid clears it, so a later CakeTriggerFunc call does nothing.
            _other_obj = null;
            _get_order = false;
        }
    }

    public void CakeTriggerFunc()
    {
        if (_get_order)
        {
            for (int i = 0; i < 3; i++)
            {
                // A slot qualifies only if it holds an item whose tag equals this plate's tag and
                // whose Item_Done flag is still false, so an item already served is skipped.
                if (_other_obj.transform.GetChild(i).childCount > 0 && this.gameObject.tag == _other_obj.transform.GetChild(i).GetChild(0).tag && !_other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item)
                {
                    if (GameManager.Instance.level_no == 6)
                    {
                        GameManager.Instance.served_food++;
                    }

                    _other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item = true;
                    _other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_sprite.GetComponent<SpriteRenderer>().enabled = true;

                    // Child 1 of the plate is destroyed and Cake_Drag is removed, so the emptied
                    // plate can no longer be dragged.
                    Destroy(this.gameObject.transform.GetChild(1).gameObject);
                    this.gameObject.GetComponent<Plate_Has_Cake>()._has_cake = false;
                    Destroy(this.gameObject.GetComponent<Cake_Drag>());


                    // The order count only goes down while it is above zero; when it reaches zero,
                    // the grid closes and the customer is sent off.
                    if (_other_obj.GetComponent<Order_Generator>()._total_orders > 0)
                    {
                        _other_obj.GetComponent<Order_Generator>()._total_orders--;
                        _other_obj.GetComponent<Order_Generator>().orders_deliverd++;
                    }

                    if (_other_obj.GetComponent<Order_Generator>()._total_orders == 0)
                    {
                        _other_obj.GetComponent<Order_Generator>().CloseGridAndCallSendCustomer();
                    }


                    // The break makes one cake serve at most one slot.
                    break;
                }
            }
        }
    }

}
