/*
 * Tests the upgrades screen: buying items, paging, the shop tabs and the rewarded-video counters.
 * After each purchase a test reads the balance, the saved item level, the multiplier from
 * GetUpgradedNumberFloat and which child objects and buttons are shown. The balances used work out
 * the prices: meat 1 costs 150 at level 0 and 400 at level 1 and is maxed at level 2, and item 2
 * costs 200.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UpgradesTests : Game
{
    /// <summary>
    /// Reaches the upgrades scene from the main menu by way of level selection.
    /// </summary>
    static void ToUpgrades() => Do("click play", "wait 0.1", "click upgrades", "wait 0.1");

    // Opens the item's popup, waits for its buttons (1 s), confirms; the popup shrinks away in 0.5 s.
    static void Buy(string item) => Do("click " + item, "wait 1", "click buy_btn", "wait 0.6");

    static int Coins => Preferences.get_balance();

    [Fact]
    public void Items_show_their_saved_level_price_and_the_next_levels_recommendation()
    {
        // A stove at level 2 counts as maxed, so item_3 loses its tag and its button.
        Preferences.SetMeat1BuyValue(1);
        Preferences.SetStoveBuyValue(2);
        Preferences.SetJuiceBuyValue(1);
        ToLevels(4);
        Do("click level_4", "click close_4", "click upgrades", "wait 0.1");
        Assert.NotNull(Find("item_1/meat1_level_1"));
        Assert.Null(Find("item_1/meat1_level_0"));
        Assert.Equal("400", Get<tk2dTextMesh>("item_1/meat1_price_1").text);
        Assert.NotNull(Find("item_2/meat2_price_0"));
        Assert.Equal("Untagged", Find("item_3").tag);
        Assert.False(Get<tk2dButton>("item_3").enabled);
        // Juice at level 1 shows as bought with its button off. With level 4 reached, salad 1 on
        // page 3 is recommended while fries and salad 2 are not.
        Do("click right_arrow");
        Assert.NotNull(Find("juice_bought"));
        Assert.Null(Find("juice_price"));
        Assert.False(Get<tk2dButton>("item_7").enabled);
        Assert.NotNull(Find("fries_price"));
        Assert.Null(Find("fries_recommended"));
        Do("click right_arrow");
        Assert.NotNull(Find("salad1_recommended"));
        Assert.Null(Find("salad2_recommended"));
    }

    [Fact]
    public void Cancel_closes_the_popup_and_buying_takes_the_price_and_levels_up()
    {
        Preferences.set_balance(500);
        ToUpgrades();
        // The popup's buttons come on only after 1 s, so an immediate buy click is just logged as
        // off; item_2 stays disabled while the popup is open.
        Do("click item_1", "click buy_btn");
        Assert.Contains("buy_btn is off", log.ToString());
        Assert.False(Get<tk2dButton>("item_2").enabled);
        Do("wait 1", "click cancel_btn", "wait 0.6");
        Assert.Null(Find("buy_popup"));
        Assert.True(Get<tk2dButton>("item_2").enabled);
        Assert.Equal(500, Coins);
        Do("click item_1", "wait 1");
        Assert.Equal(Vector3.one, Find("buy_popup").transform.localScale);  // the second opening is seen again
        Do("click buy_btn", "wait 0.6");
        Assert.Null(Find("buy_popup"));
        // 500 - 150 leaves 350, which is shown on the label and saved, and the item now shows
        // level 1 with the 400 price.
        Assert.Equal(350, Coins);
        Assert.Equal("350", Get<tk2dTextMesh>("coins_label").text);
        Assert.Equal(1, Preferences.GetMeat1BuyValue());
        Assert.NotNull(Find("item_1/meat1_level_1"));
        Assert.Null(Find("item_1/meat1_price_0"));
        Assert.Equal("400", Get<tk2dTextMesh>("item_1/meat1_price_1").text);
        Assert.True(Get<tk2dButton>("item_1").enabled);
    }

    [Fact]
    public void Arrows_page_through_the_items_and_done_goes_to_level_selection()
    {
        ToUpgrades();
        // There are three pages: the left arrow exists only beyond page 1, and the right arrow is
        // gone on page 3.
        Do("click right_arrow");
        Assert.Null(Find("page_1"));
        Assert.NotNull(Find("page_2"));
        Assert.NotNull(Find("left_arrow"));
        Do("click right_arrow");
        Assert.NotNull(Find("page_3"));
        Assert.Null(Find("right_arrow"));
        Do("click left_arrow", "click left_arrow");
        Assert.NotNull(Find("page_1"));
        Assert.Null(Find("page_2"));
        Assert.Null(Find("left_arrow"));
        Assert.NotNull(Find("right_arrow"));
        Do("click done", "wait 0.1");
        Assert.Equal("2LevelSelection", Scene);
    }

    [Fact]
    public void Shop_tabs_switch_panels_and_packs_add_their_amounts()
    {
        ToUpgrades();
        Do("click gems_tab", "wait 0.3");
        Assert.Null(Find("coins_panel"));
        Do("click gems_pack_1", "click gems_pack_2", "click gems_pack_3");
        // Gems start at 5 and the packs add 10, 100 and 200. Coins start at 10 and the packs add
        // 100, 1000 and 1500.
        Assert.Equal(5 + 10 + 100 + 200, Preferences.get_gems());
        Do("click coins_tab", "wait 0.3");
        Assert.Null(Find("gems_panel"));
        Do("click coins_pack_1", "click coins_pack_2", "click coins_pack_3");
        Assert.Equal(10 + 100 + 1000 + 1500, Coins);
    }

    [Fact]
    public void Price_is_checked_against_the_balance()
    {
        // 149 is one short of the 150 price. Nothing is taken, the sorry popup moves to the
        // origin, and item_1 stays disabled until sorry_close_btn sends the popup back off screen.
        Preferences.set_balance(149);
        ToUpgrades();
        Buy("item_1");
        Assert.Equal(149, Coins);
        Assert.Equal(0, Preferences.GetMeat1BuyValue());
        Assert.Equal(Vector3.zero, Find("sorry_popup").transform.localPosition);
        Assert.False(Get<tk2dButton>("item_1").enabled);
        Do("click sorry_close_btn", "wait 0.6");
        Assert.Equal(new Vector3(-7.76f, 5.43f, 0), Find("sorry_popup").transform.localPosition);
        Assert.True(Get<tk2dButton>("item_1").enabled);
        Preferences.set_balance(150);
        Buy("item_1");
        Assert.Equal(0, Coins);
        Assert.Equal(1, Preferences.GetMeat1BuyValue());
    }

    [Fact]
    public void A_maxed_item_goes_off_and_stays_off_after_later_popups()
    {
        // 750 covers meat 1 twice (150 + 400) and item 2 (200), leaving nothing for item 3.
        Preferences.set_balance(750);
        ToUpgrades();
        Buy("item_1");
        Buy("item_1");
        Assert.Equal(2, Preferences.GetMeat1BuyValue());
        Assert.NotNull(Find("item_1/meat1_level_2"));
        Assert.Equal("Untagged", Find("item_1").tag);
        Buy("item_2");
        Buy("item_3");   // no coins left: the sorry popup
        Do("click sorry_close_btn", "wait 0.6", "click item_1");
        // Later popups re-enable the other buttons, but the maxed item_1 must keep both its button
        // and its collider off, so a click on it is only logged.
        Assert.False(Get<tk2dButton>("item_1").enabled);
        Assert.False(Get<BoxCollider>("item_1").enabled);
        Assert.Contains("item_1 is off", log.ToString());
        Assert.True(Get<tk2dButton>("item_3").enabled);
        Assert.Equal(0, Coins);
    }

    [Fact]
    public void Meat_juice_fries_salads_ketchup_and_raita_raise_the_multiplier_by_0_3()
    {
        Preferences.set_balance(5300);   // every item's first price
        ToUpgrades();
        // Each item listed here adds 0.3 to the multiplier per purchase, and the others leave it
        // unchanged. The right-arrow clicks before items 6 and 11 match pages holding items 1–5,
        // 6–10 and 11–14.
        int[] raising = { 1, 2, 7, 9, 11, 12, 13, 14 };
        for (int i = 1; i <= 14; i++)
        {
            if (i == 6 || i == 11) Do("click right_arrow");
            float before = Preferences.GetUpgradedNumberFloat();
            Buy("item_" + i);
            // The last argument compares to 4 decimal places, because float sums of 0.3 are not
            // exact.
            Assert.Equal(raising.Contains(i) ? 0.3f : 0f, Preferences.GetUpgradedNumberFloat() - before, 4);
            // single-level items (juice, fries, salads, ketchup, raita) are maxed by one purchase
            Assert.Equal(i == 7 || i == 9 || i > 10, !Get<tk2dButton>("item_" + i).enabled);
        }
        Assert.Equal(0, Coins);
    }

    [Fact]
    public void Video_counters_wrap_and_pay_once_per_cycle()
    {
        // Starting the three-video gem counter at 2 makes its first click complete a cycle.
        Preferences.SetThreeAdsGems(2);
        ToUpgrades();
        // Each click advances a counter shown by a numbered child. The two-video coin counter pays
        // 1000 when it wraps to 0, the three-video one pays 1500, and the clicks in between pay
        // nothing.
        Do("click two_videos_coins");
        Assert.NotNull(Find("two_videos_coins_1"));
        Assert.Null(Find("two_videos_coins_0"));
        Assert.Equal(10, Coins);
        Do("click two_videos_coins");
        Assert.NotNull(Find("two_videos_coins_0"));
        Assert.Equal(1010, Coins);
        Do("click two_videos_coins", "click two_videos_coins");
        Assert.Equal(2010, Coins);
        Do("click three_videos_coins", "click three_videos_coins");
        Assert.NotNull(Find("three_videos_coins_2"));
        Assert.Equal(2010, Coins);
        Do("click three_videos_coins");
        Assert.NotNull(Find("three_videos_coins_0"));
        Assert.Equal(3510, Coins);
        Do("click gems_tab", "wait 0.3");
        Assert.NotNull(Find("three_videos_gems_2"));
        // On the gem side the three-video counter pays 200 when it wraps and the two-video one
        // pays 100, so 5 becomes 205 and then 305.
        Do("click three_videos_gems", "click two_videos_gems");
        Assert.Equal(205, Preferences.get_gems());
        Do("click two_videos_gems");
        Assert.Equal(305, Preferences.get_gems());
    }

    [Fact]
    public void Saved_levels_show_again_on_a_later_visit()
    {
        // 550 buys meat 1 at 150 and then at 400; leaving the scene and coming back shows that
        // both levels were saved.
        Preferences.set_balance(550);
        ToUpgrades();
        Buy("item_1");
        Do("click done", "wait 0.1", "click upgrades", "wait 0.1");
        Assert.NotNull(Find("item_1/meat1_level_1"));
        Assert.NotNull(Find("item_1/meat1_price_1"));
        Buy("item_1");
        Assert.Equal(0, Coins);
        Do("click done", "wait 0.1", "click upgrades", "wait 0.1");
        Assert.NotNull(Find("item_1/meat1_level_2"));
        Assert.False(Get<tk2dButton>("item_1").enabled);
    }
}
