using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// On each customer: sends the customer back out, frees its character and seat, and calls the next one.
/// </summary>
public class Characters : MonoBehaviour
{
    bool _leaving;
    Customer_timer_decrease _bar;

    void Start()
    {
        // Kept now, while the grid is still a child: Object_destroyer moves the grid away before sending.
        _bar = GetComponentInChildren<Customer_timer_decrease>();
    }

    /// <summary>
    /// Runs once: a customer already on the way out is not sent again.
    /// </summary>
    public void SendCustomer()
    {
        if (_leaving)
        {
            return;
        }
        _leaving = true;

        // The patience bar stops, so it can neither close the grid again nor empty after the customer is served.
        if (_bar != null)
        {
            _bar.transform.DOKill();
        }

        GameManager.Instance._character_no_added.Remove(GetComponent<Customer_Get_No>()._customer_no_in_script);
        GameManager.Instance._charatcer_pos_added.Remove(GetComponent<Customer_Get_No>()._customer_pos_in_script);
        GameManager.Instance.customer_on_table -= 1;
        StartCoroutine(WalkOut());
    }

    public void ReplaceCustomer()
    {
        SendCustomer();
    }

    /// <summary>
    /// Walks back to the entry point it came from (child 4 of the customers' parent) in two seconds, then calls
    /// the next customer, or ends the level when nobody is left.
    /// </summary>
    IEnumerator WalkOut()
    {
        Customer_Caller caller = FindObjectOfType<Customer_Caller>();
        iTween.MoveTo(gameObject, iTween.Hash("position", caller.customer_parent_obj.transform.GetChild(4).transform.localPosition, "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
        caller.CharacterPosition();
    }
}
