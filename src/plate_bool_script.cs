using UnityEngine;

public class plate_bool_script : MonoBehaviour
{
    /// <summary>
    /// One flag for each plate component.
    /// </summary>
    public bool meat, salad, ket_raita;  
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
