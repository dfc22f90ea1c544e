/*
 * Drives a loaded kitchen level through the host's click, drag and wait commands and checks what
 * the game leaves: stations and locks set by level and purchases, stoves and fryers cooking then
 * burning meat, plate tags built from meat and sides, the jug filling glasses, the dust bin, and
 * losses from burnt or binned food. KitchenGame holds the shared steps: Play buys a fixed set of
 * items before loading, Cook readies four meat plates, NextOrder waits for an open customer order
 * and Serve matches ready dishes to it by tag. Waits add up, so each test's command order is its
 * timeline.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Kitchen tests play a level with its items bought, cook, and serve what customers ask for.</summary>
public abstract class KitchenGame : Game
{
    protected static GameManager GM => GameManager.Instance;

    /// <summary>Buys the items of levels 3-7 and two stoves, fryers, plates of each side and glasses, then plays.</summary>
    protected static void Play(int level)
    {
        // Purchases are stored before ToKitchen loads the level, the order the set-up test also
        // uses before checking what the kitchen shows.
        Preferences.SetFriesBuyValue(1); Preferences.SetSalad1BuyValue(1); Preferences.SetSalad2BuyValue(1);
        Preferences.SetKetchupBuyValue(1); Preferences.SetRaitaBuyValue(1);
        Preferences.SetStoveBuyValue(1); Preferences.SetFryerBuyValue(1); Preferences.SetGlassOpenValue(1);
        Preferences.SetMeat1PlateBuyValue(1); Preferences.SetMeat2PlateBuyValue(1);
        // ToKitchen first sets the level opener to this level, so any level can be played without
        // winning the ones before it.
        ToKitchen(level);
    }

    /// <summary>Cooks two of each meat and puts them on plates 1, 2 (stove) and 4, 5 (fryer).</summary>
    protected static void Cook() => Do("click left_meat", "click left_meat", "click right_meat", "click right_meat", "wait 3.6",
        "drag stove_1/stove_meat plate_area_1", "drag stove_2/stove_meat plate_area_2",
        "drag fryer_1/fryer_meat plate_area_4", "drag fryer_2/fryer_meat plate_area_5");

    /// <summary>Waits for a seated customer's open order and returns its grid, as a drag target.</summary>
    protected static string NextOrder()
    {
        // Checks, then waits 0.1 s, up to 200 times, so it gives up with null after 20 s of game
        // time. A grid counts as open when it exists, its collider is on, it is scaled past 1 on x
        // and its Order_Generator holds an order; the lowest-numbered customer wins.
        for (int i = 0; i < 200; i++, Do("wait 0.1"))
            foreach (string name in Enumerable.Range(1, 6).Select(k => "customer_" + k + "/grid"))
                if (Find(name) is GameObject g && g.GetComponent<BoxCollider>().enabled && g.transform.localScale.x > 1
                    && g.GetComponent<Order_Generator>()._total_orders > 0) return name;
        return null;
    }

    /// <summary>
    /// Cells are the grid's children 0 to 2; an empty cell gives null, otherwise the Item_Done of
    /// the item placed in it.
    /// </summary>
    protected static Item_Done Item(string grid, int cell) =>
        Find(grid).transform.GetChild(cell).childCount > 0 ? Find(grid).transform.GetChild(cell).GetChild(0).GetComponent<Item_Done>() : null;

    /// <summary>
    /// Sources Serve tries in this order: the four plates Cook fills, two glasses, the first fries
    /// and the first cake plate.
    /// </summary>
    static readonly string[] Dishes = { "plate_area_1", "plate_area_2", "plate_area_4", "plate_area_5", "glass_1", "glass_2", "fries_1", "cake_plate_1" };

    /// <summary>Drags a ready dish of the right kind onto each unserved order of the grid.</summary>
    protected static void Serve(string grid)
    {
        // For each undone order in the three cells, drags the first source whose tag equals the
        // item's and that still has a Drag_Object; a glass tagged juice, for example, answers a
        // juice order. First throws when nothing matches, which fails the test there.
        for (int cell = 0; cell < 3; cell++)
            if (Item(grid, cell) is Item_Done item && !item._done_item)
                Do("drag " + Dishes.First(d => Find(d) is GameObject g && g.tag == item.tag && g.GetComponent<Drag_Object>() != null) + " " + grid);
    }

    /// <summary>
    /// A level counts as lost once a lose_popup object exists.
    /// </summary>
    protected static bool Lost => Find("lose_popup") != null;
}

public class KitchenCookingTests : KitchenGame
{
    [Fact]
    public void Kitchen_is_set_up_by_level_and_purchases()
    {
        // Level 6 with these values; the two lists name what must exist and what must be gone,
        // e.g. a stove value of 1 removes stove_lock_1 and stove_lock_2 but keeps stove_lock_3.
        Preferences.SetKetchupBuyValue(1);
        Preferences.SetStoveBuyValue(1); Preferences.SetFryerBuyValue(2); Preferences.SetMeat1PlateBuyValue(1);
        Preferences.SetCakePlateOpenValue(2); Preferences.SetGlassOpenValue(1);
        Preferences.SetMeat1BuyValue(1); Preferences.SetMeat2BuyValue(2); Preferences.SetJuiceBuyValue(1);
        ToKitchen(6);
        Assert.All(new[] { "fries_1", "salad_1_station", "salad_2_station", "ketchup_1_station", "glass_1", "glass_2",
            "stove_lock_3", "plate_lock_3", "plate_lock_5", "timer_text" }, n => Assert.NotNull(Find(n)));
        Assert.All(new[] { "raita_1_station", "glass_3", "stove_lock_1", "stove_lock_2", "fryer_lock_3", "plate_lock_2",
            "plate_lock_4", "cake_lock_3" }, n => Assert.Null(Find(n)));
        Assert.True(Get<BoxCollider>("plate_area_2").enabled);
        Assert.False(Get<BoxCollider>("plate_area_3").enabled);
        Assert.True(Get<BoxCollider>("cake_plate_3").enabled);
        // Meat values pick the sprite set: Meat1 at 1 gives left_meat_2 and Meat2 at 2 gives
        // right_meat_3, with _b on buttons and raw meat and _a in slots; level 1 at the default
        // shows left_meat_1_a.
        Assert.Equal("left_meat_2_b", Get<Image>("left_meat").sprite.name);
        Assert.Equal("left_meat_2_b", Get<SpriteRenderer>("raw_meat").sprite.name);
        Assert.Equal("left_meat_2_a", Get<SpriteRenderer>("meat_slot_1").sprite.name);
        Assert.Equal("right_meat_3_b", Get<Image>("right_meat").sprite.name);
        Assert.Equal("right_meat_3_a", Get<SpriteRenderer>("meat_slot_6").sprite.name);
        Assert.Equal("red_juice", Get<SpriteRenderer>("juice_1").sprite.name);
        Assert.Equal("01:29", Get<Text>("timer_text").text);

        // Level 1, reached after quitting level 6, must have no game timer, timer text or fries.
        Do("click pause_btn", "click quit_btn", "wait 0.1", "click level_1", "click play_1", "wait 0.1");
        Assert.Null(Find("game_timer"));
        Assert.Null(Find("timer_text"));
        Assert.Null(Find("fries_1"));
    }

    [Fact]
    public void Stove_cooks_the_meat_then_it_burns()
    {
        Play(1);
        // The drag 0.1 s after the click comes while the meat cooks; it is refused and only the
        // log line shows it.
        Do("click left_meat", "wait 0.1", "drag stove_1/stove_meat plate_area_1");
        Assert.Contains("can't be picked up", log.ToString());
        Assert.Null(Find("fryer_1/fryer_meat"));
        Assert.NotNull(Find("stove_green_1"));
        // Times add up from the click: 0.6 s red stove and fire, 1.9 s meat shown with collider
        // off, 3.7 s cooked and pickable with the red mark, 18.2 s burned.
        Do("wait 0.5");
        Assert.Equal("red_stove", Get<SpriteRenderer>("stove_1").sprite.name);
        Assert.True(Get<_2dxFX_Fire>("stove_1").enabled);
        Do("wait 1.3");
        GameObject meat = Find("stove_1/stove_meat");
        Assert.Equal("left_meat_1_a", meat.GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(meat.GetComponent<BoxCollider>().enabled);
        Do("wait 1.8");
        Assert.Equal("cooked", meat.tag);
        Assert.True(meat.GetComponent<BoxCollider>().enabled);
        Assert.Null(Find("stove_green_1"));
        Assert.NotNull(Find("stove_red_1"));
        Do("wait 14.5");
        Assert.Equal("burned", meat.tag);
        Assert.Null(Find("stove_red_1"));
    }

    [Fact]
    public void Fryer_cooks_the_second_meat_on_the_first_free_bought_fryer()
    {
        Play(1);
        // Play's fryer value of 1 lets fryer_1 and fryer_2 take meat, so the third click finds no
        // fryer and no stove is used.
        Do("click right_meat", "click right_meat", "click right_meat", "wait 0.6");
        Assert.NotNull(Find("fryer_2/fryer_meat"));
        Assert.Null(Find("fryer_3/fryer_meat"));
        Assert.Null(Find("stove_1/stove_meat"));
        Assert.True(Get<_2dxFX_Liquid>("fryer_oil_1").enabled);
        Assert.NotNull(Find("fryer_green_1"));
        Do("wait 3");
        GameObject meat = Find("fryer_1/fryer_meat");
        Assert.Equal("rcooked", meat.tag);
        Assert.Equal("right_meat_1_a", meat.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(meat.GetComponent<BoxCollider>().enabled);
        Assert.NotNull(Find("fryer_red_1"));
        Do("wait 14.5");
        Assert.Equal("rburned", meat.tag);
        Assert.Equal(0, EngineHost.Errors);
    }

    [Fact]
    public void Plates_take_meat_first_then_salad_and_sauce()
    {
        Play(7);
        // Salad on an empty plate is refused: the tag stays Untagged and the salad stays at its
        // station.
        Do("click left_meat", "click right_meat", "wait 3.6", "drag salad_1 plate_area_1");
        Assert.Equal("Untagged", Find("plate_area_1").tag);
        Assert.NotNull(Find("salad_1_station/salad_1"));
        // Moving the meat to the plate frees its stove: the reserve flag clears and the sprite
        // returns to blue_stove.
        Do("drag stove_1/stove_meat plate_area_1");
        Assert.Equal("gmeat1", Find("plate_area_1").tag);
        Assert.NotNull(Find("plate_area_1/stove_meat"));
        Assert.False(Making_Scene.ms.stove_reserved[0]);
        Assert.Equal("blue_stove", Get<SpriteRenderer>("stove_1").sprite.name);
        // Tags grow per item, gmeat1, gmeats1, gmeatsk1; on plate 4 raita then salad gives gmeatr2
        // then gmeatsr2, so the letters keep one order whatever order the sides arrive in.
        Do("drag salad_1 plate_area_1");
        Assert.Equal("gmeats1", Find("plate_area_1").tag);
        Assert.NotNull(Find("salad_1_station/salad_1"));
        Do("drag ketchup_1 plate_area_1");
        Assert.Equal("gmeatsk1", Find("plate_area_1").tag);
        Do("drag fryer_1/fryer_meat plate_area_4", "drag raita_1 plate_area_4");
        Assert.Equal("gmeatr2", Find("plate_area_4").tag);
        Do("drag salad_2 plate_area_4");
        Assert.Equal("gmeatsr2", Find("plate_area_4").tag);
        Assert.False(Meat_2.meat2_ins.fryer_reserved[0]);
        Assert.NotNull(Find("plate_area_4/salad_2"));
        Assert.NotNull(Find("plate_area_4/raita_1"));
    }

    [Fact]
    public void Jug_fills_the_open_glasses_in_turn_and_refills_a_served_one()
    {
        Play(1);
        GM._min_items_list = 2;
        GM._max_items_list = 3;
        // At 2.7 s the first glass is full and tagged juice while the second still fills; by 5.9 s
        // the second is draggable too.
        Do("wait 2.7");
        Assert.Equal("juice", Find("glass_1").tag);
        Assert.Equal(1, Find("juice_1").transform.localScale.y);
        Assert.NotEqual(1, Find("juice_2").transform.localScale.y);
        Do("wait 3.2");
        Assert.NotNull(Get<Glass_Drag>("glass_2"));
        string grid = NextOrder();
        // Serving empties glass_1 and removes its Glass_Drag until the jug refills it 3 s later.
        Do("drag glass_1 " + grid);
        Assert.True(Item(grid, 0)._done_item);
        Assert.Equal(0, Find("juice_1").transform.localScale.y);
        Assert.Null(Get<Glass_Drag>("glass_1"));
        Do("wait 3");
        Assert.Equal(1, Find("juice_1").transform.localScale.y);
        Assert.NotNull(Get<Glass_Drag>("glass_1"));
    }

    [Fact]
    public void A_glass_served_while_the_others_still_fill_leaves_none_empty()
    {
        // An open value of 2 gives three glasses; with fillig_time set first, juice_2 is still
        // part full when the first order opens, yet 20 s after serving every glass must be full.
        Preferences.SetGlassOpenValue(2);
        ToKitchen(1);
        Get<Glass_Juice>("jug").fillig_time = 5;
        GM._min_items_list = 2;
        GM._max_items_list = 3;
        string grid = NextOrder();
        Assert.NotEqual(1, Find("juice_2").transform.localScale.y);
        Do("drag glass_1 " + grid, "wait 20");
        Assert.All(new[] { "juice_1", "juice_2", "juice_3" }, n => Assert.Equal(1, Find(n).transform.localScale.y));
    }

    [Fact]
    public void Dust_bin_throws_food_away_and_frees_its_stove()
    {
        Play(1);
        // 0.6 s after binning the meat is gone from stove and bin, the stove unreserved and its
        // fire off.
        Do("click left_meat", "click right_meat", "wait 3.6", "drag stove_1/stove_meat Dust_Bin_1", "wait 0.6");
        Assert.Null(Find("stove_1/stove_meat"));
        Assert.Null(Find("Dust_Bin_1/stove_meat"));
        Assert.False(Making_Scene.ms.stove_reserved[0]);
        Assert.False(Get<_2dxFX_Fire>("stove_1").enabled);
        // A binned plate loses its meat, its Plate_Drag and its meat flag, and the next click can
        // reuse stove_1.
        Do("drag fryer_1/fryer_meat plate_area_4", "drag plate_area_4 Dust_Bin_1", "wait 0.1");
        Assert.Null(Find("plate_area_4/fryer_meat"));
        Assert.Null(Get<Plate_Drag>("plate_area_4"));
        Assert.False(Get<plate_bool_script>("plate_area_4").meat);
        Do("click left_meat", "wait 0.1");
        Assert.NotNull(Find("stove_1/stove_meat"));
        Assert.False(Lost);
    }

    [Fact]
    public void Raw_meat_sits_on_a_grill_and_leaves_a_copy()
    {
        Play(1);
        // The grill takes the raw meat and disables its collider, and the tray gets a fresh
        // draggable raw_meat for the next grill.
        Do("drag raw_meat stove_jali_1");
        Assert.NotNull(Find("stove_jali_1/raw_meat"));
        Assert.False(Get<BoxCollider>("stove_jali_1").enabled);
        Assert.True(Find("raw_meat_tray/raw_meat").GetComponent<BoxCollider>().enabled);
        Do("drag raw_meat stove_jali_2");
        Assert.NotNull(Find("stove_jali_2/raw_meat"));
        Assert.NotNull(Find("raw_meat_tray/raw_meat").GetComponent<Left_Meat_Drag>());
        Assert.Equal(new Vector3(-5, -6, 0), Find("raw_meat_tray/raw_meat").transform.position);
    }

    [Fact]
    public void Meat_goes_to_the_first_free_bought_stove_or_nowhere()
    {
        Preferences.SetStoveBuyValue(2);
        ToKitchen(1);
        // A stove value of 2 opens three stoves, so the fourth click finds none, and with no fryer
        // bought only fryer_1 cooks; once stove_2 is emptied, the next click goes there and
        // nothing logs an error.
        Do("click left_meat", "click left_meat", "click left_meat", "click left_meat", "click right_meat", "click right_meat", "wait 3.6");
        Assert.All(new[] { "stove_1", "stove_2", "stove_3" }, s => Assert.Equal(4, Find(s).transform.childCount));
        Assert.NotNull(Find("fryer_1/fryer_meat"));
        Assert.Null(Find("fryer_2/fryer_meat"));
        Do("drag stove_2/stove_meat plate_area_1", "click left_meat", "wait 0.6");
        Assert.NotNull(Find("stove_2/stove_meat"));
        Assert.Equal("red_stove", Get<SpriteRenderer>("stove_2").sprite.name);
        Assert.Equal(0, EngineHost.Errors);
    }

    [Theory]
    [InlineData(9, true)]
    [InlineData(8, false)]
    public void Burnt_meat_loses_only_levels_9_and_13(int level, bool loses)
    {
        Play(level);
        // 18.2 s after the click the fryer meat has burned; on level 9 that loses and stops the
        // game timer, on level 8 the timer runs on.
        Do("click right_meat", "wait 18.2");
        Assert.Equal("rburned", Find("fryer_1/fryer_meat").tag);
        Assert.Equal(loses, Lost);
        Assert.Equal(!loses, Get<Game_Timer>("game_timer").start_game_time);
    }

    [Theory]
    [InlineData(8, true)]
    [InlineData(9, false)]
    public void Binned_food_loses_only_levels_8_and_13(int level, bool loses)
    {
        Play(level);
        // The meat is cooked 3.6 s after the click, then binned; 0.6 s later only level 8 shows
        // the lose popup.
        Do("click left_meat", "wait 3.6", "drag stove_1/stove_meat Dust_Bin_1", "wait 0.6");
        Assert.Equal(loses, Lost);
    }
}
