/*
 * On start, hides this next button and swaps which restart button is shown when play is on Hard
 * and the stored stars are fewer than the selected level requires.
 */
using UnityEngine;

public class DisableNextButton : MonoBehaviour
{
    [SerializeField] GameplayUIManager _gamePlayUiManger;
    [SerializeField] GameObject restartButtonDeactivateWhenNextButtonDeactivate;
    [SerializeField] GameObject restartButtonActivateWhneNextButtonDeactivate;
    // Start is called before the first frame update
    void Start()
    {
        // StarsRequired is indexed by the selected level button, so that index must lie within the
        // array.
        if(UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Hard   &&    PlayerPrefsManager.GetStars() < _gamePlayUiManger.StarsRequired[UIManager.instance.levelButton])
        {
            restartButtonDeactivateWhenNextButtonDeactivate.SetActive(false);
            restartButtonActivateWhneNextButtonDeactivate.SetActive(true);
            this.gameObject.SetActive(false);
        }
    }

   
}
