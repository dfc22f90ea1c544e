/*
 * Fills this object's UI Image like a timer while start_green is set, at 0.6 per second, so a fill
 * takes about 1.7 seconds. At full, it clears the flag and empties the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Glass_Green_Timer : MonoBehaviour
{
    private float timer_time = 0.2f;

    public bool start_green;
    private float time;

    public static Glass_Green_Timer glass_green_timer_ins;
    // Use this for initialization
    void Start()
    {
        glass_green_timer_ins = this;
    }

    void FixedUpdate()
    {
        if (start_green)
        {
            gameObject.GetComponent<Image>().fillAmount += 0.6f * Time.deltaTime;

            if (gameObject.GetComponent<Image>().fillAmount >= 1f)
            {

                start_green = false;
                gameObject.GetComponent<Image>().fillAmount = 0f;
            }
        }

    }


}
