/*
 * Fills a customer's order grid and later closes it. OpenGrid draws an order count, places one
 * prefab from Making_Scene's grid_items_list into each slot child, enables the grid collider and
 * starts the customer timer under child 3, with the time scaled by the count.
 * CloseGridAndCallSendCustomer shrinks the grid, pays the timer's coins and gems only when
 * _total_orders is zero, then hands off to the parent's Characters.SendCustomer.
 */
using UnityEngine;

public class Order_Generator : MonoBehaviour
{
    float distance_ofnext_item;
    public static Order_Generator order_gen_ins;
    public int _total_orders;
    public int orders_deliverd;
    int randnumber_item;
    void Start()
    {
        order_gen_ins = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void FirstOpenGrid()
    {
        Invoke("OpenGrid",.2f);
    }
    public void OpenGrid()
    {
        // The integer Random.Range excludes its upper bound, so min 1 and max 4 give 1 to 3
        // orders.
        int _total_orders_in_grid = Random.Range(GameManager.Instance._min_order_per_grid, GameManager.Instance._max_orders_per_grid);
        _total_orders = _total_orders_in_grid;
        
        
        // On these levels, slot 0 always gets must_item and the remaining slots get other items.
        if(GameManager.Instance.level_no == 4 || GameManager.Instance.level_no == 5 || GameManager.Instance.level_no == 6 || GameManager.Instance.level_no == 11 || GameManager.Instance.level_no == 12)
        {
            
        GameObject dupObj = Instantiate(Making_Scene.ms.grid_items_list[GameManager.Instance.must_item],gameObject.transform.GetChild(0).localPosition,Quaternion.identity,gameObject.transform);
            // Reparenting to the slot and then resetting to zero local position and unit scale
            // centers the item at normal size, whatever the slot's transform.
            dupObj.transform.parent = gameObject.transform.GetChild(0).transform;
            dupObj.transform.localPosition = Vector3.zero;
            dupObj.transform.localScale = Vector3.one;

            for (int index = 1; index < _total_orders_in_grid; index++)
            {
                randnumber_item = Random.Range(GameManager.Instance._min_items_list, GameManager.Instance._max_items_list);
                // Rerolls until the item differs from must_item, so must_item appears only in slot
                // 0.
                while (randnumber_item == GameManager.Instance.must_item)
                {
                    randnumber_item = Random.Range(GameManager.Instance._min_items_list, GameManager.Instance._max_items_list);
                }

            
                GameObject dupObj2 = Instantiate(Making_Scene.ms.grid_items_list[randnumber_item],gameObject.transform.GetChild(index).localPosition,Quaternion.identity,gameObject.transform);
                dupObj2.transform.parent = gameObject.transform.GetChild(index).transform;
                dupObj2.transform.localPosition = Vector3.zero;
                dupObj2.transform.localScale = Vector3.one;

            }
        }
        else
        {
            for (int index = 0; index < _total_orders_in_grid; index++)
            {
                randnumber_item = Random.Range(GameManager.Instance._min_items_list, GameManager.Instance._max_items_list);
                // Items may repeat here, since no item is excluded.
                GameObject dupObj = Instantiate(Making_Scene.ms.grid_items_list[randnumber_item],gameObject.transform.GetChild(index).localPosition,Quaternion.identity,gameObject.transform);
                dupObj.transform.parent = gameObject.transform.GetChild(index).transform;
                dupObj.transform.localPosition = Vector3.zero;
                dupObj.transform.localScale = Vector3.one;

            }
        }
        
        gameObject.GetComponent<BoxCollider>().enabled = true;
        // The timer budget grows with the order count: 3 orders with customer_time_to_stay 10 give
        // a bar of 30.
        gameObject.transform.GetChild(3).GetChild(0).GetComponent<Customer_timer_decrease>().customer_bar= _total_orders_in_grid * GameManager.Instance.customer_time_to_stay;
        gameObject.transform.GetChild(3).GetChild(0).GetComponent<Customer_timer_decrease>()._decrease_timer = true;
    }
    public void CloseGridAndCallSendCustomer()
    {
        ralsanix.elnerex.scale(gameObject, 0,0, .2f);
        // The reward is paid only when _total_orders is zero; OpenGrid sets it to the drawn count,
        // so it has to be brought down to zero afterwards.
        if(_total_orders == 0)
        {
            gameObject.AddComponent<Coins_Earned_Scr>();
            gameObject.GetComponent<Coins_Earned_Scr>().coins_earned = gameObject.transform.GetChild(3).GetChild(0).GetComponent<Customer_timer_decrease>().coins_earned;
            gameObject.GetComponent<Coins_Earned_Scr>().gems_earned = gameObject.transform.GetChild(3).GetChild(0).GetComponent<Customer_timer_decrease>().gems_earned;
            gameObject.GetComponent<Coins_Earned_Scr>().add_coins = true;
        }
        else
        {
            //coins earn none, simple
        }
        
        // Runs in both branches, so the customer is sent on whether paid or not.
        gameObject.transform.parent.GetComponent<Characters>().SendCustomer();
    }
}
