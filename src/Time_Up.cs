/*
 * Pauses play when Game_Timer raises time_up, then either buys 30 more seconds for 50 gems or
 * closes the time-out popup; both paths restore the time scale.
 */
using UnityEngine;

public class Time_Up : MonoBehaviour
{
    int time_reduired_gems = 50;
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
        if(GameManager.Instance.time_up)
        {
            // Clearing the flag stops the pause from repeating; while timeScale is 0, Game_Timer's
            // FixedUpdate does not run.
            GameManager.Instance.time_up = false;
            Time.timeScale = 0;
        }
    }

   public void TimeMoreAdd()
    {
        Time.timeScale = 1;
        int totalGems = Preferences.get_gems() - time_reduired_gems;
        Preferences.set_gems(totalGems);
        FindObjectOfType<Game_Timer>().game_time = 30;
        FindObjectOfType<Game_Timer>().start_game_time = true;
        Reward_Window_Popup.CameraMoveUp();
    }

    public void CloseTimeOutPopup()
    {
        Time.timeScale = 1;
        this.gameObject.SetActive(false);
        Reward_Window_Popup.CameraMoveRIght();
    }


}
