/*
 * Fills an assigned Image at 0.4 per second while start_green is set, so a fill takes 2.5 seconds.
 * At full, it plays the tick sound, resets the fill and the flag, and hides the image's parent
 * object. Left_meat_cook reads this fill to change the meat sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Green_Timer : MonoBehaviour
{
    public Image green_timer_image;

    private float timer_time = 0.2f;

    public bool start_green;
    private float time;

    public static Green_Timer green_timer_ins;
    // Use this for initialization
    void Start()
    {
        green_timer_ins = this;
    }

    void FixedUpdate()
    {
        if (start_green)
        {
            green_timer_image.fillAmount += 0.4f * Time.deltaTime;

            if (green_timer_image.fillAmount >= 1f)
            {
               
                FindObjectOfType<Sounds_Scripts>().TickSound();
                start_green = false;
                green_timer_image.fillAmount = 0f;
                    

                transform.GetComponent<Green_Timer>().green_timer_image.gameObject.transform.parent.gameObject.SetActive(false);
            }
        }

    }


}
