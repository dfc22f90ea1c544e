/*
 * Tests the level-selection screen through the shared Game harness. Each test seeds preferences
 * and opens the screen with ToLevels. It then drives the screen with scripted clicks and waits
 * through Do, and checks buttons, popups, scene names and the settings copied into GameManager and
 * Retry_Manager. A click on a disabled button does not act; it leaves an "is off" entry in log
 * instead.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : Game
{
    [Fact]
    public void Opened_levels_are_unlocked_and_show_their_stars()
    {
        // Ratings on levels 1 to 3 leave level 4 open as the next level to play and keep level 5
        // locked, so level 4 shows its number and level 5 its lock.
        Preferences.SetLevelRating(1, 3);
        Preferences.SetLevelRating(2, 2);
        Preferences.SetLevelRating(3, 1);
        ToLevels(4);
        Assert.True(Get<Button>("level_4").enabled);
        Assert.Null(Find("level_4/lock_4"));
        Assert.NotNull(Find("level_4/number_4"));
        Assert.False(Get<Button>("level_5").enabled);
        Assert.NotNull(Find("level_5/lock_5"));
        // Star fill follows the saved rating: 3 gives 1, 2 gives 0.7, 1 gives 0.35 and the unrated
        // level 4 gives 0.
        Assert.Equal(new[] { 1f, 0.7f, 0.35f, 0f }, new[] { 1, 2, 3, 4 }.Select(n => Get<Image>("stars_" + n).fillAmount));
    }

    [Fact]
    public void Picking_a_level_copies_its_settings_and_turns_clicks_off()
    {
        ToLevels(2);
        Do("click level_2");
        var values = Get<Level_Selected_Values>("level_2");
        Assert.NotNull(Find("level_popup_2"));
        Assert.Equal(2, GameManager.Instance.level_no);
        Assert.Equal(values.level_timer, GameManager.Instance.level_timer);
        // Coins per customer is the level's required total divided by its customer count, and
        // Retry_Manager is expected to hold the same figure.
        Assert.Equal(values.total_coins_required_per_level / values._available_customers, GameManager.Instance.coins_per_customer);
        Assert.Equal(values._available_customers, GameManager.Instance.customer_on_table);
        Assert.Equal(values._max_items_list, Retry_Manager.Instance._max_items_list);
        Assert.Equal(GameManager.Instance.coins_per_customer, Retry_Manager.Instance.coins_per_customer);
        // While the popup is open, the level buttons, the scroll panel and the coin button behind
        // it are disabled; closing the popup enables them again.
        Assert.False(Get<Button>("level_1").enabled);
        Assert.False(Get<ScrollRect>("levels_panel").enabled);
        Assert.False(Get<tk2dButton>("add_coins_btn").enabled);
    }

    [Fact]
    public void Three_star_and_locked_levels_refuse()
    {
        Preferences.SetLevelRating(1, 3);
        ToLevels(1);
        // The three-star level refuses with a message, and the locked level 2 only logs. Neither
        // click copies settings, so coins_per_customer stays 0.
        Do("click level_1", "click level_2");
        Assert.Contains("You have already played that level", log.ToString());
        Assert.Contains("level_2 is off", log.ToString());
        Assert.Null(Find("level_popup_1"));
        Assert.Equal(0, GameManager.Instance.coins_per_customer);
        Assert.True(Get<Button>("level_1").enabled);
    }

    [Fact]
    public void Levels_3_to_7_need_their_item_bought()
    {
        ToLevels(4);
        // Without salad 1 bought, Play on level 3 shows an arrow and stays on this scene. Saving
        // the purchase afterwards still counts, because it is read when level 4 is clicked.
        Do("click level_3", "click play_3", "wait 0.1");
        Assert.NotNull(Find("arrow_3"));
        Assert.Equal("2LevelSelection", Scene);
        Do("click close_3");
        Preferences.SetSalad1BuyValue(1);
        Do("click level_4");
        Assert.Null(Find("arrow_4"));
        Do("click play_4", "wait 0.1");
        Assert.Equal("4Kitchen", Scene);
    }

    [Fact]
    public void Closing_the_popup_turns_clicks_back_on()
    {
        ToLevels(2);
        Do("click level_2", "click close_2");
        Assert.Null(Find("level_popup_2"));
        Assert.True(Get<Button>("level_1").enabled);
        Assert.True(Get<ScrollRect>("levels_panel").enabled);
        Assert.True(Get<tk2dButton>("add_gems_btn").enabled);
    }

    [Theory]
    [InlineData("upgrades", "3UpgradesItems")]
    [InlineData("shop", "3UpgradesItems")]
    [InlineData("home", "0MainMenu")]
    public void Buttons_go_to_their_screens(string button, string scene)
    {
        ToLevels();
        Do("click " + button, "wait 0.1");
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void Play_goes_to_the_kitchen()
    {
        ToKitchen(1);
        Assert.Equal("4Kitchen", Scene);
    }

    [Fact]
    public void Coin_and_gem_labels_follow_the_balance_and_the_dialog_opens_and_closes()
    {
        ToLevels();
        // The balance is changed after the screen is built, so the wait checks that the label
        // refreshes; gems stay at their default of 5.
        Preferences.set_balance(1234);
        Do("wait 0.1");
        Assert.Equal("1234", Get<tk2dTextMesh>("coins_label").text);
        Assert.Equal("5", Get<tk2dTextMesh>("gems_label").text);
        Do("click add_coins_btn");
        Assert.NotNull(Find("buy_dialouge"));
        Do("click close_buy_btn");
        Assert.Null(Find("buy_dialouge"));
        Do("click upgrades", "wait 0.1", "click add_gems_btn");
        Assert.NotNull(Find("gems_dialouge"));
        Assert.False(Get<tk2dButton>("item_1").enabled);
        Do("click close_buy_btn");
        Assert.Null(Find("gems_dialouge"));
        Assert.True(Get<tk2dButton>("item_1").enabled);
    }
}
