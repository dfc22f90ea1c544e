using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen (scene 1): loads the screen that SceneNumber names. Callers load scene 1 first and set
/// SceneNumber on the next line.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    // SceneNumber 0 main menu, 1 level selection, 2 upgrades and shop, 3 kitchen, as build indices.
    int[] scene_index = { 0, 2, 3, 4 };

    void Start()
    {
        SceneManager.LoadScene(scene_index[SceneNumber]);
    }
}
