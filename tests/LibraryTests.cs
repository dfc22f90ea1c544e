/*
 * Calls the elnerex helpers and the Preferences store directly, using the Game harness only to
 * reach scenes that hold the objects involved. Each helper is called with either an object name or
 * a GameObject, and the component it touches is then inspected. Tweened helpers are checked after
 * a wait longer than their duration. The Preferences test drives every getter and setter pair from
 * one table, so defaults, round trips and the reset are checked the same way.
 */
using System;
using System.Linq;
using ralsanix;
using UnityEngine;
using Xunit;

public class LibraryTests : Game
{
    [Fact]
    public void Elnerex_helpers_act_on_named_and_given_objects()
    {
        Do("click play", "wait 0.1", "click upgrades", "wait 0.1");
        GameObject item = Find("item_2"), popup = Get<Upgrades_Items>("upgrades_items").buy_popup;
        // A new particle system named fx gives particle_play a target that can be found by name.
        var fx = new GameObject("fx").AddComponent<ParticleSystem>();
        elnerex.col_off("item_1");
        Assert.False(Get<BoxCollider>("item_1").enabled);
        elnerex.col_on(Find("item_1"));
        Assert.True(Get<BoxCollider>("item_1").enabled);
        elnerex.but_off(item);
        Assert.False(item.GetComponent<tk2dButton>().enabled);
        elnerex.sprite_off("meat1_level_0");
        Assert.False(Get<SpriteRenderer>("meat1_level_0").enabled);
        elnerex.animator_off(popup);
        Assert.False(popup.GetComponent<Animator>().enabled);
        elnerex.particle_play("fx");
        Assert.True(fx.isPlaying);
        elnerex.sound_play("click_3");
        Assert.True(Get<AudioSource>("click_3").isPlaying);
        // Both tweens run for 0.2 s, so the 0.3 s wait lets them finish and exact end values can
        // be compared: scale leaves z at 1 and move leaves z at 0.
        elnerex.scale("done", 0.5f, 0.25f, 0.2f);
        elnerex.move(item, 1f, 2f, 0.2f);
        Do("wait 0.3");
        Assert.Equal(new Vector3(0.5f, 0.25f, 1), Find("done").transform.localScale);
        Assert.Equal(new Vector3(1, 2, 0), item.transform.localPosition);
    }

    [Fact]
    public void Click_plays_one_of_the_18_click_sounds()
    {
        ToLevels();
        Transform box = Find("click_sounds").transform;
        var sounds = Enumerable.Range(0, box.childCount).Select(i => box.GetChild(i).GetComponent<AudioSource>()).ToList();
        // Seeding makes the random choice repeatable. One click starts exactly one sound, and the
        // 300 further clicks, with no wait between them, are expected to have started all 18.
        Do("seed 3");
        elnerex.click();
        Assert.Single(sounds, s => s.isPlaying);
        for (int i = 0; i < 300; i++) elnerex.click();
        Assert.Equal(18, sounds.Count(s => s.isPlaying));
    }

    [Fact]
    public void Preferences_return_what_was_stored_or_their_default()
    {
        // Each row pairs a setter with its getter and with the value the getter returns when
        // nothing is stored; the rating and coins rows use level 7 as a sample.
        var table = new (Action<int> set, Func<int> get, int byDefault)[]
        {
            (Preferences.SetLevelOpenerNumber, Preferences.GetLevelOpenerNumber, 1),
            (Preferences.set_balance, Preferences.get_balance, 10),
            (Preferences.set_gems, Preferences.get_gems, 5),
            (n => Preferences.SetLevelRating(7, n), () => Preferences.GetLevelRating(7), 0),
            (n => Preferences.SetLevelCoins(7, n), () => Preferences.GetLevelCoins(7), 0),
            (Preferences.SetMeat1BuyValue, Preferences.GetMeat1BuyValue, 0),
            (Preferences.SetMeat2BuyValue, Preferences.GetMeat2BuyValue, 0),
            (Preferences.SetStoveBuyValue, Preferences.GetStoveBuyValue, 0),
            (Preferences.SetFryerBuyValue, Preferences.GetFryerBuyValue, 0),
            (Preferences.SetMeat1PlateBuyValue, Preferences.GetMeat1PlateBuyValue, 0),
            (Preferences.SetMeat2PlateBuyValue, Preferences.GetMeat2PlateBuyValue, 0),
            (Preferences.SetJuiceBuyValue, Preferences.GetJuiceBuyValue, 0),
            (Preferences.SetGlassOpenValue, Preferences.GetGlassOpenValue, 0),
            (Preferences.SetFriesBuyValue, Preferences.GetFriesBuyValue, 0),
            (Preferences.SetCakePlateOpenValue, Preferences.GetCakePlateOpenValue, 0),
            (Preferences.SetSalad1BuyValue, Preferences.GetSalad1BuyValue, 0),
            (Preferences.SetSalad2BuyValue, Preferences.GetSalad2BuyValue, 0),
            (Preferences.SetKetchupBuyValue, Preferences.GetKetchupBuyValue, 0),
            (Preferences.SetRaitaBuyValue, Preferences.GetRaitaBuyValue, 0),
            (Preferences.SetUpgradedNumber, Preferences.GetUpgradedNumber, 1),
            (Preferences.SetTwoAdsCoins, Preferences.GetTwoAdsCoins, 0),
            (Preferences.SetThreeAdsCoins, Preferences.GetThreeAdsCoins, 0),
            (Preferences.SetTwoAdsGems, Preferences.GetTwoAdsGems, 0),
            (Preferences.SetThreeAdsGems, Preferences.GetThreeAdsGems, 0),
        };
        int[] Values() => table.Select(p => p.get()).ToArray();
        var defaults = table.Select(p => p.byDefault);
        Assert.Equal(defaults, Values());
        Assert.Equal(1f, Preferences.GetUpgradedNumberFloat());
        // Row i stores 100 + i, so every row holds a distinct value and a getter reading another
        // row's key would show as a mismatch.
        for (int i = 0; i < table.Length; i++) table[i].set(100 + i);
        Preferences.SetUpgradedNumberFloat(2.5f);
        Assert.Equal(Enumerable.Range(100, table.Length), Values());
        Assert.Equal(2.5f, Preferences.GetUpgradedNumberFloat());
        // Level 8 still reads 0 after level 7 was set, which shows that ratings are kept per
        // level.
        Assert.Equal(0, Preferences.GetLevelRating(8));
        // After DeletePrefe every getter, including the float multiplier, falls back to its
        // default.
        Preferences.DeletePrefe();
        Assert.Equal(defaults, Values());
        Assert.Equal(1f, Preferences.GetUpgradedNumberFloat());
    }
}
