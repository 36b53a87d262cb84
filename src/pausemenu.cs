using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level's pause controls and the confirmation panel for leaving a paused level, either to
/// restart it or to go back to the main menu.
/// </summary>
public class pausemenu : MonoBehaviour
{
    /// <summary>
    /// The scene the confirmation panel will load: "ModelLevel" restarts, "MainMenu" leaves.
    /// Changespriteforconformationpanel reads it when the panel opens.
    /// </summary>
    public string levelToload;
    public GameObject confirmationPanel;

    /// <summary>
    /// UIManager stops time (scale 0) and shows "Canvas/PauseMenu".
    /// </summary>
    public void PauseGame()
    {
        UIManager.instance.Pause(true);
        EventHub.TriggerEvent(DataConstants.STR_EVENT_GAME_PAUSED);
    }

    /// <summary>
    /// Pause(false) only hides the menu, so SemiPause(false) brings back normal speed, the playing
    /// state and the gameplay music.
    /// </summary>
    public void ResumeGame()
    {
        UIManager.instance.Pause(false);
        UIManager.instance.SemiPause(false);
        EventHub.TriggerEvent(DataConstants.STR_EVENT_GAME_UNPAUSED);
    }

    /// <summary>
    /// levelToload is set before the panel opens, so the panel shows the matching button.
    /// </summary>
    public void AskToLoad(string sceneName)
    {
        levelToload = sceneName;
        confirmationPanel.SetActive(true);
    }

    public void CancelLoad()
    {
        confirmationPanel.SetActive(false);
    }

    /// <summary>
    /// A restart costs one energy, as UIManager.RestartButton does (no energy goes to the main
    /// menu). Leaving sends the main-menu analytics, as the game-over panel does.
    /// </summary>
    public void ConfirmLoad()
    {
        if (levelToload == "ModelLevel")
        {
            UIManager.instance.RestartButton();
        }
        else
        {
            UIManager.instance.MainMenuAnalytics();
            SceneManager.LoadScene(levelToload);
        }
    }
}
