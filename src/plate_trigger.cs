using UnityEngine;

public class plate_trigger : MonoBehaviour
{
    public bool _destroyed_obj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter (Collider other)
    {
        // Cleared on enter and set only when a plate1 plate loses its food.
        _destroyed_obj = false;
        if (other.gameObject.tag == "plate1")
        {
            _destroyed_obj = true;
            // Expects child 0 of the plate to have at least four children, or GetChild throws.
            Destroy (other.gameObject.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject);
            
        }
    }
    void OnTriggerExit (Collider other)
    {
        // Cleared on exit and set again right away when the tag is plate1.
        _destroyed_obj = false;
        if (other.gameObject.tag == "plate1")
        {
            _destroyed_obj = true;
        }
    }
    void DestroPlate()
    {
           
    }
}
