/*
 * Adds this object's coin and gem amounts to the shared GameManager totals on its first frame,
 * then raises the Coins_Scripts flag so that display redraws from the new totals.
 */
using UnityEngine;

public class Coins_Earned_Scr : MonoBehaviour
{

    public int coins_earned;

    public int gems_earned;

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
        if (add_coins)
        {
            // Cleared first so the amounts are added only once.
            add_coins = false;
            GameManager.Instance.total_coins_earned_by_user = GameManager.Instance.total_coins_earned_by_user + coins_earned;
            GameManager.Instance.earned_gems_per_level = GameManager.Instance.earned_gems_per_level + gems_earned;
            FindObjectOfType<Coins_Scripts>().add_coins = true;

        }
    }



}
