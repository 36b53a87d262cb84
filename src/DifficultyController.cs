/*
 * Sets up the difficulty picker for the selected level each time it is enabled. The stored
 * difficulty for LoadLevel.selectedLevelNumber decides which of three buttons are interactable,
 * which of them show a cleared mark and where the selector sits. A stored value n from 0 to 3
 * unlocks tiers up to n + 1, capped at hard, and marks the first n tiers cleared. It also plays
 * the mission-start sound on request when a clip is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyController : MonoBehaviour
{
    [SerializeField]
    Button _easyDifficultyButton;
    [SerializeField]
    Button _mediumDifficultyButton;
    [SerializeField]
    Button _hardDifficultyButton;

    [SerializeField]
    Image _easyDifficultyClearImage;
    [SerializeField]
    Image _mediumDifficultyClearImage;
    [SerializeField]
    Image _hardDifficultyClearImage;

    [SerializeField]
    RectTransform _selectorTransform;

    int _levelsCompleted;
    int _selectedLevel;
    int _levelDifficulty;

    private void OnEnable()
    {
        _selectedLevel = GetSelectedLevel();
        // The value is read on every enable, so reopening the panel picks up a difficulty stored
        // since the last visit.
        _levelDifficulty = PlayerPrefsManager.GetLevelDifficulty(_selectedLevel);

        SetDifficultyButtons();

    }

    int GetSelectedLevel()
    {
        return LoadLevel.selectedLevelNumber;
    }

    int GetLevelsCompleted()
    {
        return GameStatistics.instance.GetStat(GameStatistics.Stat.LevelsCompleted);
    }

    void SetDifficultyButtons()
    {
        switch(_levelDifficulty)
        {
            // Only easy is unlocked and nothing is marked cleared; the selector sits on easy.
            case 0:
                _easyDifficultyButton.interactable = true;
                _mediumDifficultyButton.interactable = false;
                _hardDifficultyButton.interactable = false;
                _selectorTransform.position = _easyDifficultyButton.GetComponent<RectTransform>().position;
                _easyDifficultyClearImage.gameObject.SetActive(false);
                _mediumDifficultyClearImage.gameObject.SetActive(false);
                _hardDifficultyClearImage.gameObject.SetActive(false);
                break;

            // Example: value 1 unlocks easy and medium, marks easy cleared and puts the selector
            // on medium.
            case 1:
                _easyDifficultyButton.interactable = true;
                _mediumDifficultyButton.interactable = true;
                _hardDifficultyButton.interactable = false;
                _selectorTransform.position = _mediumDifficultyButton.GetComponent<RectTransform>().position;
                _easyDifficultyClearImage.gameObject.SetActive(true);
                _mediumDifficultyClearImage.gameObject.SetActive(false);
                _hardDifficultyClearImage.gameObject.SetActive(false);
                break;

            case 2:
                _easyDifficultyButton.interactable = true;
                _mediumDifficultyButton.interactable = true;
                _hardDifficultyButton.interactable = true;
                _selectorTransform.position = _hardDifficultyButton.GetComponent<RectTransform>().position;
                _easyDifficultyClearImage.gameObject.SetActive(true);
                _mediumDifficultyClearImage.gameObject.SetActive(true);
                _hardDifficultyClearImage.gameObject.SetActive(false);
                break;

            // Value 3 places the selector on hard, as value 2 does, but also marks hard cleared.
            case 3:
                _easyDifficultyButton.interactable = true;
                _mediumDifficultyButton.interactable = true;
                _hardDifficultyButton.interactable = true;
                _selectorTransform.position = _hardDifficultyButton.GetComponent<RectTransform>().position;
                _easyDifficultyClearImage.gameObject.SetActive(true);
                _mediumDifficultyClearImage.gameObject.SetActive(true);
                _hardDifficultyClearImage.gameObject.SetActive(true);
                break;

            // Any value outside 0 to 3 locks all three buttons and hides every mark, and the
            // selector stays where it was.
            default:
                _easyDifficultyButton.interactable = false;
                _mediumDifficultyButton.interactable = false;
                _hardDifficultyButton.interactable = false;
                _easyDifficultyClearImage.gameObject.SetActive(false);
                _mediumDifficultyClearImage.gameObject.SetActive(false);
                _hardDifficultyClearImage.gameObject.SetActive(false);
                break;
        }
    }

    public void PlayMissionStartSound()
    {
        // The clip is tested as a Unity object, so an unassigned clip skips playback.
        if(AudioManager.instance.missionStartSound)
        {
            // PlayOneShot plays over other sounds on the shared sfx source at the configured
            // volume.
            AudioManager.instance.sfxSource.PlayOneShot(AudioManager.instance.missionStartSound, AudioManager.instance.missionStartSoundVolume);
        }
    }
}
