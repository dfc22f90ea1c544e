/*
 * Holds plain counters and settings with no Unity object behind them, reached through the static
 * Instance; Characters.SendCustomer takes a leaving customer's number and position out of the two
 * lists and lowers customer_on_table, and Left_Meat_Drag writes is_old_position on each press.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level state the scenes share; one instance lives for the whole run, across scene loads.
/// GameManagerReset.ResetGameManager puts it back to its starting values.
/// </summary>
public class GameManager
{
    public static GameManager Instance = new GameManager();

    public int level_no;
    public int left_meat_counter;
    public int right_meat_counter;
    public int _character_no;
    public int _character_position;
    /// <summary>
    /// SendCustomer removes by value: List.Remove drops only the first equal entry and does nothing
    /// if the value is absent.
    /// </summary>
    public List<int> _character_no_added = new List<int>();
    public List<int> _charatcer_pos_added = new List<int>();
    public int _which_grid;
    public int _how_many_customers;
    public int _available_customers;
    public int _done_deal_customers;
    public int _done_deal_customers_count;
    public int customer_on_table;
    public int _max_orders_per_grid;
    public int _min_order_per_grid;
    public int _max_items_list;
    public int _min_items_list;
    public int must_item;
    public int level_timer;
    public float customer_time_to_stay;
    public float coins_give_time;
    public int coins_per_customer;
    public int coins_earned;
    public int total_coins_earned_by_user;
    public int total_coins_required_per_level;
    public int min_coins_for_level_complete;
    public int game_total_coins;
    public int earned_gems_per_level;
    public int served_food;
    public int how_many_galsses;
    public int how_many_cakes;
    public int how_many_fryer_open;
    public bool loose_level;
    public bool time_up;
    public Vector3 is_old_position;
}
