/*
 * Loads the named scene from the game-over panel, first showing an interstitial if the level
 * manager flagged one, and sends main-menu or retry-and-start analytics by target.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class gameoverpanel : MonoBehaviour
{
    public void LoadScene(string _levelName)
    {
        if (LevelManager.instance.showInterstitial)
        {
            AdController.instance.ShowInterstitial();
        }
        if (_levelName == "MainMenu")
        {
            UIManager.instance.MainMenuAnalytics();
            SceneManager.LoadScene(_levelName);
        }
        else
        {
            UIManager.instance.GameTryAgainAnalytics();
            UIManager.instance.GameStartAnalytics();
            SceneManager.LoadScene(_levelName); 
        }
    }
}
