/*
 * Lets an object named with "glass_" deliver its juice to the order grid it overlaps, in the same
 * way as the fries trigger. The matched item is marked done, the grid's order counts change, and
 * the grid closes at zero orders. Level 5 also counts served food. The glass is then emptied for
 * reuse: its juice is flattened, it is marked unfilled and its drag component is removed. After
 * that the jug is told that a glass is empty.
 */
using UnityEngine;

public class Juice_Trigger : MonoBehaviour
{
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

        if ((gameObject.name.Contains("glass_")) && other.gameObject.tag == "grid")
        {
            
            _other_obj = other.gameObject;
            print("Juice Trigger : " + other.gameObject);
            _get_order = true;

        }

    }

    private void OnTriggerExit(Collider other)
    {

        if ((gameObject.name.Contains("glass_")) && other.gameObject.tag == "grid")
        {

            _other_obj = null;
            _get_order = false;

        }

    }

    public void JuiceTriggerFunc()
    {

        if (_get_order)
        {

            for (int a = 0; a < 3; a++)
            {

                // A slot with no child holds no order item and is skipped.
                if (_other_obj.transform.GetChild(a).childCount > 0)
                {
                    if (gameObject.tag == _other_obj.transform.GetChild(a).GetChild(0).tag)
                    {
                        if (!_other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item)
                        {
                            if (GameManager.Instance.level_no == 5)
                            {
                                GameManager.Instance.served_food++;
                            }
                            _other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item = true;

                            _other_obj.transform.GetChild(a).GetChild(0).gameObject.GetComponent<Item_Done>()._done_sprite.GetComponent<SpriteRenderer>().enabled = true;

                            // A Y scale of 0 is the start point of Glass_Juice's DOScaleY to 1, so
                            // the next fill grows the juice from empty.
                            gameObject.transform.GetChild(1).localScale = new Vector3(1, 0, 0);
                            gameObject.GetComponent<Juice_Filled_Checker>().is_filed = false;
                            Destroy(gameObject.GetComponent<Glass_Drag>());

                            if (_other_obj.GetComponent<Order_Generator>()._total_orders > 0)
                            {
                                _other_obj.GetComponent<Order_Generator>()._total_orders -= 1;
                                _other_obj.GetComponent<Order_Generator>().orders_deliverd += 1;
                            }
                            if (_other_obj.GetComponent<Order_Generator>()._total_orders == 0)
                            {
                                _other_obj.GetComponent<Order_Generator>().CloseGridAndCallSendCustomer();
                            }

                            // This wakes the jug's Update, which refills the first unfilled open
                            // glass if no fill is running.
                            FindObjectOfType<Glass_Juice>().is_galss_empty = true;
                            
                            break;
                        }
                       
                    }
                }
            }
        }



    }


}
