/*
 * Static helpers that switch the view by turning on or off the canvases of the first Making_Scene
 * found and moving its camera_pos to a fixed point, with z always at -10. They work in pairs, each
 * returning the camera to (0, 0): right then back, down then up, and up then down for closing a
 * popup. Each call runs FindObjectOfType again, so a Making_Scene must exist in the scene.
 */
using UnityEngine;

public class Reward_Window_Popup : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Red_Timer calls this when an item burns in level 9 or 13. It shows canvas_2 and hides
    /// canvas_1 and time_canvas.
    /// </summary>
    public static void CameraMoveRIght()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(false);
        FindObjectOfType<Making_Scene>().canvas_2.SetActive(true);
        FindObjectOfType<Making_Scene>().time_canvas.SetActive(false);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(11.36f,0,-10);
    }

    /// <summary>
    /// Turns canvas_2 off and canvas_1 on again, but leaves time_canvas off.
    /// </summary>
    public static void CameraMoveOrignalPlace()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(true);
        FindObjectOfType<Making_Scene>().canvas_2.SetActive(false);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(0,0,-10);
    }
    /// <summary>
    /// The lower view shows time_canvas in place of canvas_1.
    /// </summary>
    public static void CameraMoveDown()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(false);
        FindObjectOfType<Making_Scene>().time_canvas.SetActive(true);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(0, -8.9f, -10);
    }
    public static void CameraMoveUp()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(true);
        FindObjectOfType<Making_Scene>().time_canvas.SetActive(false);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(0, 0, -10);
    }
    /// <summary>
    /// Moves the camera above the origin and only hides canvas_1. Other canvases keep their state.
    /// </summary>
    public static void CameraMoveUpForClosePopup()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(false);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(0, 9.25f, -10);
    }
    public static void CameraMoveDownForClosePopup()
    {
        FindObjectOfType<Making_Scene>().canvas_1.SetActive(true);
        FindObjectOfType<Making_Scene>().camera_pos.transform.position = new Vector3(0, 0, -10);
    }
}
