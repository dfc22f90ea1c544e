/*
 * Sets up the cooking scene from saved purchases and the current level, and runs the cook cycle
 * for the left meat on up to three stoves. Awake swaps meat and juice sprites to the bought
 * variants, sets up the timer and shows items by level. It also removes the locks on unlocked
 * stoves, fryers, plates and glasses. LeftMeatStove claims the first free stove and starts its
 * LeftMeatN coroutine, which drops a stove_meat instance onto that stove. After _cooking_time,
 * StartRedTimerN marks the meat cooked. Per-stove state is kept in parallel arrays and fields
 * indexed 0 to 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralsanix;

public class Making_Scene : MonoBehaviour
{
    public GameObject canvas_1;
    public GameObject canvas_2;
    public GameObject time_canvas;
    
    public GameObject camera_pos;

    public GameObject[] Glasses;

    public GameObject game_timer;
    public GameObject game_timer_text;

    public GameObject[] green_stove_timer;
    public GameObject[] red_stove_timer;

    public GameObject leftMeatInsObj;
    public GameObject[] left_meat_array;
    public GameObject[] stove_array;
    public bool[] is_character_there;
    /// <summary>
    /// One flag per stove, set when LeftMeatStove puts meat on it. A stove whose flag is true is
    /// skipped when choosing where to cook. Nothing in this class clears these flags.
    /// </summary>
    public bool[] stove_reserved;

    public GameObject left_salad_parent;
    public GameObject left_salad_position;

    public GameObject ketchup_parent;
    public GameObject ketchup_position;

    /// <summary>
    /// The meat cooking on stoves 0, 1 and 2. Each StartRedTimerN later works on the object that
    /// its matching LeftMeatN stored here.
    /// </summary>
    GameObject instan_obj1;
    GameObject instan_obj2;
    GameObject instan_obj3;


    public GameObject plate;
    public GameObject[] Grids;
    public GameObject moved_pos;
    bool _character_call;
    bool _ch_time;
    /// <summary>
    /// Seconds added up in FixedUpdate while _ch_time is true.
    /// </summary>
    float time;

    public GameObject[] grid_items_list;

    public GameObject fries;
    public GameObject salad1_ob;
    public GameObject salad2_ob;
    public GameObject kectup_ob;
    public GameObject raita_ob;

    public GameObject[] Left_plates_col;
    public GameObject[] Right_plates_col;
    public GameObject[] Cake_plates_col;
    public GameObject[] stoves_locks;
    public GameObject[] fryer_locks;
    public GameObject[] plate_left_locks;
    public GameObject[] plate_right_locks;
    public GameObject[] cake_plates_locks;

    public GameObject[] meat1_bcook_change;
    public GameObject[] meat2_bcook_change;
    public GameObject[] meat1_acook_change;
    public GameObject[] meat2_acook_change;
    public GameObject[] Glasses_juice;
    public GameObject yellow_jug;

    /// <summary>
    /// LeftMeatCooking sets this to the bought variant's cooked sprite when a meat upgrade is
    /// owned; otherwise it keeps its Inspector value.
    /// </summary>
    public Sprite left_meat_cooked_sprite;
    public Image[] left_meat_red_timer;
    public Image[] left_meat_greeng_timer;

    public Sprite red_stove;
    public Sprite blue_stove;

    public Sprite red_juice;
    public Sprite red_jug;
    public Sprite left_meat_2_b;
    public Sprite left_meat_3_b;
    public Sprite left_meat_2_a;
    public Sprite left_meat_3_a;
    public Sprite right_meat_2_b;
    public Sprite right_meat_3_b;
    public Sprite right_meat_2_a;
    public Sprite right_meat_3_a;

    int index_no = 0;
    int _character_no;
    int _character_position;
    int counter;

    /// <summary>
    /// Seconds between a meat starting to cook and StartRedTimerN marking it cooked.
    /// </summary>
    public float _cooking_time;

    /// <summary>
    /// Assigned to this instance in Start, so it is still unset during any Awake.
    /// </summary>
    public static Making_Scene ms;
    
    public Text customer_number;

    void Awake()
    {
        // LeftMeatCooking and RightMeatCooking swap sprites only when a meat upgrade is owned. The
        // unlock calls after them need the Preferences values to be valid indexes into their lock
        // arrays.
        LeftMeatCooking();
        RightMeatCooking();
        JugReplace();
        LevelOpening();
        ItemsOpening();
        UnlockGlasses();
        OpenStoves();
        OpenFryer();
        UnlockCakePlate();
        UnlockLeftPlate();
        UnlockRightPlate();
    }
    void Start()
    {
        // Forces a 1.5 width-to-height aspect on the main camera whatever the screen shape.
        Camera.main.aspect = 1.5f;
        ms = this;
    }

    void FixedUpdate()
    {
        if(_ch_time)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so each call adds one
            // physics step.
            time += Time.deltaTime;
            print("Time : " + time);
        }
    }
    void Update()
    {
        
            // Refreshes the served-customer count every frame.
            customer_number.text = GameManager.Instance._done_deal_customers_count.ToString();
        
    }
    void LevelOpening()
    {
        // Level 1 runs without a timer. Other levels pass level_timer to the scene's Game_Timer,
        // so one must exist in the scene.
        if (GameManager.Instance.level_no == 1)
        {
            game_timer.SetActive(false);
            game_timer_text.SetActive(false);
        }
        else
        {
            FindObjectOfType<Game_Timer>().game_time = GameManager.Instance.level_timer;
        }

    }
    void ItemsOpening()
    {
        // The thresholds add up: at level 5, fries and both salads are shown. Ketchup appears from
        // level 6 and raita from level 7.
        if (GameManager.Instance.level_no >= 3)
        {
            fries.SetActive(true);
        }
        if (GameManager.Instance.level_no >= 4)
        {
            salad1_ob.SetActive(true);
        }
        if (GameManager.Instance.level_no >= 5)
        {
            salad2_ob.SetActive(true);
        }
        if (GameManager.Instance.level_no >= 6)
        {
            kectup_ob.SetActive(true);
        }
        if (GameManager.Instance.level_no >= 7)
        {
            raita_ob.SetActive(true);
        }

    }
    void UnlockGlasses()
    {
        // The bound is inclusive: a stored value of N enables glasses 0 through N, so 0 still
        // enables one and Glasses needs at least N+1 entries. The stove, fryer and plate loops
        // below follow the same rule.
        for(int i = 0; i <= Preferences.GetGlassOpenValue();i++)
        {
            Glasses[i].SetActive(true);
        } 
        

    }

    void OpenStoves()
    {
        for(int i=0; i<= Preferences.GetStoveBuyValue();i++)
        {
            stoves_locks[i].SetActive(false);
        }
        

    }
    void OpenFryer()
    {

        for (int i = 0; i <= Preferences.GetFryerBuyValue(); i++)
        {
            fryer_locks[i].SetActive(false);
        }


    }

    void UnlockLeftPlate()
    {
        for (int i=0; i <= Preferences.GetMeat1PlateBuyValue() ; i++)
        {
            plate_left_locks[i].SetActive(false);
            // Each unlocked plate is also passed to elnerex.col_on, so Left_plates_col must line
            // up index for index with plate_left_locks.
            elnerex.col_on(Left_plates_col[i]);
        }
      
    }
    void UnlockRightPlate()
    {
        for (int i=0; i<= Preferences.GetMeat2PlateBuyValue(); i++)
        {
            plate_right_locks[i].SetActive(false);
            elnerex.col_on(Right_plates_col[i]);
        }
        
    }
    void UnlockCakePlate()
    {
        for (int i = 0; i <= Preferences.GetCakePlateOpenValue(); i++)
        {
            cake_plates_locks[i].SetActive(false);
            elnerex.col_on(Cake_plates_col[i]);
        }
        
    }

    public void LeftMeatStove()
    {
        // Scans only the stoves the player owns. Array.IndexOf returns the first false in the
        // whole array. That equals i here, because every earlier index was already true.
        for (int i=0; i <= Preferences.GetStoveBuyValue(); i++)
        {
            if (stove_reserved[i] == false)
            {
                GameManager.Instance.left_meat_counter = System.Array.IndexOf(stove_reserved, false);
                // Stove numbers start at 1 and pick the coroutine by name: index 0 starts
                // LeftMeat1, and only LeftMeat1 to LeftMeat3 exist.
                int stove_number = GameManager.Instance.left_meat_counter + 1;

                // StartCoroutine runs the coroutine up to its first yield before returning. So
                // LeftMeatN reads left_meat_counter while it still holds this stove's index.
                StartCoroutine("LeftMeat" + stove_number);
                // Reserving the stove keeps later calls off it, so its instan_objN field is not
                // replaced while that meat is in use.
                stove_reserved[GameManager.Instance.left_meat_counter] = true;

                
                // Only one stove is claimed per call. If every owned stove is already reserved,
                // nothing happens.
                break;
            }
        }
    }

    IEnumerator LeftMeat1()
    {
        // Spawned at a fixed world point and then parented. Parenting keeps that world position,
        // so the local jump to zero carries the meat from there onto the stove.
        instan_obj1 = Instantiate(Resources.Load("stove_meat"), new Vector3(-0.8311887f, -2.861962f, 0), Quaternion.identity) as GameObject;
        instan_obj1.transform.parent = stove_array[0].transform;
        instan_obj1.GetComponent<Green_Timer>().green_timer_image = left_meat_greeng_timer[0];
        instan_obj1.AddComponent<get_number_leftmeat>();
        // give_number records which stove, 0 to 2, this meat is on.
        instan_obj1.GetComponent<get_number_leftmeat>().give_number = 0;
        
        instan_obj1.transform.DOLocalJump(new Vector3(0f, 0f, 0f), 1f, 1, 0.5f);
        green_stove_timer[GameManager.Instance.left_meat_counter].SetActive(true);
        // Waits out the half-second jump before starting the sound, shake, particles and stove
        // effects.
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().CookingSoundStart();
        instan_obj1.GetComponent<Do_Shake>().do_shake = true;
        instan_obj1.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        stove_array[0].GetComponent<Stove_Change>().ChangeStoveToRed();
        stove_array[0].GetComponent<Stove_Change>().FireOnStove();
        instan_obj1.GetComponent<Green_Timer>().start_green = true;
        // Invoke by name runs StartRedTimer1 after _cooking_time seconds, separately from this
        // coroutine.
        Invoke("StartRedTimer1", _cooking_time);
    }
    /// <summary>
    /// Same steps as LeftMeat1, but for stove 1 with instan_obj2, timer index 1 and StartRedTimer2.
    /// </summary>
    IEnumerator LeftMeat2()
    {
        instan_obj2 = Instantiate(Resources.Load("stove_meat"), new Vector3(-0.8311887f, -2.861962f, 0), Quaternion.identity) as GameObject;
        instan_obj2.transform.parent = stove_array[1].transform;
        instan_obj2.GetComponent<Green_Timer>().green_timer_image = left_meat_greeng_timer[1];
        instan_obj2.AddComponent<get_number_leftmeat>();
        instan_obj2.GetComponent<get_number_leftmeat>().give_number = 1;
        
        instan_obj2.transform.DOLocalJump(new Vector3(0f, 0f, 0f), 1f, 1, 0.5f);
        green_stove_timer[GameManager.Instance.left_meat_counter].SetActive(true);
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().CookingSoundStart();

        instan_obj2.GetComponent<Do_Shake>().do_shake = true;
        instan_obj2.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        stove_array[1].GetComponent<Stove_Change>().ChangeStoveToRed();
        stove_array[1].GetComponent<Stove_Change>().FireOnStove();
        instan_obj2.GetComponent<Green_Timer>().start_green = true;
        Invoke("StartRedTimer2", _cooking_time);
    }
    /// <summary>
    /// Same steps as LeftMeat1, but for stove 2 with instan_obj3, timer index 2 and StartRedTimer3.
    /// </summary>
    IEnumerator LeftMeat3()
    {
        instan_obj3 = Instantiate(Resources.Load("stove_meat"), new Vector3(-0.8311887f, -2.861962f, 0), Quaternion.identity) as GameObject;
        instan_obj3.transform.parent = stove_array[2].transform;
        instan_obj3.GetComponent<Green_Timer>().green_timer_image = left_meat_greeng_timer[2];
        instan_obj3.AddComponent<get_number_leftmeat>();
        instan_obj3.GetComponent<get_number_leftmeat>().give_number = 2;
        
        instan_obj3.transform.DOLocalJump(new Vector3(0f, 0f, 0f), 1f, 1, 0.5f);
        green_stove_timer[GameManager.Instance.left_meat_counter].SetActive(true);
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().CookingSoundStart();

        instan_obj3.GetComponent<Do_Shake>().do_shake = true;
        instan_obj3.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        stove_array[2].GetComponent<Stove_Change>().ChangeStoveToRed();
        stove_array[2].GetComponent<Stove_Change>().FireOnStove();
        instan_obj3.GetComponent<Green_Timer>().start_green = true;
        Invoke("StartRedTimer3", _cooking_time);
    }

    /// <summary>
    /// Ends cooking on stove 0. The "cooked" tag and the Red_Timer are added only now, so the meat
    /// has neither while it cooks. The meat is then passed to elnerex.col_on.
    /// </summary>
    void StartRedTimer1()
    {
        FindObjectOfType<Sounds_Scripts>().CookingSoundStop();

        instan_obj1.tag = "cooked";
        instan_obj1.AddComponent<Red_Timer>();
        instan_obj1.GetComponent<Red_Timer>().red_timer_image = left_meat_red_timer[0];
        instan_obj1.GetComponent<Red_Timer>().start_red = true;
        elnerex.col_on(instan_obj1);
        red_stove_timer[0].SetActive(true);
    }
    void StartRedTimer2()
    {
        FindObjectOfType<Sounds_Scripts>().CookingSoundStop();

        instan_obj2.tag = "cooked";
        instan_obj2.AddComponent<Red_Timer>();
        instan_obj2.GetComponent<Red_Timer>().red_timer_image = left_meat_red_timer[1];
        instan_obj2.GetComponent<Red_Timer>().start_red = true;
        elnerex.col_on(instan_obj2);
        red_stove_timer[1].SetActive(true);
    }
    void StartRedTimer3()
    {
        FindObjectOfType<Sounds_Scripts>().CookingSoundStop();

        instan_obj3.tag = "cooked";
        instan_obj3.AddComponent<Red_Timer>();
        instan_obj3.GetComponent<Red_Timer>().red_timer_image = left_meat_red_timer[2];
        instan_obj3.GetComponent<Red_Timer>().start_red = true;
        elnerex.col_on(instan_obj3);
        red_stove_timer[2].SetActive(true);
    }

    /// <summary>
    /// A Meat1 buy value of 1 selects the second sprite set and 2 selects the third; any other
    /// value leaves the Inspector sprites. Element 0 of meat1_bcook_change is a UI Image and
    /// elements 1 and 2 are SpriteRenderers, so the array needs at least three entries.
    /// </summary>
    void LeftMeatCooking()
    {
        if (Preferences.GetMeat1BuyValue() == 1)
        {
            left_meat_cooked_sprite = left_meat_2_a;
            meat1_bcook_change[0].GetComponent<Image>().sprite = left_meat_2_b;
            for (int i = 1; i <= 2; i++)
            {
                meat1_bcook_change[i].GetComponent<SpriteRenderer>().sprite = left_meat_2_b;
            }

            foreach (GameObject h in meat1_acook_change)
            {
                h.GetComponent<SpriteRenderer>().sprite = left_meat_2_a;
            }
        }
        else
        if (Preferences.GetMeat1BuyValue() == 2)
        {
            left_meat_cooked_sprite = left_meat_3_a;
            meat1_bcook_change[0].GetComponent<Image>().sprite = left_meat_3_b;
            for (int i = 1; i <= 2; i++)
            {
                meat1_bcook_change[i].GetComponent<SpriteRenderer>().sprite = left_meat_3_b;
            }
            foreach (GameObject h in meat1_acook_change)
            {
                h.GetComponent<SpriteRenderer>().sprite = left_meat_3_a;
            }
        }
    }
    void RightMeatCooking()
    {
        if (Preferences.GetMeat2BuyValue() == 1)
        {
            // Writes the cooked sprite onto the first Meat_2 found in the scene, which must exist
            // when Awake runs. The before- and after-cooking arrays follow the same three-entry
            // layout as the left meat.
            FindObjectOfType<Meat_2>().Cooked_sprite = right_meat_2_a;
            meat2_bcook_change[0].GetComponent<Image>().sprite = right_meat_2_b;
            for (int i = 1; i <= 2; i++)
            {
                meat2_bcook_change[i].GetComponent<SpriteRenderer>().sprite = right_meat_2_b;
            }
            foreach (GameObject h in meat2_acook_change)
            {
                h.GetComponent<SpriteRenderer>().sprite = right_meat_2_a;
            }

        }
        else
        if (Preferences.GetMeat2BuyValue() == 2)
        {
            FindObjectOfType<Meat_2>().Cooked_sprite = right_meat_3_a;
            meat2_bcook_change[0].GetComponent<Image>().sprite = right_meat_3_b;
            for (int i = 1; i <= 2; i++)
            {
                meat2_bcook_change[i].GetComponent<SpriteRenderer>().sprite = right_meat_3_b;
            }
            foreach (GameObject h in meat2_acook_change)
            {
                h.GetComponent<SpriteRenderer>().sprite = right_meat_3_a;
            }
        }
    }
    /// <summary>
    /// Only a juice buy value of 1 changes anything: the jug and every juice glass get the red
    /// sprites.
    /// </summary>
    void JugReplace()
    {
        if (Preferences.GetJuiceBuyValue() == 1)
        {
            yellow_jug.GetComponent<SpriteRenderer>().sprite = red_jug;
            foreach (GameObject h in Glasses_juice)
            {
                h.GetComponent<SpriteRenderer>().sprite = red_juice;
            }
        }
    }
}
