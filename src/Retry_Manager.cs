/// <summary>
/// The chosen level's settings, copied by Level_Selection.LevelSelect and read back by Level_Done_Popup.Retry.
/// </summary>
public class Retry_Manager
{
    /// <summary>
    /// Created once, when the class is first used; it is no Unity object, so it is kept across
    /// scene loads, and each field holds what was last written to it until it is written again.
    /// </summary>
    public static Retry_Manager Instance = new Retry_Manager();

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
    public int coins_per_customer;
    public float customer_time_to_stay;
    public float coins_give_time;
    public int customer_on_table;
    public int total_coins_earned_by_user;
    public int must_item;
}
