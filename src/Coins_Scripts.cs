/*
 * Shows the level's coin progress: when add_coins is raised, it reads the GameManager totals,
 * scales the bar mask to the earned fraction with iTween and writes the earned/required text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class Coins_Scripts : MonoBehaviour
{

    public Text coins_text;

    /* Earnings */
    public int coins_earned;
   
    public GameObject maskbar_coins;

    float bar_value;

    public bool add_coins = true;

    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {
  

    }





    // Update is called once per frame
    void Update()
    {
        if(add_coins)
        {
            add_coins = false;
            // Float division gives the fraction, e.g. 30 of 120 coins gives 0.25; a required total
            // of zero yields infinity or NaN.
            bar_value = GameManager.Instance.total_coins_earned_by_user * 1.0f / (GameManager.Instance.total_coins_required_per_level * 1.0f);
            print("coins bar value : " + bar_value);
            AddBarValue();
            coins_text.text = string.Format("{0}/{1}", GameManager.Instance.total_coins_earned_by_user, GameManager.Instance.total_coins_required_per_level);
        }
        
    }

    public void EarnedCoins()
    {
    }

    void AddBarValue()
    {

        print("adding bar value");

        // Tweens only the x scale, over 0.2 seconds.
        iTween.ScaleTo(maskbar_coins, iTween.Hash("x", bar_value, "easetype", iTween.EaseType.linear, "time", 0.2f));

    }
}
