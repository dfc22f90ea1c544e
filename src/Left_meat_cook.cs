/*
 * Swaps this meat's sprite to the cooked sprite once, as soon as the Green_Timer on the same
 * object passes half fill. At that timer's rate of 0.4 per second, this happens about 1.25 seconds
 * in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Left_meat_cook : MonoBehaviour
{
    public static Left_meat_cook left_meat_cook_ins;
    public Color color_obj;
    /// <summary>
    /// Cleared at the swap, so the sprite changes only once unless this is set true again.
    /// </summary>
    public bool change_sprite = true;
    void Start()
    {
        left_meat_cook_ins = this;
    }

    void Update()
    {
        if (change_sprite)
        {
            if (transform.GetComponent<Green_Timer>().green_timer_image.fillAmount > 0.5f)
            {

                if (change_sprite)
                {
                    change_sprite = false;
                    ChangeLeftMeatSprite();
                }
            }
        }


    }

    void ChangeLeftMeatSprite()
    {
        if (transform.GetComponent<Green_Timer>().green_timer_image.fillAmount > 0.5f)
        {
            transform.GetComponent<SpriteRenderer>().sprite = Making_Scene.ms.left_meat_cooked_sprite;

        }
    }
}
