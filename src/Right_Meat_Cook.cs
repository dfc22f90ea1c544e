/*
 * Swaps a fried piece's sprite to Meat_2's Cooked_sprite once its Green_Timer image passes half
 * full. change_sprite is cleared first, so the swap and the Meat_2 lookup happen only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Right_Meat_Cook : MonoBehaviour
{
    public static Right_Meat_Cook right_meat_cook_ins;
    public Color color_obj;
    public bool change_sprite = true;
    // Start is called before the first frame update
    void Start()
    {
        // Each instance overwrites this, so it refers to whichever instance ran Start last.
        right_meat_cook_ins = this;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(change_sprite && gameObject.GetComponent<Green_Timer>().green_timer_image.fillAmount > .5f){
            change_sprite = false;
            ChangeRightMeatSprite();
        }
    }
    void ChangeRightMeatSprite()
    {
        if(gameObject.GetComponent<Green_Timer>().green_timer_image.fillAmount > .5f){
            gameObject.GetComponent<SpriteRenderer>().sprite = FindObjectOfType<Meat_2>().Cooked_sprite;
        }
        
    }
}
