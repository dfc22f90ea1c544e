/*
 * Fills juice glasses one at a time with a jug. Update starts a fill when is_galss_empty is set
 * and no fill is running. The coroutine moves and tilts the jug over the first open, unfilled
 * glass, swaps the jug sprite, starts that glass's timer and grows its juice over fillig_time.
 * GlassesFIlledAlready then makes the glass draggable and tags it "juice" before sending the jug
 * back. JugButOn re-arms is_galss_empty if any open glass is still unfilled, and Juice_Trigger
 * also sets it after a glass is served.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;


public class Glass_Juice : MonoBehaviour
{
    public Vector3[] jug_positions;

    public GameObject[] Galsses;
    private int glass_no;

    public GameObject main_jug;
    public Sprite jug_filler;
    public Sprite jug_not_filler;

    public Sprite red_jug_filler;
    public Sprite red_jug_not_filler;


    public GameObject[] Glasses_Timer;

    public bool is_galss_empty = true;

    public float fillig_time;

    public bool jug_is_filling;


    public Image[] Timer_image;

    private int counter;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // The two flags keep a single fill running: jug_is_filling stays true until JugButOn,
        // about fillig_time plus 0.8 seconds later (0.3 move, 0.2 tilt, 0.3 return).
        if(is_galss_empty && !jug_is_filling)
        {
            counter++;
            jug_is_filling = true;

            
           is_galss_empty = false;
           JuiceFillingGlasses();
        }

    }

    public void JuiceFillingGlasses()  
    {
        // The bound is inclusive, so a stored open value of 1 checks glasses 0 and 1; if both are
        // already filled, no coroutine starts.
        for (int a = 0; a <= Preferences.GetGlassOpenValue(); a++)
        {
            
            if (!Galsses[a].GetComponent<Juice_Filled_Checker>().is_filed)
            {
             // The glass is marked filled before the fill finishes, so the next search skips it.
             Galsses[a].GetComponent<Juice_Filled_Checker>().is_filed = true;
             glass_no = a;
             elnerex.but_off(main_jug);
             StartCoroutine(FillGlassWithJuice());
             break;  
            }
            
        }
    }

    IEnumerator FillGlassWithJuice()
    {
        main_jug.transform.DOMove(jug_positions[glass_no], 0.3f).SetEase(Ease.Linear);
        yield return new WaitForSeconds(0.3f);
        
        main_jug.transform.DORotate(new Vector3(0, 0, 25), 0.2f).SetEase(Ease.Linear);
        yield return new WaitForSeconds(0.2f);
        
        main_jug.transform.DORotate(new Vector3(0, 0, 0), 0).SetEase(Ease.Linear);
        // A juice buy value of 1 picks the red jug sprites, here and when the jug goes back.
        if (Preferences.GetJuiceBuyValue() == 1)
        {
            main_jug.GetComponent<SpriteRenderer>().sprite = red_jug_filler;
        }
         else
        {
            main_jug.GetComponent<SpriteRenderer>().sprite = jug_filler;
        }

        FindObjectOfType<Sounds_Scripts>().JuiceFilledSoundStart();
        Glasses_Timer[glass_no].SetActive(true);
        Glasses_Timer[glass_no].transform.GetChild(1).GetComponent<Glass_Green_Timer>().start_green = true;

        Galsses[glass_no].transform.GetChild(1).DOScaleY(1, fillig_time).SetEase(Ease.Linear);

        
        Invoke("GlassesFIlledAlready",fillig_time);
    }

    void GlassesFIlledAlready()
    {
         FindObjectOfType<Sounds_Scripts>().JuiceFilledSoundStop();
        Galsses[glass_no].AddComponent<Glass_Drag>();
        Galsses[glass_no].tag = "juice";
        Glasses_Timer[glass_no].SetActive(false);
        
        if (Preferences.GetJuiceBuyValue() == 1)
        {
            main_jug.GetComponent<SpriteRenderer>().sprite = red_jug_not_filler;
        }
        else
        {
           main_jug.GetComponent<SpriteRenderer>().sprite = jug_not_filler;
        }
        // Index 3 is the spot the jug returns to, so jug_positions needs at least four entries.
        main_jug.transform.DOMove(jug_positions[3], 0.3f).SetEase(Ease.Linear);
        main_jug.transform.DORotate(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.Linear);
       Invoke("JugButOn", 0.3f);

    }


    void JugButOn()
    {
        print("counter + " + counter);
        // Keeps refilling while an open glass is still empty, never filled yet or served meanwhile.
        for (int a = 0; a <= Preferences.GetGlassOpenValue(); a++)
        {
            if (!Galsses[a].GetComponent<Juice_Filled_Checker>().is_filed)
            {
                is_galss_empty = true;
            }
        }
        
        print("glasses" + counter);
        jug_is_filling = false;
        print("jug fill" + jug_is_filling);
        print("is_galss_empty" + is_galss_empty);

    }
}
