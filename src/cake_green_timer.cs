/*
 * Fills the attached UI Image from 0 to 1 while start_green is set, then plays a tick, stops, and
 * empties it.
 */
using UnityEngine;
using UnityEngine.UI;

public class cake_green_timer : MonoBehaviour
{
    public bool start_green;
    float time;
    float timer_time = 0.2f;

    public static cake_green_timer cake_green_timer_ins;
    // Start is called before the first frame update
    void Start()
    {
        cake_green_timer_ins = this;
    }

    void FixedUpdate()
    {
        if (start_green)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so a full fill from 0 takes
            // about 1/0.39, roughly 2.6 s.
            gameObject.GetComponent<Image>().fillAmount += 0.39f * Time.deltaTime;
            if (gameObject.GetComponent<Image>().fillAmount >= 1f)
            {
                FindObjectOfType<Sounds_Scripts>().TickSound();
                start_green = false;
                gameObject.GetComponent<Image>().fillAmount = 0f;
            }
        }
    }

}
