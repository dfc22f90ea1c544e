using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This holds no state or handlers, only empty Unity callbacks.
/// </summary>
public class Button_number_up : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    
}
