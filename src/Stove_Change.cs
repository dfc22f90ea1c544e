/*
 * Switches the stove's fire effect on or off and swaps its sprite to the red or blue artwork held
 * by the scene's Making_Scene object.
 */
using UnityEngine;

public class Stove_Change : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void FireOnStove()
    {
        GetComponent<_2dxFX_Fire>().enabled = true;
    }

    public void FireOffStove()
    {
        GetComponent<_2dxFX_Fire>().enabled = false;
    }

    public void ChangeStoveToRed()
    {
        // Looks up Making_Scene on every call; if none is in the scene, this throws.
        GetComponent<SpriteRenderer>().sprite = FindObjectOfType<Making_Scene>().red_stove;
    }

    public void ChangeStoveToBlue()
    {
        GetComponent<SpriteRenderer>().sprite = FindObjectOfType<Making_Scene>().blue_stove;
    }
}
