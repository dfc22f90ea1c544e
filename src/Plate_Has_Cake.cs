using UnityEngine;

/// <summary>
/// Flag telling other scripts whether the plate currently carries a dish.
/// </summary>
public class Plate_Has_Cake : MonoBehaviour
{
    public bool _has_cake;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    } 


}
