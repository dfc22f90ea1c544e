/*
 * Plays kitchen levels to their end and checks the outcome: the countdown and the offer of more
 * time for gems, pausing, winning by serving everyone, the stars and coins a score earns, and
 * which levels a result opens. PlayTimed sets GM.level_timer between picking the level and
 * pressing play, and Result forces an end by setting the score, emptying the tables and calling
 * Reward_Window_Popup.CameraMoveRIght, so the result screens can be checked without a full level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitchenResultTests : KitchenGame
{
    /// <summary>Picks the level, gives it a timer of that many seconds, and plays it.</summary>
    static void PlayTimed(int level, int seconds)
    {
        ToLevels(level);
        Do("click level_" + level);
        GM.level_timer = seconds;
        Do("click play_" + level, "wait 0.1");
    }

    /// <summary>Ends level 1 with that score: nobody left at the tables.</summary>
    static void Result(int coins)
    {
        // With no customer left, the coins alone decide between the win and lose popups.
        GM.total_coins_earned_by_user = coins;
        GM.customer_on_table = 0;
        Reward_Window_Popup.CameraMoveRIght();
        Do("wait 0.1");
    }

    static string Timer => Get<Text>("timer_text").text;

    [Fact]
    public void Timer_counts_down_and_at_zero_offers_more_time_then_the_result()
    {
        Preferences.set_gems(60);
        // A 61-second timer reads 01:00 at the start and 00:59 a second later; at zero the game
        // pauses and, with 60 gems, offers more time.
        PlayTimed(2, 61);
        GM.customer_time_to_stay = 100;
        Assert.Equal("01:00", Timer);
        Do("wait 1");
        Assert.Equal("00:59", Timer);
        Do("wait 60");
        Assert.NotNull(Find("time_canvas"));
        Assert.Null(Find("canvas_1"));
        Assert.Equal(0, Time.timeScale);
        // Declining loses the level, resumes time and spends no gems.
        Do("click close_time_btn", "wait 0.1");
        Assert.Null(Find("time_canvas"));
        Assert.True(Lost);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(60, Preferences.get_gems());
    }

    [Theory]
    [InlineData(51, true)]
    [InlineData(50, false)]
    public void More_time_is_offered_only_above_50_gems(int gems, bool offered)
    {
        Preferences.set_gems(gems);
        PlayTimed(2, 1);
        Do("wait 1");
        Assert.Equal(offered, Find("time_canvas") != null);
        Assert.Equal(!offered, Lost);
        if (!offered) return;
        // Buying costs 50 gems, so 51 leaves 1, and the timer restarts to read 00:29 half a second
        // later.
        Do("click more_time_btn", "wait 0.5");
        Assert.Equal(1, Preferences.get_gems());
        Assert.Equal("00:29", Timer);
        Assert.Null(Find("time_canvas"));
    }

    [Fact]
    public void Pause_stops_the_game_close_resumes_quit_leaves()
    {
        ToKitchen(2);
        Do("wait 1");
        string time = Timer;
        // Pausing raises the camera to 9.25 and stops time, so the timer text is unchanged when
        // Close brings the camera back.
        Do("click pause_btn");
        Assert.Null(Find("canvas_1"));
        Assert.Equal(9.25f, Camera.main.transform.position.y);
        Do("wait 2");
        Assert.Equal(0, Time.timeScale);
        Do("click close_btn");
        Assert.Equal(time, Timer);
        Assert.Equal(0, Camera.main.transform.position.y);
        Assert.Equal(1, Time.timeScale);
        Do("click pause_btn", "click quit_btn", "wait 0.1");
        Assert.Equal("2LevelSelection", Scene);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, GM.coins_per_customer);
    }

    [Fact]
    public void Serving_everyone_wins_three_stars_and_next_goes_to_the_levels()
    {
        // The seed fixes the orders, so two served customers win level 1 for 100 coins, credited
        // onto the balance of 10 the stars test also assumes.
        Do("seed 5");
        Play(1);
        Cook();
        Serve(NextOrder());
        Serve(NextOrder());
        Do("wait 2.5");
        Assert.NotNull(Find("win_popup"));
        Assert.Equal(1, Get<Image>("stars_fill").fillAmount);
        Assert.Equal("100", Get<Text>("win_coins").text);
        Assert.Equal("2", Get<Text>("win_gems").text);
        Assert.Equal(3, Preferences.GetLevelRating(1));
        Assert.Equal(100, Preferences.GetLevelCoins(1));
        Assert.Equal(110, Preferences.get_balance());
        Assert.Equal(7, Preferences.get_gems());
        Do("click next_btn", "wait 0.1");
        Assert.Equal("2LevelSelection", Scene);
        Assert.True(Get<Button>("level_2").enabled);
    }

    [Fact]
    public void A_lost_level_is_not_carried_into_the_retry()
    {
        Do("seed 5");
        Play(4);
        Do("wait 75");
        Assert.True(Lost);
        Assert.True(GM.loose_level);  // the second emptied bar, behind the result
        // Retrying and serving as in the win test must still end in the win popup.
        Do("click retry_btn", "wait 0.1");
        Cook();
        Serve(NextOrder());
        Serve(NextOrder());
        Do("wait 2.5");
        Assert.NotNull(Find("win_popup"));
    }

    [Theory]
    [InlineData("home_btn", "0MainMenu")]
    [InlineData("map_btn", "2LevelSelection")]
    public void Result_buttons_go_to_their_screens(string button, string scene)
    {
        PlayTimed(2, 1);
        Do("wait 1", "click " + button, "wait 0.1");
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void Retry_plays_the_level_again_with_its_settings()
    {
        ToLevels(11);
        Do("click level_11");
        // Snapshot of every public GameManager field after the level click; after the timer is cut
        // to 1 and runs out, Retry must restore every field, so the clock reads 02:59.
        string settings = string.Join(" ", typeof(GameManager).GetFields().Select(f => f.Name + "=" + f.GetValue(GM)));
        GM.level_timer = 1;
        Do("click play_11", "wait 1.1", "click retry_btn", "wait 0.1");
        Assert.Equal("4Kitchen", Scene);
        Assert.Equal(settings, string.Join(" ", typeof(GameManager).GetFields().Select(f => f.Name + "=" + f.GetValue(GM))));
        Assert.Equal("02:59", Timer);
    }

    [Theory]
    [InlineData(50, 0, 0)]
    [InlineData(76, 0, 0.35f)]
    [InlineData(77, 0, 0.7f)]
    [InlineData(100, 0, 1)]
    [InlineData(100, 80, 1)]
    [InlineData(70, 80, 0)]
    [InlineData(90, 80, 0.7f)]
    public void Stars_follow_the_coins_and_only_the_gain_over_the_best_is_credited(int coins, int best, float stars)
    {
        Preferences.SetLevelCoins(1, best);
        Preferences.SetLevelRating(1, best / 40);  // the stars the best earned: 80 of 100 is two
        ToKitchen(1);
        Result(coins);
        // A star fill above 0 is a win, storing the coins and crediting coins - best: 90 over 80
        // stores 90 and lifts the balance from 10 to 20, while 70 loses and keeps 80.
        bool win = stars > 0;
        Assert.Equal(win, Find("win_popup") != null);
        Assert.Equal(!win, Lost);
        Assert.Equal(win ? coins : best, Preferences.GetLevelCoins(1));
        Assert.Equal(10 + (win ? coins - best : 0), Preferences.get_balance());
        if (win) Assert.Equal(stars, Get<Image>("stars_fill").fillAmount);
        else Assert.Equal(coins.ToString(), Get<Text>("lose_coins").text);
    }

    [Theory]
    [InlineData(1, 60, 1)]
    [InlineData(1, 80, 2)]
    [InlineData(1, 100, 2)]
    [InlineData(3, 100, 3)]
    public void Only_two_or_three_stars_on_the_newest_level_open_the_next(int opened, int coins, int openedAfter)
    {
        ToKitchen(1);
        // Set after loading, since ToKitchen(1) itself sets the opener to 1.
        Preferences.SetLevelOpenerNumber(opened);
        Result(coins);
        Assert.Equal(openedAfter, Preferences.GetLevelOpenerNumber());
    }
}
