/*
 * Sends gameplay events to Unity Analytics through one scene-wide instance that other scripts
 * reach via the static instance field. Each public method builds one CustomEvent. Most of them put
 * the difficulty and level number in the event name and pass a single Status parameter saying what
 * happened. The level-failed, level-complete and application-close methods use their own names and
 * parameters. The class keeps no state beyond the instance reference, so its methods can be called
 * in any order once Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class GameAnalyticsManager : MonoBehaviour {

    /// <summary>
    /// Set by the first instance to wake. Callers such as the level menu use it directly, so it is
    /// null until some instance has run Awake.
    /// </summary>
    public static GameAnalyticsManager instance;

    private void Awake()
    {
        // A second copy destroys its whole GameObject, not just this component, and leaves the
        // first copy as instance.
        if (instance)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
        }
    }

    //Method Responsible to send level failure analytics
    public void OnLevelFailed(int levelNo,int waveNo=3)
    {
        // The level and wave numbers go into the event name itself and no parameters are sent,
        // e.g. OnLevelFailed(2) sends "Level 2 Failed. Wave no is 3".
        Analytics.CustomEvent("Level "+levelNo+" Failed. Wave no is "+waveNo);
    }

    //Method Responsible to send level success analytics
    public void OnLevelComplete(int levelNo, float timeTaken,int noOfAttempts, float playerHealth)
    {
        // Sends one event per level number, e.g. "Level 5 Data", with time, attempts and health as
        // parameters. The keys are sent exactly as spelled, so renaming one changes the parameter
        // name that is recorded.
        Analytics.CustomEvent("Level "+levelNo + " Data", new Dictionary<string, object>
          {
            { "TimeTakenToComplete", timeTaken },
            { "NoOfAttempts", noOfAttempts },
            { "RemaingHealth", playerHealth }
          });
    }

    //Method Responsible to send quit mid-game analytics
    public void OnApplicationClose(int currentLevel)
    {
        Analytics.CustomEvent("ApplicationClose", new Dictionary<string, object>
        {
            {"LevelNo",currentLevel}
        });
    }
    private void OnApplicationQuit()
    {

    }

    //Method Responsible to send level event analytics
    public void OnLevelStart(int levelNo)
    {
        // The level number is appended straight after the difficulty word with no space, so level
        // 3 gives "LevelStatus Easy3". The Medium and Hard methods and the Pass, Fail, TryAgain,
        // main-menu and Other methods below follow this pattern. They differ only in that word and
        // the Status value.
        Analytics.CustomEvent("LevelStatus Easy"+levelNo, new Dictionary<string, object>
        {
            {"Status","Start" }
        });
    }

    public void OnLevelStartMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status","Start" }
        });
    }

    public void OnLevelStartHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard" + levelNo, new Dictionary<string, object>
        {
            {"Status","Start" }
        });
    }

    public void OnLevelPass(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Easy" + levelNo, new Dictionary<string, object>
        {
            {"Status","Pass" }
        });
    }

    public void OnLevelPassMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status","Pass" }
        });
    }

    public void OnLevelPassHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard" + levelNo, new Dictionary<string, object>
        {
            {"Status","Pass" }
        });
    }

    public void OnLevelFail(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Easy" + levelNo, new Dictionary<string, object>
        {
            {"Status","Fail" }
        });
    }
    public void OnLevelFailMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status","Fail" }
        });
    }

    public void OnLevelFailHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard" + levelNo, new Dictionary<string, object>
        {
            {"Status","Fail" }
        });
    }

    public void OnLevelTryAgain(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Easy" + levelNo, new Dictionary<string, object>
        {
            {"Status","TryAgain" }
        });
    }

    public void OnLevelTryAgainMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status","TryAgain" }
        });
    }

    public void OnLevelTryAgainHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard" + levelNo, new Dictionary<string, object>
        {
            {"Status","TryAgain" }
        });
    }

    public void OnNextLevelButton(int levelNo)
    {
        // This event name has no difficulty word and no space, so level 4 gives "LevelStatus4", a
        // different event from the per-difficulty ones.
        Analytics.CustomEvent("LevelStatus" + levelNo, new Dictionary<string, object>
        {
            {"Status","NextLevel" }
        });
    }

    public void OnPressMainMenuButton(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Easy" + levelNo, new Dictionary<string, object>
        {
            {"Status","Main Menu Button Pressed" }
        });
    }
    public void OnPressMainMenuButtonMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status","Main Menu Button Pressed" }
        });
    }

    public void OnPressMainMenuButtonHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard" + levelNo, new Dictionary<string, object>
        {
            {"Status","Main Menu Button Pressed" }
        });
    }
    public void OtherForLevelStatusEasy(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Easy" + levelNo, new Dictionary<string, object>
        {
            {"Status","Other" }
        });
    }

    public void OtherForLevelStatusMedium(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Medium" + levelNo, new Dictionary<string, object>
        {
            {"Status", "Other" }
        });
    }

    public void OtherForLevelStatusHard(int levelNo)
    {
        Analytics.CustomEvent("LevelStatus Hard"+levelNo, new Dictionary<string, object>
        {
            {"Status","Other" }
        });
    }
}
