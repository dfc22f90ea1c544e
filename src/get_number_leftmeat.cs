using UnityEngine;

/// <summary>
/// Holds a number set in the Inspector.
/// </summary>
public class get_number_leftmeat : MonoBehaviour
{
    public int give_number;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
