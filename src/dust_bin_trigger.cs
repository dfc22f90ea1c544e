/*
 * Tilts a bin's lid open while an object is inside its trigger, and DustBinFunction later discards
 * that object. Meat with a stove or fryer slot is detached from its drag component, its slot is
 * freed and its heat effect turned off, and it jumps into the bin and is destroyed half a second
 * later. A plate instead loses its placed food and is reset. On levels 8 and 13 each discard also
 * triggers LevelFailed. The trigger callbacks and DustBinFunction share _other_obj and
 * dust_bin_order, so DustBinFunction only acts while the object is still overlapping the bin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class dust_bin_trigger : MonoBehaviour
{
    /// <summary>
    /// Set true on enter and false on exit; DustBinFunction ignores calls while it is false.
    /// </summary>
    public bool dust_bin_order;

    /// <summary>
    /// Holds only the latest object to enter, so an earlier object still inside is overwritten.
    /// </summary>
    private GameObject _other_obj;

    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {

    }


    private void OnTriggerEnter(Collider other)
    {
        
        // Only objects whose name contains "Dust_Bin_" react; the exit handler repeats the same
        // check.
        if (gameObject.name.Contains("Dust_Bin_"))
        {
            _other_obj = other.gameObject;
            dust_bin_order = true;

            // Dust bin rotate with food.............

            gameObject.transform.GetChild(0).gameObject.transform.DOLocalRotate(new Vector3(180, gameObject.transform.GetChild(0).localEulerAngles.y, gameObject.transform.GetChild(0).localEulerAngles.z), 0.5f);
        }
      
    }

    private void OnTriggerExit(Collider other)
    {
        if (gameObject.name.Contains("Dust_Bin_"))
        {
            // Cleared whenever any collider leaves, even if a different object is still inside.
            _other_obj = null;
            dust_bin_order = false;

            // Dust bin rotate back.............

            gameObject.transform.GetChild(0).gameObject.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f);
        }
    }

    /// <summary>
    /// Does nothing unless something is inside the trigger, so _other_obj is non-null when the
    /// coroutine starts; a thrown object is destroyed without an exit, so it is checked too.
    /// </summary>
    public void DustBinFunction()
    {
        if (dust_bin_order && _other_obj != null)
        {
            StartCoroutine(TriggerDustBin());
        }
    }

    /// <summary>
    /// Picks a branch from the held object's tag or name. Tags "cooked" and "burned" free a
    /// Making_Scene stove slot, "rcooked" and "rburned" free a Meat_2 fryer slot, and a
    /// "plate_area_" name empties a plate. Any other object falls through and only the lid rotates
    /// back.
    /// </summary>
    IEnumerator TriggerDustBin()
    {
        // Another object may enter or leave the bin during the wait, so the thrown one is kept here.
        GameObject thrown = _other_obj;
        if (_other_obj.tag == "cooked")
        {
            Destroy(_other_obj.GetComponent<Left_Meat_Drag>());
            ralsanix.elnerex.col_off(_other_obj);
            // Parenting to the bin first makes the jump target (0,0,0) below the bin's own origin.
            _other_obj.transform.parent = gameObject.transform;

            // give_number is the slot index and selects the same entry in both stove arrays.
            Making_Scene.ms.stove_reserved[_other_obj.GetComponent<get_number_leftmeat>().give_number] = false;
           
            Making_Scene.ms.stove_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].GetComponent<_2dxFX_Fire>().enabled = false;
            
            Making_Scene.ms.stove_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].GetComponent<Stove_Change>().ChangeStoveToBlue();

            // The timer bar's parent is switched on only long enough to zero its fill, then hidden
            // again, so it shows empty next time.
            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(true);
            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.fillAmount = 0;
            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(false);

            _other_obj.transform.DOLocalJump(new Vector3(0,0,0), 1, 1, 0.5f);

            // The wait equals the 0.5 s jump, so the piece lands before it is destroyed.
            yield return new WaitForSeconds(0.5f);

            LevelFailed();
            Destroy(thrown);



        }
        else if (_other_obj.tag == "burned")
        {
            Destroy(_other_obj.GetComponent<Left_Meat_Drag>());
            ralsanix.elnerex.col_off(_other_obj);
            _other_obj.transform.parent = gameObject.transform;

            Making_Scene.ms.stove_reserved[_other_obj.GetComponent<get_number_leftmeat>().give_number] = false;
           
            Making_Scene.ms.stove_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].GetComponent<_2dxFX_Fire>().enabled = false;
            
            Making_Scene.ms.stove_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].GetComponent<Stove_Change>().ChangeStoveToBlue();


            _other_obj.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, 0.5f);

            yield return new WaitForSeconds(0.5f);

            LevelFailed();
            Destroy(thrown);
        }
        else if(_other_obj.tag == "rcooked")
        {
            Destroy(_other_obj.GetComponent<Right_Meat_Drag>());
            ralsanix.elnerex.col_off(_other_obj);
            _other_obj.transform.parent = gameObject.transform;

            print("Number : " + _other_obj.GetComponent<get_number_leftmeat>().give_number);


            Meat_2.meat2_ins.fryer_reserved[_other_obj.GetComponent<get_number_leftmeat>().give_number] = false;
         
            // The liquid effect sits on the fryer's first child, not on the fryer itself.
            Meat_2.meat2_ins.fryer_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = false;

            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(true);
            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.fillAmount = 0;
            _other_obj.transform.GetComponent<Red_Timer>().red_timer_image.gameObject.transform.parent.gameObject.SetActive(false);

            _other_obj.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, 0.5f);

            yield return new WaitForSeconds(0.5f);

            LevelFailed();
            Destroy(thrown);
        }
        else if(_other_obj.tag == "rburned")
        {
            Destroy(_other_obj.GetComponent<Right_Meat_Drag>());
            ralsanix.elnerex.col_off(_other_obj);
            _other_obj.transform.parent = gameObject.transform;


            Meat_2.meat2_ins.fryer_reserved[_other_obj.GetComponent<get_number_leftmeat>().give_number] = false;

            Meat_2.meat2_ins.fryer_array[_other_obj.GetComponent<get_number_leftmeat>().give_number].transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = false;
            
            _other_obj.transform.DOLocalJump(new Vector3(0, 0, 0), 1, 1, 0.5f);

            yield return new WaitForSeconds(0.5f);

            LevelFailed();
            Destroy(thrown);
        }
        else if (_other_obj.name.Contains("plate_area_"))
        {
            // Plates take no jump or wait. Child 3 of the plate's first child is the holder that
            // food_trigger fills with placed items, so destroying it removes all of them.
            LevelFailed();

            Destroy(_other_obj.transform.GetChild(0).GetChild(3).gameObject);
            EnabelingItems();

        }


        // Dust bin rotate back.............

        gameObject.transform.GetChild(0).gameObject.transform.DOLocalRotate(new Vector3(0, gameObject.transform.GetChild(0).localEulerAngles.y, gameObject.transform.GetChild(0).localEulerAngles.z), 0.5f);
        
    }



    /// <summary>
    /// Resets the plate's content flags and removes its Plate_Drag, matching the reset food_trigger
    /// does after a delivery.
    /// </summary>
    void EnabelingItems()
    {
        _other_obj.GetComponent<plate_bool_script>().salad = false;
        _other_obj.GetComponent<plate_bool_script>().meat = false;
        _other_obj.GetComponent<plate_bool_script>().ket_raita = false;
        Destroy(_other_obj.GetComponent<Plate_Drag>());

    }

    /// <summary>
    /// Acts only on levels 8 and 13; on other levels a discard carries no penalty here.
    /// </summary>
    void LevelFailed()
    {
        
            if (GameManager.Instance.level_no == 8 || GameManager.Instance.level_no == 13)
            {
                Reward_Window_Popup.CameraMoveRIght();
                GameManager.Instance.loose_level = true;
                // FindObjectOfType returns the first active Game_Timer it finds.
                FindObjectOfType<Game_Timer>().start_game_time = false;
            }
          
        
    }

}
