/*
 * Tracks progress toward coin and gem bonuses in four counters stored through Preferences, and
 * credits the bonus when a counter completes its cycle. Each counter's value is used as an index
 * into a matching array of text objects, and the entry at that index is the one made active. Awake
 * shows the entries for the stored counts. Each Adding...Ads method hides the current entry,
 * advances its counter and shows the next entry; when the counter passes its limit, it resets the
 * counter to zero and calls the static AddingCoins or AddingGems. The two coroutines switch the
 * visible panel between coins and gems and set animation flags on fixed child slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ralsanix;


public class Buy_Coins_Gems : MonoBehaviour {


    public GameObject coins;
    public GameObject gems;
    public GameObject buy_dialouge;

    /// <summary>
    /// The entry whose index equals the stored two-step coin counter is the one shown, so this
    /// array needs at least two entries (indices 0 and 1).
    /// </summary>
    public GameObject[] video_ad_text_2;
    /// <summary>
    /// Indexed by the three-step coin counter, which takes the values 0, 1 and 2, so this array
    /// needs at least three entries.
    /// </summary>
    public GameObject[] video_ad_text_3;

    /// <summary>
    /// Gem counterparts of the two arrays above, with the same size needs, indexed by the gem
    /// counters.
    /// </summary>
    public GameObject[] video_ad_text_2_gems;
    public GameObject[] video_ad_text_3_gems;

    /// <summary>
    /// Only activates entries and never deactivates any, so every entry except the current one must
    /// start inactive in the scene for just one to show. A stored counter outside an array's range
    /// throws IndexOutOfRangeException here.
    /// </summary>
    private void Awake()
    {
      

        video_ad_text_2[Preferences.GetTwoAdsCoins()].SetActive(true);
        video_ad_text_3[Preferences.GetThreeAdsCoins()].SetActive(true);
        video_ad_text_2_gems[Preferences.GetTwoAdsGems()].SetActive(true);
        video_ad_text_3_gems[Preferences.GetThreeAdsGems()].SetActive(true);

       

    }



    // Use this for initialization
    void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {

	}






   

    /// <summary>
    /// Relies on child order: slot 2 must carry Do_Shake and Do_Scale, and every child of slot 4
    /// must carry Do_Scale, or GetComponent yields nothing and the assignment throws. The shake
    /// flag and the panel switch happen at once, and the scale flags follow 0.2 s later.
    /// </summary>
    IEnumerator CoinsEnable()
    {
        elnerex.click();

        transform.gameObject.transform.GetChild(2).GetComponent<Do_Shake>().do_shake = true;

        coins.SetActive(true);
        gems.SetActive(false );

        yield return new WaitForSeconds(0.2f);

        transform.gameObject.transform.GetChild(2).GetComponent<Do_Scale>().do_scale_en = true;

        for (int i = 0; i < transform.gameObject.transform.GetChild(4).childCount; i++)
        {
            transform.gameObject.transform.GetChild(4).GetChild(i).GetComponent<Do_Scale>().do_scale_en = true;
        }
    }


    /// <summary>
    /// Mirror of CoinsEnable that uses child slots 3 and 5 and turns the gems panel on.
    /// </summary>
    IEnumerator GemsEnable()
    {
        elnerex.click();

        transform.gameObject.transform.GetChild(3).GetComponent<Do_Shake>().do_shake = true;

        gems.SetActive(true);
        coins.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        transform.gameObject.transform.GetChild(3).GetComponent<Do_Scale>().do_scale_en = true;

        for (int i = 0; i < transform.gameObject.transform.GetChild(5).childCount; i++)
        {
            transform.gameObject.transform.GetChild(5).GetChild(i).GetComponent<Do_Scale>().do_scale_en = true;
        }
    }





    /// <summary>
    /// The counter runs 0 then 1, and the call that would make it 2 resets it and pays out. Trace
    /// from 1: entry 1 is hidden, the counter becomes 2, the first check fails, the second resets
    /// it to 0, shows entry 0 and adds 1000 coins through AddingCoins(2).
    /// </summary>
    public void AddingCoinsTwoAds()
    {
        print("Preferences.GetTwoAdsCoins : "+Preferences.GetTwoAdsCoins());

        video_ad_text_2[Preferences.GetTwoAdsCoins()].SetActive(false);

        Preferences.SetTwoAdsCoins(Preferences.GetTwoAdsCoins() + 1);

        // The counter is read again after the write, so both checks see the new value; the two
        // conditions exclude each other, so exactly one branch runs.
        if (Preferences.GetTwoAdsCoins() <= 1)
        {
            video_ad_text_2[Preferences.GetTwoAdsCoins()].SetActive(true);
        }
        if (Preferences.GetTwoAdsCoins() > 1)
        {

            Preferences.SetTwoAdsCoins(0);
            video_ad_text_2[Preferences.GetTwoAdsCoins()].SetActive(true);
            Buy_Coins_Gems.AddingCoins(2);
           
        }





    }

    /// <summary>
    /// Same cycle with three steps: the counter runs 0, 1, 2, and the step from 2 resets it to 0
    /// and calls AddingCoins(3), which adds 1500 coins.
    /// </summary>
    public void AddingCoinsThreeAds()
    {
        print("Preferences.GetThreeAdsCoins : " + Preferences.GetThreeAdsCoins());

        video_ad_text_3[Preferences.GetThreeAdsCoins()].SetActive(false);
        Preferences.SetThreeAdsCoins(Preferences.GetThreeAdsCoins() + 1);
        if (Preferences.GetThreeAdsCoins() <=2)
        {
            video_ad_text_3[Preferences.GetThreeAdsCoins()].SetActive(true);
        }
        if (Preferences.GetThreeAdsCoins() >2)
        {

            Preferences.SetThreeAdsCoins(0);
            video_ad_text_3[Preferences.GetThreeAdsCoins()].SetActive(true);
            Buy_Coins_Gems.AddingCoins(3);
           
        }





    }



    /// <summary>
    /// Credits the coin balance by tier: n of 1 adds 100, 2 adds 1000 and 3 adds 1500. Any other n
    /// only plays the click sound. It is static, so the counter methods above call it without an
    /// instance.
    /// </summary>
    public static void AddingCoins(int n)
    {
        elnerex.click();

        if (n == 1)
        {

            print("buyed");
            
            
            Preferences.set_balance(Preferences.get_balance() + 100);
        }


        if (n == 2)
        {
            Preferences.set_balance(Preferences.get_balance() + 1000);
        }
        if (n == 3)
        {
            Preferences.set_balance(Preferences.get_balance() + 1500);
        }


    }





    /// <summary>
    /// Gem version of the two-step cycle; on reset it calls AddingGems(2), which adds 100 gems.
    /// </summary>
    public void AddingGemsTwoAds()
    {
        video_ad_text_2_gems[Preferences.GetTwoAdsGems()].SetActive(false);
        Preferences.SetTwoAdsGems(Preferences.GetTwoAdsGems() + 1);
        if (Preferences.GetTwoAdsGems() <= 1)
        {
            video_ad_text_2_gems[Preferences.GetTwoAdsGems()].SetActive(true);
        }
        if (Preferences.GetTwoAdsGems() > 1)
        {

            Preferences.SetTwoAdsGems(0);
            video_ad_text_2_gems[Preferences.GetTwoAdsGems()].SetActive(true);
            Buy_Coins_Gems.AddingGems(2);
           
        }





    }

    /// <summary>
    /// Three-step gem cycle; on reset AddingGems(3) adds 200 gems.
    /// </summary>
    public void AddingGemsThreeAds()
    {
        video_ad_text_3_gems[Preferences.GetThreeAdsGems()].SetActive(false);
        Preferences.SetThreeAdsGems(Preferences.GetThreeAdsGems() + 1);
        if (Preferences.GetThreeAdsGems() <= 2)
        {
            video_ad_text_3_gems[Preferences.GetThreeAdsGems()].SetActive(true);
        }
        if (Preferences.GetThreeAdsGems() > 2)
        {

            Preferences.SetThreeAdsGems(0);
            video_ad_text_3_gems[Preferences.GetThreeAdsGems()].SetActive(true);
            Buy_Coins_Gems.AddingGems(3);
           
        }





    }

    /// <summary>
    /// Tiers 1, 2 and 3 add 10, 100 and 200 gems. Other values leave the gem count unchanged, but
    /// the click still plays.
    /// </summary>
    public static void AddingGems(int n)
    {
        elnerex.click();

        if (n == 1)
        {

            Preferences.set_gems(Preferences.get_gems() + 10);
        }


        if (n == 2)
        {
            Preferences.set_gems(Preferences.get_gems() + 100);
        }
        if (n == 3)
        {
            Preferences.set_gems(Preferences.get_gems() + 200);
        }


    }











}
