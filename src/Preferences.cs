/*
 * Static wrappers around Unity PlayerPrefs that save and load the game's persisted values: the
 * level opener number, coin and gem balances, a rating and a coin count for each level, purchase
 * or unlock values for kitchen items, an upgrade number kept as both int and float, and ad reward
 * counters. Each Set writes one fixed key and its Get reads that same key, returning a default
 * when the key has never been written. Nothing is cached, so every call goes straight to
 * PlayerPrefs, and nothing here calls PlayerPrefs.Save. Renaming any key string makes values
 * already saved under the old key unreadable.
 */
using UnityEngine;

public class Preferences : MonoBehaviour
{
    /// <summary>
    /// DeleteAll removes every PlayerPrefs key the app has, including keys not written here, so
    /// afterwards each getter below returns its default, such as 1 for the level opener, 10 coins
    /// and 5 gems.
    /// </summary>
    public static void DeletePrefe()
    {
        PlayerPrefs.DeleteAll();
    }
    public static void SetLevelOpenerNumber(int ValueSet)
    {
        PlayerPrefs.SetInt("LevelOpener", ValueSet);
    }
    /// <summary>
    /// Returns 1 until SetLevelOpenerNumber has stored a value.
    /// </summary>
    public static int GetLevelOpenerNumber()
    {
        return PlayerPrefs.GetInt("LevelOpener", 1);
    }
    /// <summary>
    /// Overwrites the balance. Callers that add or spend coins must read get_balance first and
    /// write back the new total.
    /// </summary>
    public static void set_balance(int n)
    {
        PlayerPrefs.SetInt("game_total_coins", n);
    }
    /// <summary>
    /// A fresh save starts with 10 coins.
    /// </summary>
    public static int get_balance()
    {
        return PlayerPrefs.GetInt("game_total_coins",10);
    }
    public static void set_gems(int n)
    {
        PlayerPrefs.SetInt("game_total_gems", n);
    }
    /// <summary>
    /// A fresh save starts with 5 gems.
    /// </summary>
    public static int get_gems()
    {
        return PlayerPrefs.GetInt("game_total_gems", 5);
    }
    /// <summary>
    /// The key is the prefix plus the level number, so level 3 uses "LevelRating_3" and each level
    /// has its own entry.
    /// </summary>
    public static void SetLevelRating(int LevelNum,int ValueSet)
    {
        PlayerPrefs.SetInt("LevelRating_"+LevelNum.ToString(), ValueSet);
    }
    public static int GetLevelRating(int LevelNum)
    {
        // Returns 0 for any level that has never been rated.
        return PlayerPrefs.GetInt("LevelRating_" + LevelNum.ToString(), 0);
    }
    /// <summary>
    /// Uses a separate "LevelCoinsPrev_" key for each level, apart from the global balance in
    /// game_total_coins.
    /// </summary>
    public static void SetLevelCoins(int LevelNum, int ValueSet)
    {
        PlayerPrefs.SetInt("LevelCoinsPrev_" + LevelNum.ToString(), ValueSet);
    }
    public static int GetLevelCoins(int LevelNum)
    {
        return PlayerPrefs.GetInt("LevelCoinsPrev_" + LevelNum.ToString(), 0);
    }
    /// <summary>
    /// Every buy, open and ad getter from here down defaults to 0, so an item that was never stored
    /// reads as 0.
    /// </summary>
    public static void SetMeat1BuyValue(int n)
    {
        PlayerPrefs.SetInt("meat1buyvalue", n);
    }
    public static int GetMeat1BuyValue()
    {
        return PlayerPrefs.GetInt("meat1buyvalue", 0);
    }
    public static void SetMeat2BuyValue(int n)
    {
        PlayerPrefs.SetInt("meat2buyvalue", n);
    }
    public static int GetMeat2BuyValue()
    {
        return PlayerPrefs.GetInt("meat2buyvalue",0);
    }
    public static void SetStoveBuyValue(int n)
    {
        PlayerPrefs.SetInt("stovevalue", n);
    }
    public static int GetStoveBuyValue()
    {
        return PlayerPrefs.GetInt("stovevalue", 0);
    }
    public static void SetFryerBuyValue(int n)
    {
        PlayerPrefs.SetInt("fryervalue", n);
    }
    public static int GetFryerBuyValue()
    {
        return PlayerPrefs.GetInt("fryervalue", 0);
    }
    public static void SetMeat1PlateBuyValue(int n)
    {
        PlayerPrefs.SetInt("meat1platevalue", n);
    }
    public static int GetMeat1PlateBuyValue()

    {
        return PlayerPrefs.GetInt("meat1platevalue", 0);
    }
    public static void SetMeat2PlateBuyValue(int n)
    {
        PlayerPrefs.SetInt("meat2platevalue", n);
    }
    public static int GetMeat2PlateBuyValue()

    {
        return PlayerPrefs.GetInt("meat2platevalue", 0);
    }
    public static void SetJuiceBuyValue(int n)
    {
        PlayerPrefs.SetInt("juicevalue", n);
    }
    public static int GetJuiceBuyValue()
    {
        return PlayerPrefs.GetInt("juicevalue", 0);
    }
    public static void SetGlassOpenValue(int n)
    {
        PlayerPrefs.SetInt("glassopenvalue", n);
    }
    public static int GetGlassOpenValue()
    {
        return PlayerPrefs.GetInt("glassopenvalue", 0);
    }
    /// <summary>
    /// The stored key is "freesvalues", and existing saves depend on that exact string.
    /// </summary>
    public static void SetFriesBuyValue(int n)
    {
        PlayerPrefs.SetInt("freesvalues", n);
    }
    public static int GetFriesBuyValue()
    {
        return PlayerPrefs.GetInt("freesvalues", 0);
    }
    public static void SetCakePlateOpenValue(int n)
    {
        PlayerPrefs.SetInt("cakevalue", n);
    }
    public static int GetCakePlateOpenValue()
    {
        return PlayerPrefs.GetInt("cakevalue", 0);
    }
    public static void SetSalad1BuyValue(int n)
    {
        PlayerPrefs.SetInt("salad1values", n);
    }
    public static int GetSalad1BuyValue()
    {
        return PlayerPrefs.GetInt("salad1values", 0);
    }
    public static void SetSalad2BuyValue(int n)
    {
        PlayerPrefs.SetInt("salad2values", n);
    }
    public static int GetSalad2BuyValue()
    {
        return PlayerPrefs.GetInt("salad2values", 0);
    }
    public static void SetKetchupBuyValue(int n)
    {
        PlayerPrefs.SetInt("ketchupvalues", n);
    }
    public static int GetKetchupBuyValue()
    {
        return PlayerPrefs.GetInt("ketchupvalues", 0);
    }
    public static void SetRaitaBuyValue(int n)
    {
        PlayerPrefs.SetInt("raitavalues", n);
    }
    public static int GetRaitaBuyValue()
    {
        return PlayerPrefs.GetInt("raitavalues", 0);
    }
    public static void SetUpgradedNumber(int n)
    {
        PlayerPrefs.SetInt("upgradedval", n);
    }
    /// <summary>
    /// Defaults to 1, unlike the buy values, which default to 0.
    /// </summary>
    public static int GetUpgradedNumber()
    {
        return PlayerPrefs.GetInt("upgradedval", 1);
    }
    /// <summary>
    /// Stored under its own key, apart from the int upgrade number. This class does not keep the
    /// two in step, and the float defaults to 1.0.
    /// </summary>
    public static void SetUpgradedNumberFloat(float n)
    {
        PlayerPrefs.SetFloat("upgradedvalfloat", n);
    }
    public static float GetUpgradedNumberFloat()
    {
        return PlayerPrefs.GetFloat("upgradedvalfloat", 1.0f);
    }

    /// <summary>
    /// Ad reward counters for coins and gems, each under its own key.
    /// </summary>
    public static void SetTwoAdsCoins(int n)
    {
        PlayerPrefs.SetInt("twoadscoins", n);
    }
    public static int GetTwoAdsCoins()
    {
        return PlayerPrefs.GetInt("twoadscoins", 0);
    }
    public static void SetThreeAdsCoins(int n)
    {
        PlayerPrefs.SetInt("threeadscoins", n);
    }
    public static int GetThreeAdsCoins()
    {
        return PlayerPrefs.GetInt("threeadscoins", 0);
    }
    public static void SetTwoAdsGems(int n)
    {
        PlayerPrefs.SetInt("twoadsgems", n);
    }
    public static int GetTwoAdsGems()
    {
        return PlayerPrefs.GetInt("twoadsgems", 0);
    }
    public static void SetThreeAdsGems(int n)
    {
        PlayerPrefs.SetInt("threeadsgems", n);
    }
    public static int GetThreeAdsGems()
    {
        return PlayerPrefs.GetInt("threeadsgems", 0);
    }
    void CommentedItems()
    {
    }
}
