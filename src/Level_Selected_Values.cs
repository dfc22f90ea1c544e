/*
 * Stores one level's settings as inspector fields. Level_Selection reads them from the chosen
 * level's button object and copies them into GameManager and Retry_Manager.
 */
using UnityEngine;

public class Level_Selected_Values : MonoBehaviour
{
    public int level_no;
    public int _available_customers;
    public int _done_deal_customers_count;
    public int _max_orders_per_grid;
    public int _min_order_per_grid;
    public int level_timer;
    public int _max_items_list;
    public int _how_many_customers;
    public int min_coins_for_level_complete;
    public int total_coins_required_per_level;
    public float customer_time_to_stay;
    public float coins_give_time;
    public int total_coins_earned_by_user;

    public int must_item;
    public int total_food_to_serve;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


}
