/*
 * Fills a radial UI image over time on a cooking item. When the image is full, the component swaps
 * particle effects, hides the bar and turns an item tagged "cooked" or "rcooked" into a burned
 * one. In levels 9 and 13 a burn also moves the camera through
 * Reward_Window_Popup.CameraMoveRIght, marks the level lost and stops the Game_Timer. The
 * component then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Red_Timer : MonoBehaviour
{
    public Image red_timer_image;
    /// <summary>
    /// Set in Start. If several Red_Timer objects exist, the last one to run Start is the one held
    /// here.
    /// </summary>
    public static Red_Timer red_timer_ins;
    public bool start_red = true;

    private void Start()
    {
        red_timer_ins = this;
    }

    private void Update()
    {
        if (start_red)
        {
            // The fill grows 0.07 per second, so from 0 it takes about 1 / 0.07 ≈ 14.3 seconds to
            // reach 1.
            red_timer_image.fillAmount += 0.07f * Time.deltaTime;
            if (red_timer_image.fillAmount >= 1)
            {
                // Children 0 and 1 must each have a ParticleSystem. Child 0's effect stops and
                // child 1's effect starts.
                transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                transform.GetChild(1).GetComponent<ParticleSystem>().Play();

                start_red = false;
                red_timer_image.fillAmount = 0;
                // Hides the parent of the image's GameObject, which removes the whole bar from
                // view.
                transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(false);

                // Once the first branch retags the item "burned", the "rcooked" check below cannot
                // also match it.
                if (gameObject.tag == "cooked")
                {
                    if (GameManager.Instance.level_no==9 || GameManager.Instance.level_no==13)
                    {
                        Reward_Window_Popup.CameraMoveRIght();
                        GameManager.Instance.loose_level = true;
                        FindObjectOfType<Game_Timer>().start_game_time = false;
                    }
                    // The item needs a Left_meat_cook component, which supplies the burned color.
                    transform.GetComponent<SpriteRenderer>().color = gameObject.GetComponent<Left_meat_cook>().color_obj;
                    transform.tag = "burned";
                }
                if (gameObject.tag == "rcooked")
                {
                    if (GameManager.Instance.level_no == 9 || GameManager.Instance.level_no == 13)
                    {
                        Reward_Window_Popup.CameraMoveRIght();
                        GameManager.Instance.loose_level = true;
                        FindObjectOfType<Game_Timer>().start_game_time = false;
                    }
                    // An "rcooked" item needs a Right_Meat_Cook component instead.
                    transform.GetComponent<SpriteRenderer>().color = gameObject.GetComponent<Right_Meat_Cook>().color_obj;
                    transform.tag = "rburned";
                }
                // Removing the component stops Update for good, so this burn step runs once per
                // timer.
                Destroy(transform.GetComponent<Red_Timer>());
            }
        }
    }
}
