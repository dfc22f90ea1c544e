using UnityEngine;

/// <summary>
/// Records which character prefab and table position a spawned customer took.
/// </summary>
public class Customer_Get_No : MonoBehaviour
{
    public int _customer_no_in_script;
    public int _customer_pos_in_script;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
