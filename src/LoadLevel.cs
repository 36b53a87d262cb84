/*
 * Drives the level menu's play flow. On start it preselects the level after the last one
 * completed. The play button checks the star requirement and remaining energy, then opens the
 * difficulty panel or the life refill panel. The difficulty buttons record the chosen difficulty,
 * send a start analytics event and ask the UI manager to load the selected level. The selected
 * level is in a static field, so all instances share it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LoadLevel : MonoBehaviour
{
    Button _playButton;
    [SerializeField] GameObject _difficultyPanel;
    [SerializeField] GameObject _levelsMenu;
    [SerializeField] GameObject _lifeRefillPanel;
    [SerializeField] GameObject _comingSoonPanel;
    public static int selectedLevelNumber = -1;
    public levelUnlockConditions _levelUnlockConditions;

    // Use this for initialization
    void Start()
    {
        _comingSoonPanel.SetActive(false);
        // Levels are 1-based, so with 4 levels completed this selects level 5.
        selectedLevelNumber = GameStatistics.instance.GetStat(GameStatistics.Stat.LevelsCompleted)+1;
        _playButton = GetComponent<Button>();
        _playButton.onClick.AddListener(PlayButtonPressed);
    }
    /// <summary>
    /// Sets Level number for the knowledge of the game scene
    /// </summary>
    /// <param name="levelNumber"></param>
    public void SetLevelNumber(int levelNumber)
    {
        selectedLevelNumber = levelNumber;
    }

    /// <summary>
    /// Loads GameLevel number playscene
    /// </summary>
    public void LoadGameLevelEasy()
    {
        UIManager.instance.gameplayDifficulty = UIManager.GameplayDifficulty.Easy;
        // Difficulty is recorded even when no level is selected. The analytics event and the load
        // happen only for a positive level number.
        if (selectedLevelNumber > 0)
        {
            print("Level Easy wasa loaded");
            //Analytics start event
            GameAnalyticsManager.instance.OnLevelStart(selectedLevelNumber);
            UIManager.instance.LoadGameLevelNo(selectedLevelNumber);
        }
    }
    public void LoadGameLevelMedium()
    {
        UIManager.instance.gameplayDifficulty = UIManager.GameplayDifficulty.Medium;
        if (selectedLevelNumber > 0)
        {
            //Analytics start event
            GameAnalyticsManager.instance.OnLevelStartMedium(selectedLevelNumber);
            UIManager.instance.LoadGameLevelNo(selectedLevelNumber);

        }
    }
    public void LoadGameLevelHard()
    {
        UIManager.instance.gameplayDifficulty = UIManager.GameplayDifficulty.Hard;
        if (selectedLevelNumber > 0)
        {
            //Analytics start event
            GameAnalyticsManager.instance.OnLevelStartHard(selectedLevelNumber);
            UIManager.instance.LoadGameLevelNo(selectedLevelNumber);
        }
    }

    public void PlayButtonPressed()
    {
        if(selectedLevelNumber == 11) //For Labs
        {
            _comingSoonPanel.SetActive(true);
            _levelsMenu.SetActive(false);
        }
        else
        {
            // StarsRequired holds level 1 at position 0. When stars fall short, the unlock message
            // is shown and energy is not checked.
            int requiredStars = _levelUnlockConditions.StarsRequired[selectedLevelNumber - 1];
            int currentStars = PlayerPrefsManager.GetStars();
            if (currentStars < requiredStars)
            {
                _levelUnlockConditions.ShowText(selectedLevelNumber);
                return;
            }

            // With energy left the player picks a difficulty; with none, the refill panel opens.
            // In both cases the level menu is hidden.
            if (PlayerPrefsManager.GetEnergyQuantity() > 0)
            {
                _difficultyPanel.SetActive(true);
                _levelsMenu.SetActive(false);
            }
            else
            {
                _lifeRefillPanel.SetActive(true);
                _levelsMenu.SetActive(false);
                
            }
        }
    }

}//Class
