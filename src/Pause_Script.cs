/*
 * Handles pause-menu actions: pausing freezes Time.timeScale and moves the popup camera, while
 * closing or quitting restores time first.
 */
using UnityEngine;
using ralsanix;
using UnityEngine.SceneManagement;

public class Pause_Script : MonoBehaviour {
    public GameObject camera_move;
	// Use this for initialization
	void Start () {
		
	}

    // Update is called once per frame
    void Update()
    {

    }

    void PauseGame()
    {
        Reward_Window_Popup.CameraMoveUpForClosePopup();
        Time.timeScale = 0;
    }

    void ResumeGame()
    {

    }

    void Quit()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here or scene 1 would
        // start frozen.
        Time.timeScale = 1;
        ralsanix.elnerex.click();
        GameManagerReset.ResetGameManager();
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 1;
    }

    void Close()
    {
        Time.timeScale = 1;
        ralsanix.elnerex.click();
        Reward_Window_Popup.CameraMoveDownForClosePopup();
    }
}
