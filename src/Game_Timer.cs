/*
 * Counts the level time down each fixed step, shows it as mm:ss and shrinks a bar mask over the
 * starting duration. When time runs out before level_done is set, it stops counting, raises
 * GameManager.time_up and opens one of two popups depending on the gem balance.
 */
using UnityEngine;
using UnityEngine.UI;
using ralsanix;

public class Game_Timer : MonoBehaviour
{
    public GameObject more_time_popup;

    public Text timer_text;

    public float game_time;

    float total_game_time;


    float bar_time;

    public bool start_game_time;

    public bool start_bar_time;

    public bool level_done;

    public GameObject grid_front_mask;

    int time_reduired_gems = 50;

    void Start()
    {
        // Captured once, so the bar tween keeps the starting duration even if game_time is later
        // refilled.
        total_game_time = game_time;
    }

    void FixedUpdate()
    {
        if(start_game_time)
        {
            if(game_time >= 0)
            {
                game_time = game_time - Time.deltaTime;
                // For game_time 75.4 this gives 15 seconds and 1 minute, shown as 01:15.
                int secound = (int)(game_time % 60);//Use the euclidean division for the seconds.
                int minutes = (int)(game_time / 60) % 60;//Use the euclidean division for the minutes

                timer_text.text = string.Format("{0:00}:{1:00}", minutes, secound);

                start_bar_time = true;

            }
            else
            {
                if(!level_done)
                {
                    start_game_time = false;
                    GameManager.Instance.time_up = true;
                    // The first popup needs strictly more than 50 gems; a balance of exactly 50
                    // takes the other branch.
                    if(Preferences.get_gems() > time_reduired_gems)
                    {
                        Reward_Window_Popup.CameraMoveDown();
                    }
                    else
                    {
                        Reward_Window_Popup.CameraMoveRIght();
                    }
                }
               
                
            }

        }


        if(start_bar_time)
        {
            start_bar_time = false;
            DecreaseTimerBarStart();
        }
    }


    void DecreaseTimerBarStart()
    {
       

        iTween.ScaleTo(grid_front_mask, iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", total_game_time));
        

    }
}
