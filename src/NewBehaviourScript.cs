using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
    public int item_number;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// This needs a Collider on this object. It records which upgrade item was clicked.
    /// </summary>
    public void OnMouseDown()
    {
        FindObjectOfType<Upgrades_Items>().which_item_selected = item_number;
    }
}
