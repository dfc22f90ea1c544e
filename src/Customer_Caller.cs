/*
 * Brings customers in. Seven seconds after Start, Update launches one coroutine that calls
 * CharacterPosition once per customer in GameManager._how_many_customers, two seconds apart. Each
 * call picks a character prefab and a seat not yet used and records both in GameManager lists. It
 * walks the new character from a spawn point to its seat and, two seconds later, opens its order
 * grid. Once the available customers are used up and none remain on the table, the level ends and
 * the camera moves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Customer_Caller : MonoBehaviour
{
    public GameObject[] character_pos;
    public GameObject[] my_character;
    public GameObject customer_parent_obj;
    public GameObject plate;
    public Sprite[] sad_characters;
    GameObject character_ob;
    int index_no;
    bool _ch_time;
    float time;
    int _character_no;
    int _character_position;
    int counter;
    /// <summary>
    /// Starts true so Update waits; Start's coroutine clears it after 7 s and Update sets it back,
    /// so the spawning coroutine starts only once.
    /// </summary>
    bool _character_call = true;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(7);
        _character_call = false;
    }

    void Update()
    {
        if (!_character_call)
        {
            _character_call = true;
            StartCoroutine(CharacterPositionFirstTime());
        }
    }


    public IEnumerator CharacterPositionFirstTime()
    {
        for (int i = 1; i <= GameManager.Instance._how_many_customers; i++)
        {
            CharacterPosition();
            yield return new WaitForSeconds(2);
        }
    }


    public void CharacterPosition()
    {
        if (GameManager.Instance._done_deal_customers <= GameManager.Instance._available_customers)
        {
            GameManager.Instance._done_deal_customers += 1;
            GameManager.Instance._done_deal_customers_count -= 1;
            // Random.Range with ints excludes the maximum, so characters are 0 to 5 and seats are
            // 0 to 3; the loops below redraw until the value is not already in the shared lists.
            _character_no = UnityEngine.Random.Range(0, 6);
            _character_position = UnityEngine.Random.Range(0, 4);

            while (GameManager.Instance._character_no_added.Contains(_character_no))
            {
                _character_no = UnityEngine.Random.Range(0, 6);
            }
            GameManager.Instance._character_no_added.Add(_character_no);

            while (GameManager.Instance._charatcer_pos_added.Contains(_character_position))
            {
                _character_position = UnityEngine.Random.Range(0, 4);
            }
            GameManager.Instance._charatcer_pos_added.Add(_character_position);

            GameManager.Instance._which_grid = _character_position;
            character_ob = Instantiate(my_character[_character_no], customer_parent_obj.transform);
            character_ob.AddComponent<Customer_Get_No>();
            character_ob.GetComponent<Customer_Get_No>()._customer_no_in_script = _character_no;
            character_ob.GetComponent<Customer_Get_No>()._customer_pos_in_script = _character_position;
            // Every customer starts at the local position of the parent's fifth child (index 4)
            // and moves over 2 s to its seat.
            character_ob.transform.localPosition = customer_parent_obj.transform.GetChild(4).transform.localPosition;
            iTween.MoveTo(character_ob, iTween.Hash("position", character_pos[_character_position].transform.localPosition, "time", 2f, "easetype", iTween.EaseType.linear));
            // OrderGet_3 waits the same 2 s as the walk, so the order appears when the customer
            // arrives.
            StartCoroutine(OrderGet_3(character_ob));//order game object

        }
        else
        {
            if (GameManager.Instance.customer_on_table == 0)
            {
                if (GameManager.Instance.level_no == 1)
                {
                    print("move camera right");
                    Reward_Window_Popup.CameraMoveRIght();
                }
                else if (GameManager.Instance.level_no == 2 || GameManager.Instance.level_no == 3 || GameManager.Instance.level_no == 4 || GameManager.Instance.level_no == 5 || GameManager.Instance.level_no == 6 || GameManager.Instance.level_no == 7 || GameManager.Instance.level_no == 8  || GameManager.Instance.level_no == 9 || GameManager.Instance.level_no == 10 || GameManager.Instance.level_no == 11 || GameManager.Instance.level_no == 12 || GameManager.Instance.level_no == 13)
                {
                    // Levels 2 to 13 also stop the Game_Timer and mark the level done before
                    // moving the camera; level 1 only moves the camera.
                    if (GameManager.Instance.customer_on_table <= 0)
                    {
                        FindObjectOfType<Game_Timer>().start_game_time = false;
                        FindObjectOfType<Game_Timer>().level_done = true;
                        Reward_Window_Popup.CameraMoveRIght();
                    }
                }
                
            }
            else
            {
                print("still customer remaining");
            }
            
        }
    }

    IEnumerator OrderGet_3(GameObject obj)
    {
        yield return new WaitForSeconds(2);
        // Stops the animator on child 0's second child, then grows child 1 to scale 1.177364 over
        // 0.2 s and opens its Order_Generator grid.
        ralsanix.elnerex.animator_off(obj.transform.GetChild(0).GetChild(1).gameObject);
        ralsanix.elnerex.scale(obj.transform.GetChild(1).gameObject, 1.177364f, 1.177364f, 0.2f);
        obj.transform.GetChild(1).gameObject.GetComponent<Order_Generator>().FirstOpenGrid();
    }


}
