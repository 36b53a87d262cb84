/*
 * Each time the panel is enabled, shows either the restart button or the main-menu button,
 * depending on which level the pause menu will load.
 */
using UnityEngine;

public class Changespriteforconformationpanel : MonoBehaviour
{
    [SerializeField] pausemenu _pauseMenu;
    [SerializeField] GameObject _restartButton;
    [SerializeField] GameObject _mainMenuButton;


    private void OnEnable()
    {
       

        // Only an exact match with "ModelLevel" shows restart; every other value shows the
        // main-menu button.
        if (_pauseMenu.levelToload == "ModelLevel")
        {
            Debug.Log("restart button");
            _restartButton.SetActive(true);
            _mainMenuButton.SetActive(false);
        }
        else
        {
            _restartButton.SetActive(false);
            _mainMenuButton.SetActive(true);
        }

    }
}
