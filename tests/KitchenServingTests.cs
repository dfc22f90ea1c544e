/*
 * Checks customers in the kitchen: when they arrive and sit, what their order grids show, how
 * served dishes tick orders and pay by the patience left, how leaving customers end the level, and
 * what tapping a grid, the plate trigger and an empty patience bar do. Seeds and GameManager
 * values set right after Play fix the orders and stay times, and NextOrder waits for each grid
 * before it is served.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitchenServingTests : KitchenGame
{
    /// <summary>
    /// Local positions of seated customers; one elsewhere has not reached a seat.
    /// </summary>
    static readonly Vector3[] Seats = { new Vector3(-6, 3, 0), new Vector3(-2, 3, 0), new Vector3(2, 3, 0), new Vector3(6, 3, 0) };

    /// <summary>
    /// Only customers that exist now, so Length counts those in the scene.
    /// </summary>
    static GameObject[] Customers => Enumerable.Range(1, 6).Select(k => Find("customer_" + k)).Where(c => c != null).ToArray();

    [Fact]
    public void Customers_come_to_free_seats_and_show_orders_with_the_must_have_first()
    {
        Do("seed 3");
        Play(4);
        // On level 4 none arrive by 6.8 s and one is still walking at 7.8 s; two are seated 2.1 s
        // after the first order opens.
        Do("wait 6.8");
        Assert.Empty(Customers);
        Do("wait 1");
        Assert.DoesNotContain(Customers.Single().transform.localPosition, Seats);
        string grid = NextOrder();
        Do("wait 2.1");
        Assert.Equal(2, Customers.Select(c => c.transform.localPosition).Intersect(Seats).Count());
        var orders = Find(grid).GetComponent<Order_Generator>();
        Assert.InRange(orders._total_orders, 1, 2);
        Assert.Equal(orders._total_orders, Enumerable.Range(0, 3).Count(i => Item(grid, i) != null));
        Assert.Equal("fries", Item(grid, 0).tag);
        Transform bar = Find(grid + "/patience_bar").transform;
        // 20 per order, so two orders give 40.
        Assert.Equal(orders._total_orders * 20f, bar.GetComponent<Customer_timer_decrease>().customer_bar);
        Assert.InRange(bar.localScale.x, 0.8f, 0.99f);
    }

    [Fact]
    public void Serving_ticks_matching_orders_and_the_last_one_pays_by_patience()
    {
        Do("seed 1");
        Preferences.SetUpgradedNumberFloat(1.5f);
        Play(4);
        GM._max_items_list = 3;
        Cook();
        string grid = NextOrder();
        // A glass and the fryer plate leave cell 0 undone; fries complete it and served_food
        // counts 1.
        Do("drag glass_1 " + grid, "drag plate_area_4 " + grid);
        Assert.False(Item(grid, 0)._done_item);
        Do("drag fries_1 " + grid, "drag fries_1 " + grid);
        Assert.True(Item(grid, 0)._done_item);
        Assert.True(Item(grid, 0)._done_sprite.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(1, GM.served_food);
        Serve(grid);
        // Once the last order is served the grid shrinks to 0, paying 150 coins and 1 gem with the
        // 1.5 multiplier.
        Do("wait 0.3");
        Assert.Equal(0, Find(grid).transform.localScale.x);
        Assert.Equal(150, GM.total_coins_earned_by_user);
        Assert.Equal(1, GM.earned_gems_per_level);
        Assert.Equal("150/200", Get<Text>("coins_score").text);
    }

    [Fact]
    public void Customers_leave_served_or_out_of_patience_the_next_comes_and_the_level_ends()
    {
        Play(8);
        GM._max_orders_per_grid = 2;
        GM._min_items_list = 3;
        GM._max_items_list = 4;
        GM.customer_time_to_stay = 2;
        string first = NextOrder();
        // The served customer's grid is gone 2.1 s later; the unserved one runs out of patience
        // and shrinks, leaving one at the table.
        Do("drag fries_1 " + first, "wait 2.1");
        Assert.Null(Find(first));
        Assert.Equal(2, Customers.Length);
        Assert.Equal(100, GM.total_coins_earned_by_user);
        string second = NextOrder();
        Do("wait 2.1");
        Assert.False(Item(second, 0)._done_item);
        Assert.Equal(0, Find(second).transform.localScale.x);
        Assert.Equal(1, GM.customer_on_table);
        Assert.Null(Find("canvas_2"));
        // Six seconds on every customer has left, so canvas_2 opens, and the unserved one added no
        // coins.
        Do("wait 6");
        Assert.Empty(Customers);
        Assert.Equal(0, GM.customer_on_table);
        Assert.NotNull(Find("canvas_2"));
        Assert.Equal(100, GM.total_coins_earned_by_user);
    }

    [Fact]
    public void Tapping_a_grid_clears_it_and_sends_the_customer_away()
    {
        Play(7);
        string grid = NextOrder();
        // Tapping removes the grid; GRID (1)/grid is left shrunk and empty, its patience bar
        // frozen and no coins paid.
        Do("click " + grid, "wait 0.2");
        Assert.Null(Find(grid));
        GameObject cleared = Find("GRID (1)/grid");
        Assert.Equal(0, cleared.transform.localScale.x);
        Assert.True(Enumerable.Range(0, 3).All(i => cleared.transform.GetChild(i).childCount == 0));
        Assert.Equal(2, GM.customer_on_table);
        float bar = Find("GRID (1)/patience_bar").transform.localScale.x;
        Do("wait 2");
        Assert.Equal(bar, Find("GRID (1)/patience_bar").transform.localScale.x);
        Assert.Equal(0, GM.total_coins_earned_by_user);
    }

    [Fact]
    public void A_plate1_plate_loses_its_food_in_the_plate_trigger()
    {
        Play(1);
        Cook();
        Find("plate_area_1").tag = "plate1";
        Do("drag plate_area_1 plate_wash", "wait 0.1");
        Assert.Null(Find("plate_area_1/stove_meat"));
        Assert.Equal(0, EngineHost.Errors);
    }

    [Fact]
    public void Rewards_fall_with_the_patience_left()
    {
        Preferences.SetUpgradedNumberFloat(1.5f);
        Play(8);
        GM._max_orders_per_grid = 2;
        GM._min_items_list = 3;
        GM._max_items_list = 4;
        string grid = NextOrder();
        var bar = Find(grid + "/patience_bar").GetComponent<Customer_timer_decrease>();
        (int coins, int gems)[] tiers = new[] { 1f, 4f, 3f, 4f }.Select(s => { Do("wait " + s); return (bar.coins_earned, bar.gems_earned); }).ToArray();
        Assert.Equal(new[] { (150, 1), (125, 1), (93, 0), (60, 0) }, tiers);
        Do("drag fries_1 " + grid, "wait 0.1");
        Assert.Equal(60, GM.total_coins_earned_by_user);
        Assert.Equal(0, GM.earned_gems_per_level);
    }

    [Theory]
    [InlineData(4, true)]
    [InlineData(8, false)]
    public void An_empty_patience_bar_loses_only_levels_4_to_7_and_10_to_13(int level, bool loses)
    {
        Play(level);
        GM.customer_time_to_stay = 0.5f;
        NextOrder();
        // With a 0.5 s stay the bar empties; level 4 then loses and hides canvas_1, level 8 keeps
        // playing.
        Do("wait 1.6");
        Assert.Equal(loses, Lost);
        Assert.Equal(!loses, Find("canvas_1") != null);
    }
}
