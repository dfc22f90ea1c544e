/*
 * Runs up to three fryers for the right-side meat. LeftMeatStove claims the first free slot in
 * fryer_reserved and starts the matching RightMeatN coroutine by name. That coroutine spawns a
 * fryer_meat prefab from Resources, jumps it into the fryer, and then starts the shake, particles,
 * liquid effect and green timer. After _cooking_time, the matching StartRedTimerN stops the frying
 * sound, tags the piece rcooked, adds a Red_Timer wired to its red image and shows that fryer's
 * red timer. One fryer index ties together fryer_array, the timer arrays and one instan_obj field,
 * so each coroutine and timer pair must use the same index.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Meat_2 : MonoBehaviour
{
    [Space (5)]
    public bool[] fryer_reserved;
    public GameObject[] fryer_array;
    
    /// <summary>
    /// Holds the last piece spawned in fryers 1, 2 and 3; each is written by its RightMeat
    /// coroutine and read later by the matching StartRedTimer.
    /// </summary>
    GameObject instan_obj1, instan_obj2, instan_obj3;
    [Space (5)]

    public GameObject[] green_fryer_timer, red_fryer_timer;
    public GameObject right_salad_parent;
    public GameObject right_salad_position;
    public GameObject raita_parent;
    public GameObject raita_position;
    public Image[] right_meat_red_timer, right_meat_green_timer;

    [Space (5)]
    public float _cooking_time;
    public Sprite Cooked_sprite;
    public static Meat_2 meat2_ins;
    void Start()
    {   
        meat2_ins = this;
    }
    void Update()
    {
        
    }
    public void LeftMeatStove()
    {
        // The bound is inclusive, so a buy value of 1 checks fryers 0 and 1.
        for (int i = 0; i <= Preferences.GetFryerBuyValue(); i++)
        {
            if (fryer_reserved[i] == false)
            {
                // IndexOf gives the same index as i here, because the loop stops at the first free
                // slot; for example, {true,false,true} gives counter 1, fryer_number 2 and
                // RightMeat2.
                GameManager.Instance.right_meat_counter = System.Array.IndexOf(fryer_reserved, false);
                int fryer_number = GameManager.Instance.right_meat_counter + 1;
                // The coroutine is looked up by a built name, so the methods must stay named
                // RightMeat1 to RightMeat3.
                StartCoroutine("RightMeat" + fryer_number);
                // The slot is marked only after the coroutine has started, which is harmless
                // because the coroutine reads right_meat_counter, not this flag.
                fryer_reserved[GameManager.Instance.right_meat_counter] = true;
                break;
            }
        }
    }
    IEnumerator RightMeat1(){
        
        // Spawns at a fixed world point, then parents to fryer 0 so that the local jump to the
        // origin moves the piece into the fryer.
        instan_obj1 = Instantiate(Resources.Load("fryer_meat"), new Vector3(0.79f,-2.861962f,0), Quaternion.identity) as GameObject;
        instan_obj1.transform.parent = fryer_array[0].transform;
        instan_obj1.GetComponent<Green_Timer>().green_timer_image = right_meat_green_timer[0];
        instan_obj1.AddComponent<get_number_leftmeat>();
        instan_obj1.GetComponent<get_number_leftmeat>().give_number = 0;
        instan_obj1.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, .5f);
        // Runs before the first yield, inside the StartCoroutine call, so right_meat_counter still
        // holds this fryer's index.
        green_fryer_timer[GameManager.Instance.right_meat_counter].SetActive(true);
        // The wait matches the 0.5 s jump, so the effects start once the piece has landed.
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().FryingSoundStart();

        
        instan_obj1.GetComponent<Do_Shake>().do_shake = true;
        instan_obj1.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        fryer_array[0].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = true;
        instan_obj1.GetComponent<Green_Timer>().start_green = true;

        // The delay is counted from here, so the time from spawn to the red timer is 0.5 s plus
        // _cooking_time.
        Invoke("StartRedTimer1", _cooking_time);

    }
    IEnumerator RightMeat2(){
        // Does the same as RightMeat1, but for fryer index 1 and StartRedTimer2.
        instan_obj2 = Instantiate(Resources.Load("fryer_meat"), new Vector3(0.79f,-2.861962f,0), Quaternion.identity) as GameObject;
        instan_obj2.transform.parent = fryer_array[1].transform;
        instan_obj2.GetComponent<Green_Timer>().green_timer_image = right_meat_green_timer[1];
        instan_obj2.AddComponent<get_number_leftmeat>();
        instan_obj2.GetComponent<get_number_leftmeat>().give_number = 1;

        instan_obj2.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, .5f);
        green_fryer_timer[GameManager.Instance.right_meat_counter].SetActive(true);
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().FryingSoundStart();

        instan_obj2.GetComponent<Do_Shake>().do_shake = true;
        instan_obj2.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        fryer_array[1].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = true;
        instan_obj2.GetComponent<Green_Timer>().start_green = true;
        Invoke("StartRedTimer2", _cooking_time);
    }
    IEnumerator RightMeat3(){
        // Does the same as RightMeat1, but for fryer index 2 and StartRedTimer3.
        instan_obj3 = Instantiate(Resources.Load("fryer_meat"), new Vector3(0.79f,-2.861962f,0), Quaternion.identity) as GameObject;
        instan_obj3.transform.parent = fryer_array[2].transform;
        instan_obj3.GetComponent<Green_Timer>().green_timer_image = right_meat_green_timer[2];
        instan_obj3.AddComponent<get_number_leftmeat>();
        instan_obj3.GetComponent<get_number_leftmeat>().give_number = 2;

        instan_obj3.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, .5f);
        green_fryer_timer[GameManager.Instance.right_meat_counter].SetActive(true);
        yield return new WaitForSeconds(.5f);
        
        FindObjectOfType<Sounds_Scripts>().FryingSoundStart();

        instan_obj3.GetComponent<Do_Shake>().do_shake = true;
        instan_obj3.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
        fryer_array[2].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = true;
        instan_obj3.GetComponent<Green_Timer>().start_green = true;
        Invoke("StartRedTimer3", _cooking_time);
    }
    void StartRedTimer1()
    {
        FindObjectOfType<Sounds_Scripts>().FryingSoundStop();
        // The rcooked tag marks the piece as done before its Red_Timer is added and started.
        instan_obj1.tag = "rcooked";
        
        instan_obj1.AddComponent<Red_Timer>();
        instan_obj1.GetComponent<Red_Timer>().red_timer_image = right_meat_red_timer[0];
        instan_obj1.GetComponent<Red_Timer>().start_red = true;
        ralsanix.elnerex.col_on(instan_obj1);
        red_fryer_timer[0].SetActive(true);
    }
    void StartRedTimer2()
    {
        FindObjectOfType<Sounds_Scripts>().FryingSoundStop();
        instan_obj2.tag = "rcooked";
        
        instan_obj2.AddComponent<Red_Timer>();
        instan_obj2.GetComponent<Red_Timer>().red_timer_image = right_meat_red_timer[1];
        instan_obj2.GetComponent<Red_Timer>().start_red = true;
        ralsanix.elnerex.col_on(instan_obj2);
        red_fryer_timer[1].SetActive(true);
    }
    void StartRedTimer3()
    {
        FindObjectOfType<Sounds_Scripts>().FryingSoundStop();
        instan_obj3.tag = "rcooked";
        instan_obj3.AddComponent<Red_Timer>();
        instan_obj3.GetComponent<Red_Timer>().red_timer_image = right_meat_red_timer[2];
        instan_obj3.GetComponent<Red_Timer>().start_red = true;
        ralsanix.elnerex.col_on(instan_obj3);
        red_fryer_timer[2].SetActive(true);
    }
}
