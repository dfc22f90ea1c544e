/*
 * Puts the shared GameManager singleton back to fixed starting values and empties its two
 * character lists. Level_Selection calls ResetGameManager first and then overwrites the per-level
 * fields with the chosen level's data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerReset : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Static, so it runs without an instance in the scene; it dereferences GameManager.Instance on
    /// every line, so that instance must already exist.
    /// </summary>
    public static void ResetGameManager()
    {
        GameManager.Instance.left_meat_counter = 0;
        GameManager.Instance._character_no = 0;
        GameManager.Instance._character_position = 0;
        GameManager.Instance._how_many_customers = 1;
        GameManager.Instance._available_customers = 2;
        GameManager.Instance._done_deal_customers = 1;
        GameManager.Instance._done_deal_customers_count = 20;
        GameManager.Instance._which_grid = 0;
        GameManager.Instance.how_many_galsses = 1;
        GameManager.Instance.how_many_cakes = 1;
        GameManager.Instance.coins_earned = 0;
        GameManager.Instance.total_coins_earned_by_user = 0;
        GameManager.Instance.total_coins_required_per_level = 200;
        GameManager.Instance.game_total_coins = 1500;
        GameManager.Instance.right_meat_counter = 0;
        GameManager.Instance.how_many_fryer_open = 0;
        GameManager.Instance.min_coins_for_level_complete = 0;
        GameManager.Instance.coins_per_customer = 0;
        GameManager.Instance.served_food = 0;
        GameManager.Instance.earned_gems_per_level = 0;
        GameManager.Instance.time_up = false;
        // A new level starts not lost, with no seat and no character taken.
        GameManager.Instance.loose_level = false;
        // The lists are emptied in place rather than replaced, so they must already exist, and any
        // other holder of the same list objects sees them empty.
        GameManager.Instance._character_no_added.Clear();
        GameManager.Instance._charatcer_pos_added.Clear();
    
    }
}
