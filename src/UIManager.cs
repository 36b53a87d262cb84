/*
 * Persistent manager for menus, scene loading, pause states, energy and analytics, reached through
 * a static instance that survives scene loads. Awake seeds first-run data, keeps one instance and
 * finds the pause menu. The scene-load callbacks look up the canvas and pause menus again because
 * each scene brings new ones. LoadLevel reports analytics by difficulty, loads the scene and shows
 * a loading panel, while levelButton holds the chosen level for other scripts. SemiPause slows
 * time to a quarter and Pause freezes it, and both record the change in gameplayState.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class UIManager : MonoBehaviour
{
    public static UIManager instance = null;
    public GameplayState gameplayState;
    public GameplayDifficulty gameplayDifficulty;
    GameObject semiPauseMenuUI;
    GameObject pauseMenuUI;
    public GameObject loadingUI;
    public Slider loadingProgbar;
	public GameObject ExitPanel;
	public Transform Canvas;
	public GameObject ExitPanelCopy;
    Scene currentScene;
    public int levelButton;

    public bool isExtraLifeButtonPressed;
    GameObject canvas;
    CanvasGroup canvasGroup;
    public bool checkForAdsForPausePanel = true;

    private void Awake()
    {
		// A first run starts with full energy and a stored date in the past.
		if (PlayerPrefsManager.GetFirstRun() == 0)
		{
			PlayerPrefsManager.SetEnergyQuantity(5);
			PlayerPrefsManager.SetDate(DateTime.Now.AddDays(-1).ToString("MM/dd/yyyy HH:mm:ss"));
			PlayerPrefsManager.SetFirstRun();
		}
		// Destroy takes effect at the end of the frame, so the rest of Awake still runs on a
		// duplicate, and its lookups write through instance.
		if( instance == null )
        {
			instance = this;
		} else if (instance != this) {
			Destroy( gameObject );
		}
        isExtraLifeButtonPressed = false;
		// The pause menu is found by its path under the object named Canvas and hidden; assigning
		// through instance lets a duplicate's Awake refresh the surviving manager's reference.
		if ( GameObject.Find( "Canvas/PauseMenu" ) )
        {
			instance.pauseMenuUI = GameObject.Find( "Canvas/PauseMenu" );
			instance.pauseMenuUI.SetActive( false );
		}
		gameplayState = GameplayState.None;
		DontDestroyOnLoad( gameObject );
        // ScoreManager.instance must already exist here; the level score and rapid-fire count are
        // reset whenever a manager wakes, a duplicate included.
        ScoreManager.instance.levelScore = 0;
        PlayerPrefsManager.SetRapidFireQuantity(0);
    }

    private void OnLevelWasLoaded(int level)
    {
		// The scene needs an object tagged canvas, or GetComponent on the null lookup throws;
		// returning to the main menu sets the gameplay state back to None.
		Canvas = GameObject.FindGameObjectWithTag("canvas").GetComponent<Transform>();
		if (SceneManager.GetActiveScene().name == DataConstants.MAIN_MENU_SCENE) {
			instance.gameplayState = GameplayState.None;
		}
    }

	// The exit panel is shown as a copy under the scene's canvas; its No button calls DestroyClone.
	public void ShowExitPanel () {
		ExitPanelCopy = Instantiate (ExitPanel, Canvas);
	}

	 public void ExitGame () {
		Application.Quit ();
	}
	public void DestroyClone()
    {
		Destroy(ExitPanelCopy);
	}

    private void OnLevelWasLoaded()
    {
        if (GameObject.Find("Canvas/SemiPauseMenu"))
        {
            instance.semiPauseMenuUI = GameObject.Find("Canvas/SemiPauseMenu");
            instance.semiPauseMenuUI.SetActive(false);
        }
        if (GameObject.Find("Canvas/PauseMenu"))
        {
            instance.pauseMenuUI = GameObject.Find("Canvas/PauseMenu");
            instance.pauseMenuUI.SetActive(false);
        }
        // A scene load restores normal time in case a pause or semi-pause was still on.
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }
    }

    public void GetLoadingPannel()
    {
        // The panel prefab is loaded from Resources and placed under the canvas; with no canvas
        // the previous loadingUI stays in use.
        canvas = GameObject.FindGameObjectWithTag("canvas");
        if (canvas) {
			instance.loadingUI = Resources.Load (DataConstants.LOADING_UI_PATH) as GameObject;
			instance.loadingUI = Instantiate (instance.loadingUI, canvas.transform);
			instance.loadingProgbar = instance.loadingUI.transform.GetComponentInChildren<Slider> ();
		}
		DisableLoadingPannel();
    }

    void DisableLoadingPannel()
    {
        if (instance.loadingUI)
        {           
            instance.loadingUI.GetComponent<CanvasGroup>().alpha = 0;
            // The panel is hidden through alpha and input flags rather than deactivated, so
            // LoadLevel can show it again by restoring them.
            instance.loadingUI.GetComponent<CanvasGroup>().blocksRaycasts = false;
            instance.loadingUI.GetComponent<CanvasGroup>().interactable = false;
        }
    }

    public void LoadLevel(string sceneName)
    {
        // Analytics run before the load, using the difficulty and levelButton as they stand now.
        OtherAnalytics();
        GameStartAnalytics();
        GameTryAgainAnalytics();
        Time.timeScale = 1;
        // LoadScene finishes on the next frame, so GetLoadingPannel still finds the current
        // scene's canvas, and the panel is then shown fully opaque and blocking input.
        SceneManager.LoadScene(sceneName);
        GetLoadingPannel();
        instance.gameplayState = GameplayState.None;
        canvasGroup = instance.loadingUI.GetComponent<CanvasGroup>();
        canvasGroup.alpha = 1;
        canvasGroup.blocksRaycasts = true;
        canvasGroup.interactable = true;
        instance.LoadingSceneProgress(sceneName);
    }

    /// <summary>
    /// LoadLevel has already asked for the scene. Only "MainMenu" is handled here: its loading
    /// panel is hidden again.
    /// </summary>
    public void LoadingSceneProgress(string sceneName)
    {
        if (sceneName.Equals("MainMenu"))
        {
            DisableLoadingPannel();
        }
    }
    public void LoadGameLevelNo(int levelNumber)
    {
        // Choosing the same level again counts as another attempt; a different level just becomes
        // the new levelButton.
        if (levelNumber == instance.levelButton)
        {
            GameStatistics.instance.noOfAttempts++;
        }
        instance.levelButton = levelNumber;
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }
        LoadLevel("ModelLevel");
    }

    public void RestartLevel()
    {
    }

    public void LoadGameLevel()
    {
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }
        LoadLevel("ModelLevel");
    }

    public void SemiPause(bool status)
    {
        if (status)
        {
            AudioManager.instance.PlaySemiPauseBGSound();
            // At quarter speed, 1 second of real time advances game time by 0.25 seconds.
            Time.timeScale = 0.25f;
            gameplayState = GameplayState.SemiPaused;
            EventHub.TriggerEvent(DataConstants.SHOW_HEALTH_PERCENTAGE_EVENT_KEY);
        }
        else if (!status)
        {
            Time.timeScale = 1f;
            gameplayState = GameplayState.Playing;
            AudioManager.instance.PlayGamePlayBGSound();
            EventHub.TriggerEvent(DataConstants.HIDE_HEALTH_PERCENTAGE_EVENT_KEY);
        }
    }

    public void Pause(bool status)
    {
        if (status)
        {
            // Pausing first leaves semi-pause, which sets time to 1 and plays gameplay music, then
            // overrides both with time 0 and UI music.
            instance.SemiPause(!status);
            Time.timeScale = 0;
            gameplayState = GameplayState.Paused;
            AudioManager.instance.PlayUIBGSound();
        }
        // With false only the menu is hidden; time and state stay as they were.
        instance.pauseMenuUI.SetActive(status);
    }

    public bool isGamePaused()
    {
        // Semi-pause does not count as paused here; isGameSemiPaused checks that state instead.
        return (gameplayState == GameplayState.Paused) ? true : false;
    }
    public bool isGameSemiPaused()
    {
        return (gameplayState == GameplayState.SemiPaused) ? true : false;
    }

    public void ShowLeaderBoard()
    {
        PlayGamesController.instance.ShowLeaderboardsUI();
    }

    private void OnEnable()
    {

    }

    void OnDestroy()
    {
        TimeSpan span = TimeSpan.FromMinutes((300 * (5 - (PlayerPrefsManager.GetEnergyQuantity()))));
    }

    public void ExtraLifeButtonPressed()
    {
        Time.timeScale = 1;
        instance.isExtraLifeButtonPressed = true;
    }

    public void RestartButton()
    {
        int energy = PlayerPrefsManager.GetEnergyQuantity();
        // A restart costs one energy; with none left the player is sent to the main menu instead.
        if( energy >= 1)
        {
            energy--;
            PlayerPrefsManager.SetEnergyQuantity(energy);
            LoadLevel("ModelLevel");
        }
        else
        {
            LoadLevel("MainMenu");
        }
    }

    public void GameStartAnalytics()
    {
        // Each analytics method makes one call, chosen by difficulty and passed levelButton.
        if(instance.gameplayDifficulty == GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OnLevelStart(instance.levelButton);
        }
        if(instance.gameplayDifficulty == GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OnLevelStartMedium(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OnLevelStartHard(instance.levelButton);
        }
    }

    public void GameTryAgainAnalytics()
    {
        if (instance.gameplayDifficulty == GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OnLevelTryAgain(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OnLevelTryAgainMedium(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OnLevelTryAgainHard(instance.levelButton);
        }
    }

    public void OtherAnalytics()
    {
        if (instance.gameplayDifficulty == GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OtherForLevelStatusEasy(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OtherForLevelStatusMedium(instance.levelButton) ;
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OtherForLevelStatusHard(instance.levelButton);
        }
    }

    public void MainMenuAnalytics()
    {
        if (instance.gameplayDifficulty == GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OnPressMainMenuButton(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OnPressMainMenuButtonMedium(instance.levelButton);
        }
        if (instance.gameplayDifficulty == GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OnPressMainMenuButtonHard(instance.levelButton);
        }
    }

    public enum GameplayState
    {
        None,
        Playing,
        Paused,
        SemiPaused,
        GameComplete,
    }

    public enum GameplayDifficulty
    {
        Easy,Medium,Hard
    }
}
