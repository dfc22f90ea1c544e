/*
 * Animates the main-menu buttons into place and holds handlers that start play or open external
 * pages. Start moves the three buttons with DOTween jumps that last five seconds. It then waits
 * those same five seconds and starts a looping iTween scale shake on the play button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Main_Menu_1 : MonoBehaviour
{
    public GameObject more_games;
    public GameObject rate_us;
    public GameObject play;
    public AudioSource bg_sound;

    void Awake()
    {
    }

    // Start is called before the first frame update
    IEnumerator Start()
    {
        more_games.transform.DOJump(new Vector3(0.05f, -2.33f, 0), 2f, 5, 5).SetEase(Ease.Linear);
        rate_us.transform.DOJump(new Vector3(3.47f, -2.18f, 0), 2f, 5, 5).SetEase(Ease.Linear);
        play.transform.DOJump(new Vector3(1.71f, -0.76f, 0), 2f, 5, 5).SetEase(Ease.Linear);
        yield return new WaitForSeconds(5);
        iTween.ShakeScale(play, iTween.Hash("x", 0.1f, "y", 0.1f, "looptype", iTween.LoopType.loop));
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Loads build index 1 with LoadingScene.SceneNumber set to 1. The static is set after
    /// LoadScene, which completes only on the next frame.
    /// </summary>
    void Play()
    {
        SceneManager.LoadScene(1);
        LoadingScene.SceneNumber = 1;
    }
    void RateUs()
    {
        // RateUs, MoreGames and Privacy each open an external page through Application.OpenURL.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.cooking.girl.games");
    }
    void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
    }

    void Privacy()
    {
        Application.OpenURL("https://examplegames.example/privacypolicy");
    }
}
