using UnityEngine;

/// <summary>
/// Flag for whether a glass holds juice; cleared when the glass is served.
/// </summary>
public class Juice_Filled_Checker : MonoBehaviour
{
    public bool is_filed;
    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
