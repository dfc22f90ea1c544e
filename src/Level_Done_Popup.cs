/*
 * Works out the end-of-level result when this popup wakes, then shows the win or lose popup and
 * handles its navigation buttons. Awake saves the earned coins and defers Level1Checking. That
 * check reads GameManager state and the per-level best stored in Preferences, then records the
 * rating and unlock progress. On a win it raises add_coins, so Update credits the saved balance on
 * a later frame. The buttons reset GameManager, and Retry then copies the level settings back from
 * Retry_Manager. Every button loads build index 1 and leaves a destination in
 * LoadingScene.SceneNumber.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;

public class Level_Done_Popup : MonoBehaviour
{
    public AudioSource clapping;
    public AudioSource weeping;
    public ParticleSystem part_1;
    public ParticleSystem part_2;
    public ParticleSystem part_3;
    public Sprite[] Levels;
    public GameObject[] win_popups;
    public GameObject LooseTimerPopup;
    public GameObject loose_popup;
    public Image level_img;
    public Image loose_popup_target_img;
    public Image win_popup_target_img;
    public Text coins_text;
    public Text gems_text;
    public Text loose_coins_text;
    public bool add_coins;

    /// <summary>
    /// Full coin total of this run, taken in Awake before Level1Checking reduces
    /// total_coins_earned_by_user. This is the value that is displayed and saved as the level best.
    /// </summary>
    int new_coins;
    int time_reduired_gems = 50;

    void Awake()
    {
        print("i am in the  ");
        // Levels is indexed directly by level_no, so it needs more entries than the highest level
        // number that can reach this popup.
        win_popup_target_img.sprite = Levels[GameManager.Instance.level_no];

        new_coins = GameManager.Instance.total_coins_earned_by_user;

        // Invoke with a zero delay schedules the check instead of calling it now, so it runs after
        // Awake returns.
        Invoke("Level1Checking", 0);

    }

    void Start()
    {
        print("Start Level_Done_Popup");
    }

    void Update()
    {
        // Level1Checking raises add_coins on a win. Clearing it before crediting means each raise
        // credits the coins once. Because the field is public, it can also be set from the
        // Inspector.
        if(add_coins)
        {
            add_coins = false;
            AddCoinsGems();
            ViewCoinsGems();
        }
        

    }
    /// <summary>
    /// Each navigation button loads build index 1 and stores the destination in
    /// LoadingScene.SceneNumber: 0 here, 1 for Next and Map, 3 for Retry.
    /// </summary>
    public void Home()
    {

        elnerex.click();
        GameManagerReset.ResetGameManager();
        SceneManager.LoadScene(1);
        // Setting this after LoadScene still takes effect, because a LoadScene call does not
        // finish loading until the next frame.
        LoadingScene.SceneNumber = 0;
    }
    public void Next()
    {
        elnerex.click();
        GameManagerReset.ResetGameManager();
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 1;
    }
    public void Retry()
    {
        elnerex.click();
        // GameManager is reset first and then refilled from Retry_Manager's copy of the level
        // settings, so the replay starts from the same setup and not from reset values.
        GameManagerReset.ResetGameManager();
        GameManager.Instance.level_no = Retry_Manager.Instance.level_no;
        GameManager.Instance._available_customers = Retry_Manager.Instance._available_customers;
        GameManager.Instance._done_deal_customers_count = Retry_Manager.Instance._done_deal_customers_count;
        GameManager.Instance._max_orders_per_grid = Retry_Manager.Instance._max_orders_per_grid;
        GameManager.Instance.level_timer = Retry_Manager.Instance.level_timer;
        GameManager.Instance._max_items_list = Retry_Manager.Instance._max_items_list;
        GameManager.Instance._how_many_customers = Retry_Manager.Instance._how_many_customers;
        GameManager.Instance.min_coins_for_level_complete = Retry_Manager.Instance.min_coins_for_level_complete;
        GameManager.Instance.total_coins_required_per_level = Retry_Manager.Instance.total_coins_required_per_level;
        GameManager.Instance.coins_per_customer= Retry_Manager.Instance.coins_per_customer;
        GameManager.Instance.customer_time_to_stay = Retry_Manager.Instance.customer_time_to_stay;
        GameManager.Instance.coins_give_time = Retry_Manager.Instance.coins_give_time;
        // customer_on_table starts at the available customer count. Level1Checking treats the
        // level as finished only once this reaches zero or below.
        GameManager.Instance.customer_on_table = Retry_Manager.Instance._available_customers;
        GameManager.Instance.total_coins_earned_by_user = Retry_Manager.Instance.total_coins_earned_by_user;
        GameManager.Instance.must_item = Retry_Manager.Instance.must_item;
        GameManager.Instance._min_order_per_grid = Retry_Manager.Instance._min_order_per_grid;
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 3;
    }
    public void Map()
    {

        elnerex.click();
        GameManagerReset.ResetGameManager();
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 1;
    }
    /// <summary>
    /// Shows new_coins, the full run total, while AddCoinsGems credits only the reduced
    /// total_coins_earned_by_user. For example, beating a best of 60 with 90 displays 90 but adds
    /// 30.
    /// </summary>
    void ViewCoinsGems()
    {
        coins_text.text = new_coins.ToString();
        gems_text.text = GameManager.Instance.earned_gems_per_level.ToString();
    }

    void ViewCoinsLoose()
    {
        loose_coins_text.text = new_coins.ToString();
    }
    /// <summary>
    /// Adds this run's coins and gems to the saved totals in Preferences. Update calls it after
    /// Level1Checking has cut the coin amount down to the gain over the previous best.
    /// </summary>
    void AddCoinsGems()
    {
        int new_balance = Preferences.get_balance() + GameManager.Instance.total_coins_earned_by_user;
        int new_gems = Preferences.get_gems() + GameManager.Instance.earned_gems_per_level;
        Preferences.set_balance(new_balance);
        Preferences.set_gems(new_gems);
    }
    
    /// <summary>
    /// A win needs all four conditions: customer_on_table at or below zero, loose_level false,
    /// earnings strictly above min_coins_for_level_complete, and earnings strictly above the stored
    /// best for this level. If any condition fails, control falls through to LevelLoose.
    /// </summary>
    void Level1Checking()
    {
        print("GameManager.Instance.customer_on_tabl : " + GameManager.Instance.customer_on_table);
        if (GameManager.Instance.customer_on_table <= 0)
        {
            print("i am in table customer");
            if (GameManager.Instance.loose_level == false)
            {
                if (GameManager.Instance.min_coins_for_level_complete < GameManager.Instance.total_coins_earned_by_user)
                {
                    print("win");
                    print("1 if" + Preferences.GetLevelCoins(GameManager.Instance.level_no));
                    print("1 if" + GameManager.Instance.total_coins_earned_by_user);
                    if (Preferences.GetLevelCoins(GameManager.Instance.level_no) < GameManager.Instance.total_coins_earned_by_user)
                    {
                        // From here on, total_coins_earned_by_user holds only the gain over the
                        // previous best. For example, 90 earned against a stored 60 leaves 30 to
                        // credit.
                        GameManager.Instance.total_coins_earned_by_user = GameManager.Instance.total_coins_earned_by_user - Preferences.GetLevelCoins(GameManager.Instance.level_no);
                        // Saves the full run total, not the reduced amount, as the new best.
                        Preferences.SetLevelCoins(GameManager.Instance.level_no, new_coins);
                        print("2 if"+ Preferences.GetLevelCoins(GameManager.Instance.level_no));
                        
                        add_coins = true;

                        // The first bound uses integer division and the /1.3 bound uses floating
                        // division. With a requirement of 100, 1 star is 50–76, 2 stars is 77–99
                        // and 3 stars is 100 or more. A replay that beats the stored best in
                        // the same star band shows the win popup again with the same stars.
                        if (new_coins >= GameManager.Instance.total_coins_required_per_level / 2 && new_coins < GameManager.Instance.total_coins_required_per_level / 1.3)
                        {
                            print("2 if 1");
                            WinAppericiate();
                            Preferences.SetLevelRating(GameManager.Instance.level_no, 1);
                            win_popups[1].SetActive(true);
                            // All three star bands reuse win_popups[1]. Its fill bar is found by
                            // child position, so the popup hierarchy must keep a child 4 whose
                            // child 1 holds an Image.
                            win_popups[1].transform.GetChild(4).GetChild(1).GetComponent<Image>().fillAmount = 0.35f;

                        }
                        else if (new_coins >= GameManager.Instance.total_coins_required_per_level / 1.3 && new_coins < GameManager.Instance.total_coins_required_per_level)
                        {
                            print("2 if 2");
                            WinAppericiate();
                            Preferences.SetLevelRating(GameManager.Instance.level_no, 2);
                            win_popups[1].SetActive(true);

                            win_popups[1].transform.GetChild(4).GetChild(1).GetComponent<Image>().fillAmount = 0.70f;

                            // Progress advances only on two or three stars, and only when this is
                            // the furthest opened level. Replaying an earlier level therefore
                            // never moves the opener number.
                            if (Preferences.GetLevelOpenerNumber() == GameManager.Instance.level_no)
                            {
                                LevelIncrease();
                            }

                        }
                        else if (new_coins >= GameManager.Instance.total_coins_required_per_level)
                        {
                            print("2 if 3");
                            WinAppericiate();
                            Preferences.SetLevelRating(GameManager.Instance.level_no, 3);
                            win_popups[1].SetActive(true);
                            win_popups[1].transform.GetChild(4).GetChild(1).GetComponent<Image>().fillAmount = 1;

                            if (Preferences.GetLevelOpenerNumber() == GameManager.Instance.level_no)
                            {
                                LevelIncrease();

                            }


                        }

                    }
                    else
                    {
                        // Reached when earnings do not exceed the stored best for this level, even
                        // if the minimum was passed.
                        LevelLoose();


                    }

                }
                else
                {
                    LevelLoose();
                }
            }
            else
            {
                LevelLoose();
            }
        }
        else
        {
            print("loose");
            LevelLoose();

        }
    }

    void LevelIncrease()
    {
        Preferences.SetLevelOpenerNumber(Preferences.GetLevelOpenerNumber() + 1);
    }
    

    public void LevelLoose()
    {
        // LevelLoose is public, so this path can also start outside Level1Checking. Either way,
        // loose_level is left false on GameManager.Instance.
        GameManager.Instance.loose_level = false;
        loose_popup.SetActive(true);
        loose_popup_target_img.sprite = Levels[GameManager.Instance.level_no];
        weeping.Play();
        ViewCoinsLoose();
    }

    void WinAppericiate()
    {
        clapping.Play();
        part_1.Play();
        part_2.Play();
        part_3.Play();
    }
}
