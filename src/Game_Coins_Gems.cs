/*
 * Shows the saved coin and gem balances and opens or closes a buy dialog whose behaviour depends
 * on the active scene. While the dialog is up, clicks on the scene's Upgrades_Items or
 * Level_Selection are disabled, and closing the dialog re-enables them.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Game_Coins_Gems : MonoBehaviour
{
    public GameObject coins;
    public GameObject gems;
    public GameObject buy_dialouge;
    public GameObject gems_dialouge;
    public GameObject coins_dialouge;
    private Level_Selection level_Selection_obj;
    private int no;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame, so balance changes made elsewhere appear without notice.
        coins.GetComponent<tk2dTextMesh>().text = "" + Preferences.get_balance();
        gems.GetComponent<tk2dTextMesh>().text = "" + Preferences.get_gems();
    }

    private void AddCoinsGems(int which_dialouge)
    {
        ralsanix.elnerex.click();

        if (SceneManager.GetActiveScene().name == "3UpgradesItems")
        {
            // The chosen sub-dialog is kept in no so CloseBuyDialouge hides the same one; 1 means
            // coins, 2 means gems, and any other value shows only the outer dialog.
            no = which_dialouge;
            buy_dialouge.SetActive(true);

            if (which_dialouge == 1)
            {
                coins_dialouge.SetActive(true);
            }
            if (which_dialouge == 2)
            {
                gems_dialouge.SetActive(true);
            }

            FindObjectOfType<Upgrades_Items>().DisableClick();
        }

        // In level selection no sub-dialog is shown, only the outer one.
        if (SceneManager.GetActiveScene().name == "2LevelSelection")
        {
            print("level_sel open");

            buy_dialouge.SetActive(true);
            FindObjectOfType<Level_Selection>().DisableClicks();
        }


    }

    private void CloseBuyDialouge()
    {
        ralsanix.elnerex.click();

        if (SceneManager.GetActiveScene().name == "3UpgradesItems")
        {
            buy_dialouge.SetActive(false);
            
            if (no == 1)
            {
                coins_dialouge.SetActive(false);
            }
            if (no == 2)
            {
                gems_dialouge.SetActive(false);
            }

            FindObjectOfType<Upgrades_Items>().EnableClick();
        }

        if (SceneManager.GetActiveScene().name == "2LevelSelection")
        {
            print("level_sel close");

            buy_dialouge.SetActive(false);
            FindObjectOfType<Level_Selection>().EnableClicks();
        }


    }


}
