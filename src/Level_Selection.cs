/*
 * Drives the level-select screen. On Awake it unlocks as many level buttons as the stored opener
 * number and sets their star fills from saved ratings. Choosing a level resets GameManager, copies
 * that level's Level_Selected_Values into GameManager and Retry_Manager, and opens its popup. It
 * then checks the upgrade item for levels 3 to 7 and locks the rest of the screen until
 * EnableClicks closes the popup. The navigation methods load scene 1 and set
 * LoadingScene.SceneNumber to 0, 2 or 3.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class Level_Selection : MonoBehaviour
{
    public GameObject[] level_popups;
    public Button[] level_btns;
    public ScrollRect panel_rect;

    public Button[] level_btns_dis;
    public Button[] level_btn_to_noninterective;
    public GameObject[] level_locks;
    public GameObject[] level_number;
    public GameObject[] levels_arrow;
    public GameObject[] levels_buttons_objs;

    public GameObject add_coins_btn;
    public GameObject add_gems_btn;

    public Image[] level_stars;

    private int get_level_no;
    void Awake()
    {

         // Button a is unlocked while the star index is a+1; e.g. with an opener number of 2,
         // buttons 0 and 1 unlock and star images 1 and 2 are filled.
         for(int a = 0 ; a< Preferences.GetLevelOpenerNumber() ; a++)
         {
            level_locks[a].SetActive(false);
            level_number[a].SetActive(true);
            level_btns[a].enabled = true;
            // LevelStarsSetting reads its level from this field, not from a parameter, so the
            // field must be set before each call.
            get_level_no = a+1;
            LevelStarsSetting();
            
         }
    }


    // Use this for initialization
    void Start()
    {
        // Sets the main camera's aspect to 1.5 (width over height, e.g. 3:2) whatever the
        // display's shape.
        Camera.main.aspect = 1.5f;
    }

   


    // Update is called once per frame
    void Update()
    {
    }

    void LevelStarsSetting()
    {
       // A rating other than 1 to 3 leaves the fill as it was set in the scene.
       if(Preferences.GetLevelRating(get_level_no) == 1) // 1 star 
        {
            level_stars[get_level_no].fillAmount = 0.35f;
        }
        if (Preferences.GetLevelRating(get_level_no) == 2) // 2 star 
        {
            level_stars[get_level_no].fillAmount = 0.7f;
        }
        if (Preferences.GetLevelRating(get_level_no) == 3) // 3 star 
        {
            level_stars[get_level_no].fillAmount = 1f;
        }


    }

    /// <summary>
    /// lvl indexes level_popups and levels_buttons_objs directly, so both arrays need an entry at
    /// each level number that is used.
    /// </summary>
    public void LevelSelect(int lvl)
    {
        ralsanix.elnerex.click();
        // The reset runs first, so each field not copied below starts from GameManagerReset's
        // fixed values.
        GameManagerReset.ResetGameManager();
        print("Level " + lvl + " : " + Preferences.GetLevelRating(lvl)); 

        
        GameManager.Instance.level_no = lvl;

        // A level already rated 3 stars is not opened from here: only a log line is printed, no
        // popup opens and the clicks stay enabled.
        if (Preferences.GetLevelRating(lvl) < 3)
        {
            GameManager.Instance._available_customers = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._available_customers;

            GameManager.Instance._done_deal_customers_count = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._done_deal_customers_count;

            GameManager.Instance._max_orders_per_grid = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._max_orders_per_grid;

            GameManager.Instance.level_timer = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().level_timer;
            GameManager.Instance._max_items_list = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._max_items_list;

            GameManager.Instance._how_many_customers = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._how_many_customers;
            GameManager.Instance.min_coins_for_level_complete = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().min_coins_for_level_complete;
            GameManager.Instance.total_coins_required_per_level = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().total_coins_required_per_level;
            // Integer division drops the remainder; e.g. 200 coins over 3 customers gives 66 each.
            // A customer count of 0 throws DivideByZeroException, so each level's data must set at
            // least one customer.
            GameManager.Instance.coins_per_customer = GameManager.Instance.total_coins_required_per_level / GameManager.Instance._available_customers;
            
            GameManager.Instance.customer_time_to_stay = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().customer_time_to_stay;
            GameManager.Instance.coins_give_time = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().coins_give_time;
            GameManager.Instance.customer_on_table = GameManager.Instance._available_customers;
            GameManager.Instance.total_coins_earned_by_user = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().total_coins_earned_by_user;

            GameManager.Instance.must_item = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().must_item;
            GameManager.Instance._min_order_per_grid = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._min_order_per_grid;



            // Retry_Manager gets the same values, a second copy that GameManagerReset does not
            // clear.
            Retry_Manager.Instance.level_no = lvl;


            Retry_Manager.Instance._available_customers = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._available_customers;

            Retry_Manager.Instance._done_deal_customers_count = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._done_deal_customers_count;

            Retry_Manager.Instance._max_orders_per_grid = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._max_orders_per_grid;

            Retry_Manager.Instance.level_timer = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().level_timer;

            Retry_Manager.Instance._max_items_list = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._max_items_list;

            Retry_Manager.Instance._how_many_customers = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._how_many_customers;
            Retry_Manager.Instance.min_coins_for_level_complete = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().min_coins_for_level_complete;
            Retry_Manager.Instance.total_coins_required_per_level = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().total_coins_required_per_level;
            // Computed from the GameManager fields set just above, so it equals
            // GameManager.Instance.coins_per_customer.
            Retry_Manager.Instance.coins_per_customer = GameManager.Instance.total_coins_required_per_level / GameManager.Instance._available_customers;

            Retry_Manager.Instance.customer_time_to_stay = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().customer_time_to_stay;
            Retry_Manager.Instance.coins_give_time = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().coins_give_time;
            Retry_Manager.Instance.customer_on_table = GameManager.Instance._available_customers;
            Retry_Manager.Instance.total_coins_earned_by_user = levels_buttons_objs[lvl].GetComponent<Level_Selected_Values>().total_coins_earned_by_user;

            Retry_Manager.Instance.must_item = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>().must_item;
            Retry_Manager.Instance._min_order_per_grid = levels_buttons_objs[lvl ].GetComponent<Level_Selected_Values>()._min_order_per_grid;


            // The popup stays open until EnableClicks hides the popup at
            // GameManager.Instance.level_no, so level_no must still equal lvl at that point.
            level_popups[lvl].SetActive(true);

            // Runs after level_no is set, because UpgradesItemsChecker decides from it.
            UpgradesItemsChecker();

            DisableClicks();

        }
        else
        {
             
            print("You have already played that level");
        }
    }

    /// <summary>
    /// Does the same as Shop: both load scene 1 and set SceneNumber to 2.
    /// </summary>
    public void UpgradeItems()
    {
        ralsanix.elnerex.click();
        // SceneManager.LoadScene completes in a later frame, so SceneNumber is already set when
        // the loaded scene starts, even though it is assigned after this call.
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 2;
    }
    public void Shop()
    {
        ralsanix.elnerex.click();
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 2;
    }

    public void PlayLevel()
    {
        ralsanix.elnerex.click();
        LoadCookingScene();
    }

    /// <summary>
    /// Only unlocked buttons (0 to opener number minus 1) are turned off here and back on in
    /// EnableClicks, so locked buttons keep their scene state.
    /// </summary>
    public void DisableClicks()
    {
        panel_rect.GetComponent<ScrollRect>().enabled = false;
        for (int a = 0; a < Preferences.GetLevelOpenerNumber(); a++)
        {
            level_btns[a].enabled = false;
        }

        ralsanix.elnerex.but_off(add_coins_btn);
        ralsanix.elnerex.but_off(add_gems_btn);
    }

    public void EnableClicks()
    {
        // Uses the stored level number to choose the popup, so it depends on LevelSelect having
        // set it.
        level_popups[GameManager.Instance.level_no].SetActive(false);

        panel_rect.GetComponent<ScrollRect>().enabled = true;
        for (int a = 0; a < Preferences.GetLevelOpenerNumber(); a++)
        {
            level_btns[a].enabled = true;
        }

        ralsanix.elnerex.but_on(add_coins_btn);
        ralsanix.elnerex.but_on(add_gems_btn);
    }

    /// <summary>
    /// The target of PlayLevel: scene 1 with SceneNumber 3.
    /// </summary>
    void LoadCookingScene()
    {
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 3;
    }

    /// <summary>
    /// Levels 3 to 7 each check one bought item and use index level minus 3 in levels_arrow and
    /// level_btn_to_noninterective; any other level changes nothing.
    /// </summary>
    public void UpgradesItemsChecker()
    {
        if (GameManager.Instance.level_no == 3)
        {
            Level3Upgrades();
        }
        if (GameManager.Instance.level_no == 4)
        {
            Level4Upgrades();
        }
        if (GameManager.Instance.level_no == 5)
        {
            Level5Upgrades();
        }
        if (GameManager.Instance.level_no == 6)
        {
            Level6Upgrades();
        }
        if (GameManager.Instance.level_no == 7)
        {
            Level7Upgrades();
        }
    }

    void Level3Upgrades()
    {
        // A buy value of 0 shows the arrow, and 1 hides it and makes the matching button
        // interactable; any other value does neither. Level4Upgrades to Level7Upgrades follow the
        // same rule.
        if (Preferences.GetFriesBuyValue() == 0)
        {
            levels_arrow[0].SetActive(true);
        }
        else if (Preferences.GetFriesBuyValue() == 1)
        {
            levels_arrow[0].SetActive(false);
            level_btn_to_noninterective[0].interactable = true;
        }
    }

    void Level4Upgrades()
    {
        if (Preferences.GetSalad1BuyValue() == 0)
        {
            levels_arrow[1].SetActive(true);
            
        }
        else if (Preferences.GetSalad1BuyValue() == 1)
        {
            levels_arrow[1].SetActive(false);
            level_btn_to_noninterective[1].interactable = true;
        }
    }


    void Level5Upgrades()
    {
        if (Preferences.GetSalad2BuyValue() == 0)
        {
            levels_arrow[2].SetActive(true);
        }
        else if (Preferences.GetSalad2BuyValue() == 1)
        {
            levels_arrow[2].SetActive(false);
            level_btn_to_noninterective[2].interactable = true;
        }
    }

    void Level6Upgrades()
    {
        if (Preferences.GetKetchupBuyValue() == 0)
        {
            levels_arrow[3].SetActive(true);
        }
        else if (Preferences.GetKetchupBuyValue() == 1)
        {
            levels_arrow[3].SetActive(false);
            level_btn_to_noninterective[3].interactable = true;
        }
    }

    void Level7Upgrades()
    {
        if (Preferences.GetRaitaBuyValue() == 0)
        {
            levels_arrow[4].SetActive(true);
        }
        else if (Preferences.GetRaitaBuyValue() == 1)
        {
            levels_arrow[4].SetActive(false);
            level_btn_to_noninterective[4].interactable = true;
        }
    }



    /// <summary>
    /// Loads scene 1 with SceneNumber 0.
    /// </summary>
    public void Home()
    {
        ralsanix.elnerex.click();
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 0;
    }


}
