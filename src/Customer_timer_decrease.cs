/*
 * Runs a customer's patience bar and prices the serve. Setting _decrease_timer starts a linear
 * tween of the object's x scale to 0 over customer_bar seconds, and Update lowers coins_earned and
 * gems_earned as the scale passes each threshold. When the tween completes, the grandparent's
 * Order_Generator closes the grid; when the scale reaches 0 on certain levels, the level is lost.
 */
using UnityEngine;
using DG.Tweening;

public class Customer_timer_decrease : MonoBehaviour
{
    public bool _decrease_timer;
    int counter;
    /// <summary>
    /// Each flag lets its tier fire once; since the scale only shrinks, the tiers fire in order and
    /// coins_earned holds the latest one.
    /// </summary>
    private bool top_decreaser = true, first_decreaser = true, second_decreaser = true, third_decreaser = true, last_decreaser = true;
    public float customer_bar;
    public GameObject coins_obj_scr;

    public int coins_earned;
    public int gems_earned;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(_decrease_timer)
        {
            _decrease_timer = false;
            DescreaseTimerStart();
        }

        // With coins_per_customer 100 and an upgrade multiplier of 1, the tiers give 100, then 83
        // (100/1.2), 62 (100/1.6) and 40 (100/2.5), the int cast dropping fractions; only the
        // first two tiers give a gem.
        if(this.transform.localScale.x > GameManager.Instance.coins_give_time && top_decreaser)
        {
            top_decreaser = false;
            coins_earned = (int)(GameManager.Instance.coins_per_customer * Preferences.GetUpgradedNumberFloat());
            gems_earned = 1;
        }

        if (this.transform.localScale.x >= 0.69f)
        {
            if (this.transform.localScale.x < GameManager.Instance.coins_give_time && first_decreaser)
            {
                first_decreaser = false;
                coins_earned = (int)((GameManager.Instance.coins_per_customer/1.2)* Preferences.GetUpgradedNumberFloat());
                gems_earned = 1;
            }
        }

        if (this.transform.localScale.x > 0.5f)
        {
            if (this.transform.localScale.x < 0.69f && second_decreaser)
            {
                second_decreaser = false;
                coins_earned = (int)((GameManager.Instance.coins_per_customer/1.6)* Preferences.GetUpgradedNumberFloat());
                gems_earned = 0;
            }
        }

        if (this.transform.localScale.x > 0f)
        {
            if (this.transform.localScale.x < 0.5f && third_decreaser)
            {
                third_decreaser = false;
                coins_earned = (int)((GameManager.Instance.coins_per_customer/2.5)* Preferences.GetUpgradedNumberFloat());
                gems_earned = 0;
            }
        }

        if (this.transform.localScale.x <= 0 && last_decreaser)
        {
            last_decreaser = false;
            print("Last debug");

            // On levels 4 to 7 and 10 to 13, an emptied bar loses the level, stops the Game_Timer
            // and moves the camera.
            if (GameManager.Instance.level_no == 4 || GameManager.Instance.level_no == 5 || GameManager.Instance.level_no == 6 || GameManager.Instance.level_no == 7 || GameManager.Instance.level_no == 10 || GameManager.Instance.level_no == 11 || GameManager.Instance.level_no == 12 || GameManager.Instance.level_no == 13)
            {
                Reward_Window_Popup.CameraMoveRIght();
                GameManager.Instance.loose_level = true;
                FindObjectOfType<Game_Timer>().start_game_time = false;
            }

        }

    }


    void DescreaseTimerStart()
    {
        transform.DOScaleX(0f, customer_bar).OnComplete(myCompleteFunction).SetEase(Ease.Linear);
    }

    void myCompleteFunction()
    {
        transform.gameObject.transform.parent.parent.GetComponent<Order_Generator>().CloseGridAndCallSendCustomer();
    }

    /// <summary>
    /// Hides child 0 of the Characters object, shows that child's first child, and asks Characters
    /// to replace the customer.
    /// </summary>
    void CustomerChange()
    {
        ralsanix.elnerex.sprite_off(FindObjectOfType<Characters>().transform.GetChild(0).gameObject);
        ralsanix.elnerex.sprite_on(FindObjectOfType<Characters>().transform.GetChild(0).GetChild(0).gameObject);
        FindObjectOfType<Characters>().ReplaceCustomer();
    }

}
