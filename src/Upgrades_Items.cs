/*
 * Runs an upgrade shop screen. On Start it reads each item's stored level from Preferences, shows
 * the matching upgrade and price objects, and turns off the button of any item already at its top
 * level. Tapping an item opens the buy popup through PopUpOpen. Confirming runs BuyItem, which
 * only sets buy_now, and Update then calls UpgradeItem on the next frame to compare the shown
 * price with the balance. UpgradeItem either advances the level and deducts coins through
 * coins_get and LessTheCoins, or opens the sorry popup, and value_changes tells Update to redraw
 * the balance.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.Advertisements;

public class Upgrades_Items : MonoBehaviour
{
    int meat_counter;
    /// <summary>
    /// Holds the price parsed in UpgradeItem until LessTheCoins subtracts it, so it must be set in
    /// the same branch before LessTheCoins runs.
    /// </summary>
    int coins_get;
	/// <summary>
	/// Chooses the branch in UpgradeItem, from 1 to 14. The same number indexes button_off for that
	/// item; any other value makes UpgradeItem do nothing.
	/// </summary>
	public int which_item_selected;
	/// <summary>
	/// Index of the page in buy_items that is currently active. ExploreItems moves it by one in
	/// either direction.
	/// </summary>
	public int move_counter;

	//////  ingredients   ////// 
    public GameObject[] meat_1_upgrades;
    public GameObject[] meat_1_coins;

    public GameObject[] meat_2_upgrades;
    public GameObject[] meat_2_coins;

	public GameObject[] stoves_upgrades;
    public GameObject[] stoves_coins;
	
	public GameObject[] fryers_upgrades;
    public GameObject[] fryers_coins;

	//////  plates   ////// 

	public GameObject[] plates_meat_1_upgrades;
    public GameObject[] plates_meat_1_coins;

	public GameObject[] plates_meat_2_upgrades;
    public GameObject[] plates_meat_2_coins;

	//////  drinks   ////// 
	public GameObject juice_upgrades;
    /// <summary>
    /// Single-purchase items use one object per role instead of arrays. Their stored value is 0
    /// before purchase, when the price object is shown, and 1 after, when the upgrades object is
    /// shown.
    /// </summary>
    public GameObject juice_coins;

	public GameObject[] galsses_upgrades;
    public GameObject[] galsses_coins;

	//////  fries   ////// 
	public GameObject fries_upgrades;
    public GameObject fries_coins;
	/// <summary>
	/// Shown by OpeningFries only while the item is unbought and GameManager.Instance.level_no
	/// matches that item's level. UpgradeItem hides it again on purchase.
	/// </summary>
	public GameObject fries_recomendation;
	//////   salads  ////// 
	public GameObject salad1_upgrades;
    public GameObject salad1_coins;
	public GameObject salad1_recomendation;
	public GameObject salad2_upgrades;
    public GameObject salad2_coins;
	public GameObject salad2_recomendation;
	
	
	//////   others  ////// 
	public GameObject ketchup_upgrades;
    public GameObject ketchup_coins;
	public GameObject ketchup_recomendation;
	public GameObject raita_upgrades;
    public GameObject raita_coins;
	public GameObject raita_recomendation;
	public GameObject[] cake_plates_upgrades;
    public GameObject[] cake_plates_coins;

    public GameObject total_coins;
    public GameObject total_life;
    public GameObject total_gems;
    public GameObject buy_popup;
	/// <summary>
	/// Indexed by item number, from 1 to 14 as used here. When an item reaches its top level, its
	/// entry gets elnerex col_off and but_off and is retagged "Untagged".
	/// </summary>
	public GameObject[] button_off;

	/// Disable Click stuff////
	public GameObject[] btns_to_disable;


	////// Sorry Popup ///////

	public GameObject sorry_popup;
	public GameObject sorry_popup_close_btn;
    public GameObject buy_popup_close_btn;
    public GameObject buy_popup_buy_btn;

	/// <summary>
	/// Pages of the shop. ExploreItems keeps one of them active, at index move_counter.
	/// </summary>
	public GameObject[] buy_items;
	public GameObject left_btn;
	public GameObject right_btn;

    /// <summary>
    /// Set only by BuyItem and cleared by Update just before it calls UpgradeItem, so each confirm
    /// causes one purchase attempt.
    /// </summary>
    private bool buy_now;
	/// <summary>
	/// Starts true so the first Update writes the balance into total_coins. LessTheCoins sets it
	/// again after each purchase.
	/// </summary>
	bool value_changes=true;
	
	void Start () 
	{
		// Forces a 3:2 aspect on the main camera before any shop objects are shown.
		Camera.main.aspect = 1.5f;

		// Each opening call reads only its own Preferences value and touches only its own objects,
		// so the order of these calls does not change the result.
		OpeningMeat1();
		OpeningMeat2();
		StovesOpen();
		FryerOpen();
		Plate1Opeing();
		Plate2Opeing();
		OpeningJuice();
        GlassesOpen();
		OpeningFries();
		CakePlatesOpening();
		Salad1Opening();
		Salad2Opening();
		OpeningKectup();
		OpeningRaita();
	}
 
 
    void Update () 
    {
        // Redraws the balance only when it has changed, instead of formatting the text on every
        // frame.
        if (value_changes)
        {
            value_changes = false;
            total_coins.GetComponent<tk2dTextMesh>().text = Preferences.get_balance().ToString();
        }

        // The buy popup only raises this flag; the purchase runs here on the next frame, so a
        // single confirm triggers exactly one UpgradeItem call. The flag is cleared first so the
        // purchase cannot repeat on later frames.
        if (buy_now)
        {
            buy_now = false;
            ClosePopupFunc();
            UpgradeItem();
        }
    }

    /// <summary>
    /// Handles every item: which_item_selected picks the branch, from 1 to 14.
    /// Each branch reads its price from the text of the price object shown for the current level,
    /// checks it against the balance, then either advances the level or shows the sorry popup.
    /// </summary>
    void UpgradeItem()
    {
    	// Multi-level branch, traced: with the meat 1 level at 0, a price text of "150" and a
    	// balance of 200, the check 150 <= 200 passes. Index 0 is hidden, the level becomes 1 and
    	// index 1 is shown. The button stays on because 1 != 2, and LessTheCoins leaves a balance
    	// of 50.
    	if(which_item_selected==1)
    	{
			// The price comes from the text of the price object for the current level, so that
			// text must be a plain integer, or int.Parse throws a FormatException.
			coins_get = int.Parse(meat_1_coins[Preferences.GetMeat1BuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
				// Of the upgrade branches, the meat, juice, fries, salad, ketchup and raita
				// branches add 0.3 to this stored float. The stove, fryer, plate, glass and cake
				// plate branches do not.
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				// The current level's objects are hidden before the level is stored, and the next
				// level's objects are shown after it. Reversing this order would hide the new
				// level instead of the old one.
				meat_1_upgrades[Preferences.GetMeat1BuyValue()].SetActive(false);
			    meat_1_coins[Preferences.GetMeat1BuyValue()].SetActive(false);
				Preferences.SetMeat1BuyValue(Preferences.GetMeat1BuyValue() + 1);
				meat_1_upgrades[Preferences.GetMeat1BuyValue()].SetActive(true);
			    meat_1_coins[Preferences.GetMeat1BuyValue()].SetActive(true);
			    // Reaching level 2 ends the upgrade path for this item. Retagging the button to
			    // "Untagged" means that, if it is among btns_to_disable, EnableClick no longer
			    // turns it back on.
			    if (Preferences.GetMeat1BuyValue()==2)
			    {
					elnerex.col_off(button_off[1]);
					elnerex.but_off(button_off[1]);
					button_off[1].tag = "Untagged";
			    }
			    

				// Restores the buttons that PopUpOpen turned off, since BuyItem itself does not
				// re-enable them.
				EnableClick ();
				
				// Deducts coins_get, which this branch has just set to this item's price.
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				// On failure the buy popup is scaled away and the sorry popup jumps in. Its close
				// path, SorryPopUpClose, is what re-enables the other buttons.
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 2) 
		{
			coins_get = int.Parse(meat_2_coins[Preferences.GetMeat2BuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				meat_2_upgrades[Preferences.GetMeat2BuyValue()].SetActive(false);
			    meat_2_coins[Preferences.GetMeat2BuyValue()].SetActive(false);
				Preferences.SetMeat2BuyValue(Preferences.GetMeat2BuyValue() + 1);
				meat_2_upgrades[Preferences.GetMeat2BuyValue()].SetActive(true);
			    meat_2_coins[Preferences.GetMeat2BuyValue()].SetActive(true);
			    if (Preferences.GetMeat2BuyValue()==2)
			    {
					elnerex.col_off(button_off[2]);
					elnerex.but_off(button_off[2]);
					button_off[2].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 3) 
		{
			// Stove branch: same level flow as meat 1, but it does not add to the upgraded-number
			// float.
			coins_get = int.Parse(stoves_coins[Preferences.GetStoveBuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
			
				stoves_upgrades[Preferences.GetStoveBuyValue()].SetActive(false);
			    stoves_coins[Preferences.GetStoveBuyValue()].SetActive(false);
				Preferences.SetStoveBuyValue(Preferences.GetStoveBuyValue() + 1);
				stoves_upgrades[Preferences.GetStoveBuyValue()].SetActive(true);
			    stoves_coins[Preferences.GetStoveBuyValue()].SetActive(true);
			    if (Preferences.GetStoveBuyValue()==2)
			    {
					elnerex.col_off(button_off[3]);
					elnerex.but_off(button_off[3]);
					button_off[3].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 4) 
		{
			coins_get = int.Parse(fryers_coins[Preferences.GetFryerBuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
			
				fryers_upgrades[Preferences.GetFryerBuyValue()].SetActive(false);
			    fryers_coins[Preferences.GetFryerBuyValue()].SetActive(false);
				Preferences.SetFryerBuyValue(Preferences.GetFryerBuyValue() + 1);
				fryers_upgrades[Preferences.GetFryerBuyValue()].SetActive(true);
			    fryers_coins[Preferences.GetFryerBuyValue()].SetActive(true);
			    if (Preferences.GetFryerBuyValue()==2)
			    {
					elnerex.col_off(button_off[4]);
					elnerex.but_off(button_off[4]);
					button_off[4].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 5) 
		{
			coins_get = int.Parse(plates_meat_1_coins[Preferences.GetMeat1PlateBuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
			
				plates_meat_1_upgrades[Preferences.GetMeat1PlateBuyValue()].SetActive(false);
			    plates_meat_1_coins[Preferences.GetMeat1PlateBuyValue()].SetActive(false);
				Preferences.SetMeat1PlateBuyValue(Preferences.GetMeat1PlateBuyValue() + 1);
				plates_meat_1_upgrades[Preferences.GetMeat1PlateBuyValue()].SetActive(true);
			    plates_meat_1_coins[Preferences.GetMeat1PlateBuyValue()].SetActive(true);
			    if (Preferences.GetMeat1PlateBuyValue()==2)
			    {
					elnerex.col_off(button_off[5]);
					elnerex.but_off(button_off[5]);
					button_off[5].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 6) 
		{
			coins_get = int.Parse(plates_meat_2_coins[Preferences.GetMeat2PlateBuyValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
				plates_meat_2_upgrades[Preferences.GetMeat2PlateBuyValue()].SetActive(false);
			    plates_meat_2_coins[Preferences.GetMeat2PlateBuyValue()].SetActive(false);
				Preferences.SetMeat2PlateBuyValue(Preferences.GetMeat2PlateBuyValue() + 1);
				plates_meat_2_upgrades[Preferences.GetMeat2PlateBuyValue()].SetActive(true);
			    plates_meat_2_coins[Preferences.GetMeat2PlateBuyValue()].SetActive(true);
			    if (Preferences.GetMeat2PlateBuyValue()==2)
			    {
					elnerex.col_off(button_off[6]);
					elnerex.but_off(button_off[6]);
					button_off[6].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 7) 
		{
			// Juice is a single purchase: its price object is hidden and its upgrades object
			// shown, with no level index involved.
			coins_get = int.Parse(juice_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				juice_coins.SetActive(false);
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				Preferences.SetJuiceBuyValue(Preferences.GetJuiceBuyValue()+1);
				juice_upgrades.SetActive(true);
			    // A single-purchase item goes from 0 to 1, so 1 is its top level here, rather than
			    // 2 as for the array items.
			    if (Preferences.GetJuiceBuyValue()==1)
			    {
					elnerex.col_off(button_off[7]);
					elnerex.but_off(button_off[7]);
					button_off[7].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 8)
		{
			// Glasses use the GetGlassOpenValue level and the galsses_* arrays, with the same top
			// level of 2.
			coins_get = int.Parse(galsses_coins[Preferences.GetGlassOpenValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
			
				galsses_upgrades[Preferences.GetGlassOpenValue()].SetActive(false);
			    galsses_coins[Preferences.GetGlassOpenValue()].SetActive(false);
				Preferences.SetGlassOpenValue(Preferences.GetGlassOpenValue() + 1);
				galsses_upgrades[Preferences.GetGlassOpenValue()].SetActive(true);
			    galsses_coins[Preferences.GetGlassOpenValue()].SetActive(true);
			    if (Preferences.GetGlassOpenValue()==2)
			    {
					elnerex.col_off(button_off[8]);
					elnerex.but_off(button_off[8]);
					button_off[8].tag = "Untagged";
			    }
			    

				EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 9) 
		{
			coins_get = int.Parse(fries_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				fries_coins.SetActive(false);
				// Buying fries also hides its recommendation marker, whether or not OpeningFries
				// had shown it.
				fries_recomendation.SetActive(false);
				Preferences.SetFriesBuyValue(Preferences.GetFriesBuyValue()+1);
				fries_upgrades.SetActive(true);
			    if (Preferences.GetFriesBuyValue()==1)
			    {
					elnerex.col_off(button_off[9]);
					elnerex.but_off(button_off[9]);
					button_off[9].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}


        if (which_item_selected == 10)
		{
			// Cake plates follow the array-item flow with GetCakePlateOpenValue, and add nothing
			// to the upgraded-number float.
			coins_get = int.Parse(cake_plates_coins[Preferences.GetCakePlateOpenValue()].GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				print("if UpgradeItem");
			
				cake_plates_upgrades[Preferences.GetCakePlateOpenValue()].SetActive(false);
			    cake_plates_coins[Preferences.GetCakePlateOpenValue()].SetActive(false);
				Preferences.SetCakePlateOpenValue(Preferences.GetCakePlateOpenValue() + 1);
				cake_plates_upgrades[Preferences.GetCakePlateOpenValue()].SetActive(true);
			    cake_plates_coins[Preferences.GetCakePlateOpenValue()].SetActive(true);
			    if (Preferences.GetCakePlateOpenValue()==2)
			    {
					elnerex.col_off(button_off[10]);
					elnerex.but_off(button_off[10]);
					button_off[10].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 11) 
		{
			// Salad 1 uses the single-purchase flow: 0 before purchase, 1 after, with its
			// recommendation hidden on purchase.
			coins_get = int.Parse(salad1_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				salad1_coins.SetActive(false);
				salad1_recomendation.SetActive(false);
				Preferences.SetSalad1BuyValue(Preferences.GetSalad1BuyValue()+1);
				salad1_upgrades.SetActive(true);
			    if (Preferences.GetSalad1BuyValue()==1)
			    {
					elnerex.col_off(button_off[11]);
					elnerex.but_off(button_off[11]);
					button_off[11].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}
		if (which_item_selected == 12) 
		{
			coins_get = int.Parse(salad2_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				salad2_coins.SetActive(false);
				salad2_recomendation.SetActive(false);
				Preferences.SetSalad2BuyValue(Preferences.GetSalad2BuyValue()+1);
				salad2_upgrades.SetActive(true);
			    if (Preferences.GetSalad2BuyValue()==1)
			    {
					elnerex.col_off(button_off[12]);
					elnerex.but_off(button_off[12]);
					button_off[12].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 13) 
		{
			coins_get = int.Parse(ketchup_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				ketchup_coins.SetActive(false);
				ketchup_recomendation.SetActive(false);
				Preferences.SetKetchupBuyValue(Preferences.GetKetchupBuyValue()+1);
				ketchup_upgrades.SetActive(true);
			    if (Preferences.GetKetchupBuyValue()==1)
			    {
					elnerex.col_off(button_off[13]);
					elnerex.but_off(button_off[13]);
					button_off[13].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}

		if (which_item_selected == 14) 
		{
			coins_get = int.Parse(raita_coins.GetComponent<tk2dTextMesh>().text);
	        if (coins_get <= Preferences.get_balance()) 
			{
				
				Preferences.SetUpgradedNumberFloat(Preferences.GetUpgradedNumberFloat() + 0.3f);
				raita_coins.SetActive(false);
				raita_recomendation.SetActive(false);
				Preferences.SetRaitaBuyValue(Preferences.GetRaitaBuyValue()+1);
				raita_upgrades.SetActive(true);
			    if (Preferences.GetRaitaBuyValue()==1)
			    {
					elnerex.col_off(button_off[14]);
					elnerex.but_off(button_off[14]);
					button_off[14].tag = "Untagged";
			    }
			    EnableClick ();
				
				LessTheCoins();
			} 
			else
			{ 
				print ("else  UpgradeItem");
				StartCoroutine (ClosePopupFunc ());
				StartCoroutine(SorryPopUpOpen());
			}
		}
    }

	void LessTheCoins()
	 {
	 	// Balance after purchase = balance - coins_get. UpgradeItem already checked coins_get <=
	 	// balance, so the result is not negative.
	 	Preferences.set_balance(Preferences.get_balance() - coins_get); 
		value_changes=true;
	 }


    /// <summary>
    /// Coroutine that opens the buy popup. It first runs DisableClick, then plays the popup
    /// animation, and turns on the buy and close buttons only once the animation time has passed.
    /// </summary>
    IEnumerator PopUpOpen()
    {
        elnerex.click();
        print("PopUpOpen");
        DisableClick();
        buy_popup.SetActive(true);
        // Rebind resets the Animator so that "buy_popup" plays from its start each time the popup
        // is reopened.
        buy_popup.GetComponent<Animator>().Rebind();
        buy_popup.GetComponent<Animator>().Play("buy_popup");
        elnerex.animator_on(buy_popup);
        // The one-second wait covers the open animation. After it the Animator is disabled, and
        // only then are the popup's buttons turned on.
        yield return new WaitForSeconds(1f);
		buy_popup.GetComponent<Animator>().enabled = false;
        elnerex.but_on(buy_popup_buy_btn);
        elnerex.but_on(buy_popup_close_btn);
    }

    /// <summary>
    /// Confirm handler. It only raises buy_now for Update to act on, turns off both popup buttons
    /// so the confirm cannot be sent twice, and scales the popup to zero over 0.5 s before
    /// deactivating it.
    /// </summary>
    IEnumerator BuyItem()
    {
        elnerex.click();
        print("BuyItem");
        buy_now = true;
        elnerex.but_off(buy_popup_buy_btn);
        elnerex.but_off(buy_popup_close_btn);
        elnerex.scale(buy_popup, 0f, 0f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        buy_popup.SetActive(false);
    }

    /// <summary>
    /// Cancel handler. It scales the popup away like BuyItem, but ends with EnableClick because no
    /// purchase will re-enable the other buttons.
    /// </summary>
    IEnumerator ClosePopup()
    {  
        elnerex.click();
        print("ClosePopup");
        elnerex.but_off(buy_popup_buy_btn);
        elnerex.but_off(buy_popup_close_btn);
        elnerex.scale(buy_popup, 0f, 0f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        buy_popup.SetActive(false);
        EnableClick();
    }
    /// <summary>
    /// Same close animation as ClosePopup without EnableClick. It is used on the purchase path,
    /// where UpgradeItem or the sorry popup decides when the buttons come back.
    /// </summary>
    IEnumerator ClosePopupFunc()
    {
        elnerex.click();
        print("ClosePopupFunc");
        elnerex.but_off(buy_popup_buy_btn);
        elnerex.but_off(buy_popup_close_btn);
        elnerex.scale(buy_popup, 0f, 0f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        buy_popup.SetActive(false);
    }

   /// <summary>
   /// Applies elnerex but_off and col_off to every btns_to_disable entry still tagged "clickable",
   /// and but_off to the two page arrows. EnableClick is its mirror with the on calls.
   /// </summary>
   public  void DisableClick()
	{
		print("DisableClick");

		foreach ( GameObject di in btns_to_disable)
		{
			// The tag check skips buttons of items at their top level, which were retagged
			// "Untagged". Neither this method nor EnableClick ever touches them again.
			if (di.tag=="clickable")
			{
				elnerex.but_off(di);
				elnerex.col_off(di);
			}
		}
		elnerex.but_off(left_btn);
		elnerex.but_off(right_btn);
	}
	public void EnableClick()
	{
		print("EnableClick");
		
		foreach ( GameObject di in btns_to_disable)
		{
			if (di.tag=="clickable")
			{
				elnerex.but_on(di);
				elnerex.col_on(di);
			}
		}
		elnerex.but_on(left_btn);
		elnerex.but_on(right_btn);
	}


	 /// <summary>
	 /// Jumps the sorry popup to the local origin with a jump power of 0.5, two jumps and a
	 /// duration of 0.5 s. The other buttons are disabled at once, and the close button is turned
	 /// on after the 0.5 s wait that matches the tween.
	 /// </summary>
	 IEnumerator SorryPopUpOpen()
	 {
		elnerex.click();
		print("SorryPopUpOpen");
	 	sorry_popup.transform.DOLocalJump(Vector3.zero, 0.5f, 2, 0.5f, false);
		DisableClick();
		yield return new WaitForSeconds(0.5f);
		elnerex.but_on(sorry_popup_close_btn);
	 }
	 /// <summary>
	 /// Turns off the close button first so it cannot start a second close. It then jumps the popup
	 /// to a fixed local position in one 0.5 s jump and re-enables the other buttons once it lands.
	 /// </summary>
	 IEnumerator SorryPopUpClose()
	 {
		elnerex.click();
		print("SorryPopUpClose");
		elnerex.but_off(sorry_popup_close_btn);
		// This position is where the popup is moved when closed; SorryPopUpOpen always jumps it to
		// the origin.
		sorry_popup.transform.DOLocalJump(new Vector3(-7.76f,5.43f,0), 0.5f, 1, 0.5f, false);
		yield return new WaitForSeconds(0.5f);
		EnableClick();
    }

	/// <summary>
	/// Page navigation: ei 1 steps forward and ei 2 steps back. Any other value only plays the
	/// click.
	/// </summary>
	void ExploreItems(int ei)
	{
		elnerex.click();
		if(ei==1)
		{
			buy_items[move_counter].SetActive(false);
			move_counter++;
			buy_items[move_counter].SetActive(true);
			// Arrow visibility keeps move_counter from 0 to 2: stepping from 1 to 2 hides the
			// right arrow, and any forward step shows the left one.
			if(move_counter>0)
			{left_btn.SetActive(true);}
			if(move_counter>1)
			{right_btn.SetActive(false);}
		}
		if(ei==2)
		{
			buy_items[move_counter].SetActive(false);
			// Stepping back, the right arrow reappears below 2 and the left arrow hides at 0. For
			// example, going from 1 to 0 leaves only the right arrow visible.
			move_counter--;
			buy_items[move_counter].SetActive(true);
			if(move_counter<2)
			{right_btn.SetActive(true);}
			if(move_counter<1)
			{left_btn.SetActive(false);}
		}
	}

	/// <summary>
	/// Leaves the shop for build index 1. SceneManager.LoadScene completes its load on a later
	/// frame, so the assignment after it still runs in this scene.
	/// </summary>
	void Done()
	{
		SceneManager.LoadScene(1);
    	LoadingScene.SceneNumber = 1;
	}

	/// <summary>
	/// Restores meat 1 from its stored level: it shows the upgrade and price objects at that index
	/// and, at level 2, turns the button off and retags it as UpgradeItem does. The other
	/// array-item opening methods repeat this pattern with their own arrays and button index.
	/// </summary>
	void OpeningMeat1()
	{
		meat_1_upgrades[Preferences.GetMeat1BuyValue()].SetActive(true);
		meat_1_coins[Preferences.GetMeat1BuyValue()].SetActive(true);
	    if (Preferences.GetMeat1BuyValue()==2)
	    {
			elnerex.but_off(button_off[1]);
			elnerex.col_off(button_off[1]);
			button_off[1].tag = "Untagged";
	    }
	}
	void OpeningMeat2()
	{
		meat_2_upgrades[Preferences.GetMeat2BuyValue()].SetActive(true);
		meat_2_coins[Preferences.GetMeat2BuyValue()].SetActive(true);
	    if (Preferences.GetMeat2BuyValue()==2)
	    {
			elnerex.but_off(button_off[2]);
			elnerex.col_off(button_off[2]);
			button_off[2].tag = "Untagged";
	    }
	}

	void StovesOpen()
	{
		print("GetStoveBuyValue "+Preferences.GetStoveBuyValue());
		
		stoves_upgrades[Preferences.GetStoveBuyValue()].SetActive(true);
		stoves_coins[Preferences.GetStoveBuyValue()].SetActive(true);
	    if (Preferences.GetStoveBuyValue()==2)
	    {
			elnerex.but_off(button_off[3]);
			elnerex.col_off(button_off[3]);
			button_off[3].tag = "Untagged";
	    }
	}

	void FryerOpen()
	{
		fryers_upgrades[Preferences.GetFryerBuyValue()].SetActive(true);
		fryers_coins[Preferences.GetFryerBuyValue()].SetActive(true);
	    if (Preferences.GetFryerBuyValue()==2)
	    {
			elnerex.but_off(button_off[4]);
			elnerex.col_off(button_off[4]);
			button_off[4].tag = "Untagged";
	    }
	}
	void Plate1Opeing()
	{
		plates_meat_1_upgrades[Preferences.GetMeat1PlateBuyValue()].SetActive(true);
		plates_meat_1_coins[Preferences.GetMeat1PlateBuyValue()].SetActive(true);
	    if (Preferences.GetMeat1PlateBuyValue()==2)
	    {
			elnerex.but_off(button_off[5]);
			elnerex.col_off(button_off[5]);
			button_off[5].tag = "Untagged";
	    }
	}

	void Plate2Opeing()
	{
		plates_meat_2_upgrades[Preferences.GetMeat2PlateBuyValue()].SetActive(true);
		plates_meat_2_coins[Preferences.GetMeat2PlateBuyValue()].SetActive(true);
	    if (Preferences.GetMeat2PlateBuyValue()==2)
	    {
			elnerex.but_off(button_off[6]);
			elnerex.col_off(button_off[6]);
			button_off[6].tag = "Untagged";
	    }
	}

	void OpeningJuice()
	{
		// Single-purchase opening: when unbought it shows only the price object, otherwise it
		// turns the button off and shows the upgrades object instead.
		if (Preferences.GetJuiceBuyValue()==0)
	    {
			juice_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[7]);
			elnerex.col_off(button_off[7]);
			button_off[7].tag = "Untagged";
	        juice_upgrades.SetActive(true);
	    }
	}
	void GlassesOpen()
	{
		galsses_upgrades[Preferences.GetGlassOpenValue()].SetActive(true);
		galsses_coins[Preferences.GetGlassOpenValue()].SetActive(true);
	    if (Preferences.GetGlassOpenValue()==2)
	    {
			elnerex.but_off(button_off[8]);
			elnerex.col_off(button_off[8]);
			button_off[8].tag = "Untagged";
	    }
	}

	void OpeningFries()
	{
		// The recommendation marker appears only when level_no is 3 and fries are unbought. The
		// other single-purchase items use level 4 for salad 1, 5 for salad 2, 6 for ketchup and 7
		// for raita.
		if (GameManager.Instance.level_no == 3 && Preferences.GetFriesBuyValue() == 0)
	    {
	        fries_recomendation.SetActive(true);
	        fries_coins.SetActive(true);
	    }
	    else if (Preferences.GetFriesBuyValue()==0)
	    {
	        fries_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[9]);
			elnerex.col_off(button_off[9]);
			button_off[9].tag = "Untagged";
	        fries_upgrades.SetActive(true);
	    }
	}
	

	void CakePlatesOpening()
	{

		cake_plates_upgrades[Preferences.GetCakePlateOpenValue()].SetActive(true);
		cake_plates_coins[Preferences.GetCakePlateOpenValue()].SetActive(true);
	    if (Preferences.GetCakePlateOpenValue()==2)
	    {
			elnerex.but_off(button_off[10]);
			elnerex.col_off(button_off[10]);
			button_off[10].tag = "Untagged";
	    }
	}

	void Salad1Opening()
	{
		// Same three-way choice as OpeningFries. A recommended unbought item also shows its price,
		// a plain unbought item shows only the price, and a bought item shows its upgrades object
		// with its button off.
		if (GameManager.Instance.level_no == 4 && Preferences.GetSalad1BuyValue() == 0)
	    {
	        salad1_recomendation.SetActive(true);
	        salad1_coins.SetActive(true);
	    }
	    else if (Preferences.GetSalad1BuyValue()==0)
	    {
	        salad1_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[11]);
			elnerex.col_off(button_off[11]);
			button_off[11].tag = "Untagged";
	        salad1_upgrades.SetActive(true);
	    }
	}
	void Salad2Opening()
	{
		if (GameManager.Instance.level_no == 5 && Preferences.GetSalad2BuyValue() == 0)
	    {
	        salad2_recomendation.SetActive(true);
	        salad2_coins.SetActive(true);
	    }
	    else if (Preferences.GetSalad2BuyValue()==0)
	    {
	        salad2_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[12]);
			elnerex.col_off(button_off[12]);
			button_off[12].tag = "Untagged";
	        salad2_upgrades.SetActive(true);
	    }
	}
	void OpeningKectup()
	{
		if (GameManager.Instance.level_no == 6 && Preferences.GetKetchupBuyValue() == 0)
	    {
	        ketchup_recomendation.SetActive(true);
	        ketchup_coins.SetActive(true);
	    }
	    else if (Preferences.GetKetchupBuyValue()==0)
	    {
	        ketchup_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[13]);
			elnerex.col_off(button_off[13]);
			button_off[13].tag = "Untagged";
	        ketchup_upgrades.SetActive(true);
	    }
	}
	void OpeningRaita()
	{
		if (GameManager.Instance.level_no == 7 && Preferences.GetRaitaBuyValue() == 0)
	    {
	        raita_recomendation.SetActive(true);
	        raita_coins.SetActive(true);
	    }
	    else if (Preferences.GetRaitaBuyValue()==0)
	    {
	        raita_coins.SetActive(true);
	    }
	    else
	    {
			elnerex.but_off(button_off[14]);
			elnerex.col_off(button_off[14]);
			button_off[14].tag = "Untagged";
	        raita_upgrades.SetActive(true);
	    }
	}
}
