/*
 * Tracks what overlaps a plate and assembles food on it. A plate named "plate_area_" remembers a
 * "grid" collider for delivery, and any other collider is remembered as an item to place.
 * ObjectTriggered moves the item onto the plate. Meat must come first, because it creates the
 * holder that salad and sauce are parented into, and each step sets plate_bool_script flags and a
 * tag that encodes the plate's contents. GridOrderTrigger compares that tag with the grid's order
 * slots. On a match it marks the order done, empties the plate and counts the order down on
 * Order_Generator.
 */
using UnityEngine;

public class food_trigger : MonoBehaviour
{
    /// <summary>
    /// True while a non-grid collider is inside; ObjectTriggered does nothing without it.
    /// </summary>
    public bool _get_meat;
    public bool _get_order;
    private GameObject _other_obj;
    /// <summary>
    /// Latest item to enter; any non-grid exit clears it, even if this item is still inside.
    /// </summary>
    private GameObject _which_gameobject;
    /// <summary>
    /// Holder created when meat is placed. Later salad and sauce steps parent into it, so they rely
    /// on meat having been placed on this plate first.
    /// </summary>
    private GameObject _instan_empty_obj;


    /// <summary>
    /// Each instance overwrites this in Start, so with several plates it refers to whichever ran
    /// Start last.
    /// </summary>
    public static food_trigger food_trigger_ins;
    void Start()
    {
        food_trigger_ins = this;
    }

    // Update is called once per frame
    void Update()
    {
    }



    private void OnTriggerEnter(Collider other)
    {
        // A grid only counts for objects named "plate_area_". Otherwise, including a grid touching
        // some other object, the collider is treated as an item.
        if (gameObject.name.Contains("plate_area_") && other.gameObject.tag == "grid")
        {

            _other_obj = other.gameObject;
            _get_order = true;
        }
        else
        {
            _which_gameobject = other.gameObject;
            _get_meat = true;
        }

      


    }

    private void OnTriggerExit(Collider other)
    {
        if (gameObject.name.Contains("plate_area_") && other.gameObject.tag == "grid")
        {

            _other_obj = null;
            _get_order = false;
        }
        else
        {
            _which_gameobject = null;
            _get_meat = false;
        }

    }



    public void ObjectTriggered()
    {
        // The checks below are separate ifs against the same item, but their tag conditions
        // differ, so at most one block runs per call.
        if (_get_meat)
        {

            // Character Area 1
            if (_which_gameobject.tag == "cooked" && !gameObject.GetComponent<plate_bool_script>().meat)
            {
                // The holder is loaded from Resources and attached under the plate's first child
                // after its three slot markers (0 meat, 1 salad, 2 sauce). Emptying code then
                // destroys GetChild(3) of that child to remove everything placed.
                _instan_empty_obj = Instantiate(Resources.Load("obj_to_be_destroyed"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _instan_empty_obj.transform.parent = gameObject.transform.GetChild(0).transform;


                gameObject.GetComponent<plate_bool_script>().meat = true;

                Destroy(_which_gameobject.GetComponent<Left_Meat_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                // give_number selects the stove slot this meat came from; that slot is marked free
                // and its fire effect is turned off.
                Making_Scene.ms.stove_reserved[_which_gameobject.GetComponent<get_number_leftmeat>().give_number] = false;

                Making_Scene.ms.stove_array[_which_gameobject.GetComponent<get_number_leftmeat>().give_number].GetComponent<_2dxFX_Fire>().enabled = false;

                Making_Scene.ms.stove_array[_which_gameobject.GetComponent<get_number_leftmeat>().give_number].GetComponent<Stove_Change>().ChangeStoveToBlue();

                // The bar is shown just long enough to zero its fill, then hidden, before its
                // timer component is removed.
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(true);
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.fillAmount = 0;
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(false);

                // Removing the timers, cook logic and slot number leaves the piece as a plain
                // sprite on the plate.
                Destroy(_which_gameobject.GetComponent<Red_Timer>());
                Destroy(_which_gameobject.GetComponent<Green_Timer>());
                Destroy(_which_gameobject.GetComponent<Left_meat_cook>());
                Destroy(_which_gameobject.GetComponent<get_number_leftmeat>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                Destroy(_which_gameobject.transform.GetChild(1).gameObject);
                Destroy(_which_gameobject.transform.GetChild(0).gameObject);


                // The piece is first put under the plate's first child, so the local position and
                // scale copied from slot marker 0 are in that same space. Setting transform.parent
                // keeps world placement, so the later move into the holder leaves it exactly on
                // the marker.
                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;


                // Plate_Drag is added only once meat is on the plate. The tag starts the content
                // code: "gmeat1" for the first area, "gmeat2" for the second.
                gameObject.AddComponent<Plate_Drag>();
                gameObject.tag = "gmeat1";

            }


            // Salad needs meat already on the plate. A copy of the item is spawned at
            // left_salad_position so that spot still shows a salad while the original moves to
            // slot marker 1.
            if (_which_gameobject.tag == "salad" && gameObject.GetComponent<plate_bool_script>().meat)
            {
                GameObject _instan_obj_temp = Instantiate(_which_gameobject, _which_gameobject.transform.localPosition, Quaternion.identity);
                _instan_obj_temp.transform.parent = Making_Scene.ms.left_salad_parent.transform;
                _instan_obj_temp.transform.localPosition = Making_Scene.ms.left_salad_position.transform.localPosition;
                _instan_obj_temp.transform.localScale = Making_Scene.ms.left_salad_position.transform.localScale;
                _instan_obj_temp.GetComponent<SpriteRenderer>().sortingOrder = Making_Scene.ms.left_salad_position.GetComponent<SpriteRenderer>().sortingOrder;


                gameObject.GetComponent<plate_bool_script>().salad = true;


                Destroy(_which_gameobject.GetComponent<Left_Salad_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());


                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;


                // The tag combines both flags. For example, meat gives "gmeat1", salad gives
                // "gmeats1" and ketchup gives "gmeatsk1"; adding ketchup before salad gives
                // "gmeatk1" first, then "gmeatsk1".
                if(gameObject.GetComponent<plate_bool_script>().ket_raita)
                {
                    gameObject.tag = "gmeatsk1";
                }
                else
                {
                    gameObject.tag = "gmeats1";
                }

            }



            // Ketchup follows the salad pattern but goes to slot marker 2 and sets ket_raita.
            if (_which_gameobject.tag == "ketchup" && gameObject.GetComponent<plate_bool_script>().meat)
            {
                GameObject _instan_obj_temp = Instantiate(_which_gameobject, _which_gameobject.transform.localPosition, Quaternion.identity);
                _instan_obj_temp.transform.parent = Making_Scene.ms.ketchup_parent.transform;
                _instan_obj_temp.transform.localPosition = Making_Scene.ms.ketchup_position.transform.localPosition;
                _instan_obj_temp.transform.localScale = Making_Scene.ms.ketchup_position.transform.localScale;
                _instan_obj_temp.GetComponent<SpriteRenderer>().sortingOrder = Making_Scene.ms.ketchup_position.GetComponent<SpriteRenderer>().sortingOrder;

                gameObject.GetComponent<plate_bool_script>().ket_raita = true;


                Destroy(_which_gameobject.GetComponent<Ketchup_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;

                if (gameObject.GetComponent<plate_bool_script>().salad)
                {
                    gameObject.tag = "gmeatsk1";
                }
                else
                {
                    gameObject.tag = "gmeatk1";
                }


            }


            // Character Area 2
            if (_which_gameobject.tag == "rcooked" && !gameObject.GetComponent<plate_bool_script>().meat)
            {
                _instan_empty_obj = Instantiate(Resources.Load("obj_to_be_destroyed"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                _instan_empty_obj.transform.parent = gameObject.transform.GetChild(0).transform;


                gameObject.GetComponent<plate_bool_script>().meat = true;

                Destroy(_which_gameobject.GetComponent<Right_Meat_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                Meat_2.meat2_ins.fryer_reserved[_which_gameobject.GetComponent<get_number_leftmeat>().give_number] = false;

                // The fryer's liquid effect lives on its first child.
                Meat_2.meat2_ins.fryer_array[_which_gameobject.GetComponent<get_number_leftmeat>().give_number].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = false;
                
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(true);
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.fillAmount = 0;
                _which_gameobject.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(false);

                Destroy(_which_gameobject.GetComponent<Red_Timer>());
                Destroy(_which_gameobject.GetComponent<Green_Timer>());
                Destroy(_which_gameobject.GetComponent<Right_Meat_Cook>());
                Destroy(_which_gameobject.GetComponent<get_number_leftmeat>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                Destroy(_which_gameobject.transform.GetChild(1).gameObject);
                Destroy(_which_gameobject.transform.GetChild(0).gameObject);


                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;


                gameObject.AddComponent<Plate_Drag>();
                gameObject.tag = "gmeat2";

            }


            // Right salad is spawned back at Meat_2's right_salad_position and sits in slot marker
            // 1.
            if (_which_gameobject.tag == "rsalad" && gameObject.GetComponent<plate_bool_script>().meat)
            {
                GameObject _instan_obj_temp = Instantiate(_which_gameobject, _which_gameobject.transform.localPosition, Quaternion.identity);
                _instan_obj_temp.transform.parent = Meat_2.meat2_ins.right_salad_parent.transform;
                _instan_obj_temp.transform.localPosition = Meat_2.meat2_ins.right_salad_position.transform.localPosition;
                _instan_obj_temp.transform.localScale = Meat_2.meat2_ins.right_salad_position.transform.localScale;
                _instan_obj_temp.GetComponent<SpriteRenderer>().sortingOrder = Meat_2.meat2_ins.right_salad_position.GetComponent<SpriteRenderer>().sortingOrder;


                gameObject.GetComponent<plate_bool_script>().salad = true;


                Destroy(_which_gameobject.GetComponent<Right_Salad_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());


                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;




                // With both extras the tag is "gmeatsr2"; with salad only it is "gmeats2".
                if (gameObject.GetComponent<plate_bool_script>().ket_raita)
                {
                    gameObject.tag = "gmeatsr2";
                }
                else
                {
                    gameObject.tag = "gmeats2";
                }
            }



            // The "chatni" item uses the raita spot and flag, and ends in slot marker 2.
            if (_which_gameobject.tag == "chatni" && gameObject.GetComponent<plate_bool_script>().meat)
            {
                GameObject _instan_obj_temp = Instantiate(_which_gameobject, _which_gameobject.transform.localPosition, Quaternion.identity);
                _instan_obj_temp.transform.parent = Meat_2.meat2_ins.raita_parent.transform;
                _instan_obj_temp.transform.localPosition = Meat_2.meat2_ins.raita_position.transform.localPosition;
                _instan_obj_temp.transform.localScale = Meat_2.meat2_ins.raita_position.transform.localScale;
                _instan_obj_temp.GetComponent<SpriteRenderer>().sortingOrder = Meat_2.meat2_ins.raita_position.GetComponent<SpriteRenderer>().sortingOrder;


                gameObject.GetComponent<plate_bool_script>().ket_raita = true;


                Destroy(_which_gameobject.GetComponent<Raita_Drag>());
                Destroy(_which_gameobject.GetComponent<BoxCollider>());

                _which_gameobject.transform.parent = gameObject.transform.GetChild(0).transform;
                _which_gameobject.transform.localPosition = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).localPosition;
                _which_gameobject.transform.localScale = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).localScale;
                _which_gameobject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder;

                _which_gameobject.transform.parent = _instan_empty_obj.transform;

                // Mirrors the salad step: both extras give "gmeatsr2", sauce only gives "gmeatr2".
                if (gameObject.GetComponent<plate_bool_script>().salad)
                {
                    gameObject.tag = "gmeatsr2";
                }
                else
                {
                    gameObject.tag = "gmeatr2";
                }
            }
        }
    }

    /// <summary>
    /// Each grid child with at least one child is an order slot, and its first child carries the
    /// wanted tag and an Item_Done. The first unfinished slot whose tag equals the plate's tag is
    /// served, and break stops after one delivery.
    /// </summary>
    public void GridOrderTrigger()
        {

            if (_get_order)
            {
                for (int i = 0; i < _other_obj.transform.childCount; i++)
                {
                    if (_other_obj.transform.GetChild(i).childCount > 0)
                    {
                    print("Plate Triggered inside" + _other_obj.transform.GetChild(i));

                    if (gameObject.tag == _other_obj.transform.GetChild(i).GetChild(0).tag && !_other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item)
                    {
                        // Called before the plate is reset, while the tag still shows what was
                        // served.
                        CheckingWhichTag();

                       

                    print("this is Collide with meat 1");

                        _other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_item = true;
                        _other_obj.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Item_Done>()._done_sprite.GetComponent<SpriteRenderer>().enabled = true;

                        // Removes the holder, child 3, with all food placed on the plate.
                        Destroy(gameObject.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject);


                        // Only the flags and Plate_Drag are reset; the tag stays until meat is
                        // placed again and overwrites it.
                        EnabelingItems();

                        // The guard keeps _total_orders from going below zero, and orders_deliverd
                        // only rises alongside it.
                        if(_other_obj.GetComponent<Order_Generator>()._total_orders > 0)
                        {
                            _other_obj.GetComponent<Order_Generator>()._total_orders--;
                            _other_obj.GetComponent<Order_Generator>().orders_deliverd++;
                        }

                       
                        // For example, with 2 orders the first delivery leaves 1 and the second
                        // leaves 0, which closes the grid.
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


    /// <summary>
    /// Clearing meat allows the next meat placement, which creates a fresh holder.
    /// </summary>
    void EnabelingItems()
    {
        gameObject.GetComponent<plate_bool_script>().salad = false;
        gameObject.GetComponent<plate_bool_script>().meat = false;
        gameObject.GetComponent<plate_bool_script>().ket_raita = false;
        Destroy(gameObject.GetComponent<Plate_Drag>());
        
    }


    /// <summary>
    /// Counts served food only for complete plates: "gmeatsk1" on level 11 and "gmeatsr2" on level
    /// 12. Other tags and levels are not counted.
    /// </summary>
    void CheckingWhichTag()
    {
        if (GameManager.Instance.level_no == 11)
        {
            if(gameObject.tag == "gmeatsk1")
            {
                GameManager.Instance.served_food += 1;
                print("served  : " + GameManager.Instance.served_food);
            }
        }

        if (GameManager.Instance.level_no == 12)
        {
            if (gameObject.tag == "gmeatsr2")
            {
                GameManager.Instance.served_food += 1;
                print("served  : " + GameManager.Instance.served_food);
            }
        }
    }



}
