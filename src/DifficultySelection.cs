/*
 * Builds the level-select strip each time it is enabled. It reads how many levels are completed,
 * then hides or shows each level's selector highlight. It paints each level's icon and star images
 * from its stored difficulty value, and slides the strip sideways so the current level sits near
 * the centre. The helpers EnableLevelSelector, DisableLevelSelector, EnableButton and
 * DisableButton take no arguments and act on the level index held in the shared _count field, so
 * every loop or branch sets _count before calling them. ChangeSelectedButton is the public entry
 * that clears all highlights and shows a chosen object instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class DifficultySelection : MonoBehaviour
{

    [SerializeField]
    Button[] _levelButtons;

    [SerializeField]
    GameObject[] _levelSelector;
   
    /// <summary>
    /// Read from GameStatistics once per OnEnable; the layout, highlight and position choices below
    /// all branch on it.
    /// </summary>
    int _levelsCompleted;
    /// <summary>
    /// Level index shared by the argument-less helpers; each loop leaves it one past its last pass,
    /// so anything relying on it sets it first.
    /// </summary>
    int _count;
    /// <summary>
    /// Stored difficulty value per level; SetLevelsStars fills indices 0 to 9 and treats 0 to 3 as
    /// known values.
    /// </summary>
    int[] _levelDifficulty;

    [SerializeField]
    Image[] _lock;
    [SerializeField]
    Text[] _text;

    [SerializeField]
    levelUnlockConditions _levelUnlockConditions;

    #region Level Sprites
    [SerializeField]
    Sprite greyIconImage;
    [SerializeField]
    Sprite blueIconImage;
    [SerializeField]
    Sprite goldenIconImage;
    #endregion
    #region Grey Star
    [SerializeField]
    Image[] greyCentreStarImage;
    [SerializeField]
    Image[] greyRightStarImage;
    [SerializeField]
    Image[] greyLeftStarImage;
    #endregion
    #region Blue Star
    [SerializeField]
    Image[] blueCentreStarImage;
    [SerializeField]
    Image[] blueRightStarImage;
    [SerializeField]
    Image[] blueLeftStarImage;
    #endregion
    #region Golden Star
    [SerializeField]
    Image[] goldenCentreStarImage;
    [SerializeField]
    Image[] goldenRightStarImage;
    [SerializeField]
    Image[] goldenLeftStarImage;
    #endregion
    // Loop counter
    const int TotalLevels = 10;
    /// <summary>
    /// A field rather than a local loop variable; only SetLevelsStars uses it.
    /// </summary>
    int levelsLoopCounter;

    private void OnEnable()
    {
        // Must be read first, since every call that follows uses _levelsCompleted.
        _levelsCompleted = GetLevelsCompleted();
        // The locked pass runs before the completed pass, so the completed pass has the last word
        // on which selector is shown.
        SetLockedLevels();
        SetCompletedLevels();
        // Allocated before SetLevelsStars, which writes into it.
        _levelDifficulty = new int[11];
        SetLevelsStars();
        AllignSelectedLevelToCentre();
        
        if(_levelsCompleted==TotalLevels)
        {

            // With all levels done, hides selector 9 and shows the parent of the extra eleventh
            // button instead.
            _count = 9;
            DisableLevelSelector();
            _levelButtons[TotalLevels].gameObject.transform.parent.gameObject.SetActive(true);

        }
        else
        {
            _levelButtons[TotalLevels].gameObject.transform.parent.gameObject.SetActive(false);
        }
        if(_levelsCompleted==0)
        {
            // Points _count back at level 0 and shows its selector, since the loops left _count
            // elsewhere.
            _count = 0;
            EnableLevelSelector();
        }
       
    }
    /// <summary>
    /// For each of the 10 levels, fetches its stored difficulty (keyed from 1, hence counter + 1)
    /// and picks the icon sprite and which grey, blue and golden star images show. Value 1 shows
    /// the blue icon with a blue left star and grey centre and right stars. Value 2 shows blue left
    /// and centre stars with a grey right star. Value 3 shows the golden icon with all three golden
    /// stars. Value 0 and any other value show the grey icon with all grey stars and may lock the
    /// level.
    /// </summary>
    void SetLevelsStars()
    {
        for (levelsLoopCounter = 0; levelsLoopCounter < TotalLevels; levelsLoopCounter++)
        {
            _levelDifficulty[levelsLoopCounter] = PlayerPrefsManager.GetLevelDifficulty(levelsLoopCounter + 1);

            switch (_levelDifficulty[levelsLoopCounter])
            {
                case 0:
                    // Compares the player's total stars with the threshold in
                    // _levelUnlockConditions for this level; for example, 5 stars against a
                    // requirement of 8 shows the lock and hides the number. Nothing here turns a
                    // lock off, so a level that meets the requirement keeps the lock's scene
                    // state.
                    if (PlayerPrefsManager.GetStars() < _levelUnlockConditions.StarsRequired[levelsLoopCounter])
                    {
                        _lock[levelsLoopCounter].enabled = true;
                        _text[levelsLoopCounter].enabled = false;
                    }
                    _levelButtons[levelsLoopCounter].gameObject.GetComponent<Image>().sprite = greyIconImage;
                    greyCentreStarImage[levelsLoopCounter].enabled = true;
                    greyLeftStarImage[levelsLoopCounter].enabled = true;
                    greyRightStarImage[levelsLoopCounter].enabled = true;

                    blueCentreStarImage[levelsLoopCounter].enabled = false;
                    blueLeftStarImage[levelsLoopCounter].enabled = false;
                    blueRightStarImage[levelsLoopCounter].enabled = false;

                    goldenCentreStarImage[levelsLoopCounter].enabled = false;
                    goldenLeftStarImage[levelsLoopCounter].enabled = false;
                    goldenRightStarImage[levelsLoopCounter].enabled = false;
                    break;
                case 1:
                    _levelButtons[levelsLoopCounter].gameObject.GetComponent<Image>().sprite = blueIconImage;
                    greyCentreStarImage[levelsLoopCounter].enabled = true;
                    greyLeftStarImage[levelsLoopCounter].enabled = false;
                    greyRightStarImage[levelsLoopCounter].enabled = true;

                    blueCentreStarImage[levelsLoopCounter].enabled = false;
                    blueLeftStarImage[levelsLoopCounter].enabled = true;
                    blueRightStarImage[levelsLoopCounter].enabled = false;

                    goldenCentreStarImage[levelsLoopCounter].enabled = false;
                    goldenLeftStarImage[levelsLoopCounter].enabled = false;
                    goldenRightStarImage[levelsLoopCounter].enabled = false;
                    break;
                case 2:
                    _levelButtons[levelsLoopCounter].gameObject.GetComponent<Image>().sprite = blueIconImage;
                    greyCentreStarImage[levelsLoopCounter].enabled = false;
                    greyLeftStarImage[levelsLoopCounter].enabled = false;
                    greyRightStarImage[levelsLoopCounter].enabled = true;

                    blueCentreStarImage[levelsLoopCounter].enabled = true;
                    blueLeftStarImage[levelsLoopCounter].enabled = true;
                    blueRightStarImage[levelsLoopCounter].enabled = false;

                    goldenCentreStarImage[levelsLoopCounter].enabled = false;
                    goldenLeftStarImage[levelsLoopCounter].enabled = false;
                    goldenRightStarImage[levelsLoopCounter].enabled = false;
                    break;
                case 3:
                    _levelButtons[levelsLoopCounter].gameObject.GetComponent<Image>().sprite = goldenIconImage;
                    greyCentreStarImage[levelsLoopCounter].enabled = false;
                    greyLeftStarImage[levelsLoopCounter].enabled = false;
                    greyRightStarImage[levelsLoopCounter].enabled = false;

                    blueCentreStarImage[levelsLoopCounter].enabled = false;
                    blueLeftStarImage[levelsLoopCounter].enabled = false;
                    blueRightStarImage[levelsLoopCounter].enabled = false;

                    goldenCentreStarImage[levelsLoopCounter].enabled = true;
                    goldenLeftStarImage[levelsLoopCounter].enabled = true;
                    goldenRightStarImage[levelsLoopCounter].enabled = true;
                    break;
                default:
                    // Same lock check and grey display as case 0, for values outside 0 to 3.
                    if (PlayerPrefsManager.GetStars() < _levelUnlockConditions.StarsRequired[levelsLoopCounter])
                    {
                        _lock[levelsLoopCounter].enabled = true;
                        _text[levelsLoopCounter].enabled = false;
                    }
                    _levelButtons[levelsLoopCounter].gameObject.GetComponent<Image>().sprite = greyIconImage;
                    greyCentreStarImage[levelsLoopCounter].enabled = true;
                    greyLeftStarImage[levelsLoopCounter].enabled = true;
                    greyRightStarImage[levelsLoopCounter].enabled = true;

                    blueCentreStarImage[levelsLoopCounter].enabled = false;
                    blueLeftStarImage[levelsLoopCounter].enabled = false;
                    blueRightStarImage[levelsLoopCounter].enabled = false;

                    goldenCentreStarImage[levelsLoopCounter].enabled = false;
                    goldenLeftStarImage[levelsLoopCounter].enabled = false;
                    goldenRightStarImage[levelsLoopCounter].enabled = false;
                    break;
            }

        }

    }
    /// <summary>
    /// Reads the completed-levels statistic from the GameStatistics singleton, which must exist by
    /// the time this component is enabled.
    /// </summary>
    static int GetLevelsCompleted()
    {
        return GameStatistics.instance.GetStat(GameStatistics.Stat.LevelsCompleted);
    }

    /// <summary>
    /// Walks indices 0 to _levelsCompleted inclusive, hiding each selector and then showing the one
    /// at _levelsCompleted. With 3 completed, selectors 0, 1 and 2 end hidden and 3 is shown; with
    /// 10 completed it touches index 10.
    /// </summary>
    void SetCompletedLevels()
    {
        for(_count=0;_count<=_levelsCompleted;_count++)
        {
            DisableLevelSelector();
            if(_count==_levelsCompleted)
            {
                EnableLevelSelector();
            }
        }
    }

    /// <summary>
    /// Walks from _levelsCompleted up to 9, calling DisableButton and hiding the selector for each;
    /// with 10 completed the loop does nothing.
    /// </summary>
    void SetLockedLevels()
    {
        for (_count = _levelsCompleted; _count < TotalLevels; _count++)
        {
            DisableButton();
            DisableLevelSelector();
        }
    }
    void EnableButton()
    {
        _levelButtons[_count].interactable = true;
    }

    void DisableButton()
    {
       _levelButtons[_count].interactable = true;
    }

    void EnableLevelSelector()
    {
        _levelSelector[_count].SetActive(true);
    }

    void DisableLevelSelector()
    {
        _levelSelector[_count].SetActive(false);
    }
    /// <summary>
    /// Sets this object's RectTransform x position from _levelsCompleted while keeping its y; for
    /// example, 8 completed gives x = -200. Counts 0 to 3 and anything above 10 leave the position
    /// unchanged, and 6 and 7 share -95.
    /// </summary>
    void AllignSelectedLevelToCentre()
    {
        if(_levelsCompleted==4)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(404f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if(_levelsCompleted == 5)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(204f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if (_levelsCompleted == 6)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(-95f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if (_levelsCompleted == 7)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(-95f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if (_levelsCompleted == 8)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if (_levelsCompleted == 9)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(-400f, GetComponent<RectTransform>().anchoredPosition.y);
        }
        else if (_levelsCompleted == 10)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(-600f, GetComponent<RectTransform>().anchoredPosition.y);
        }


    }
    /// <summary>
    /// Hides selectors 0 to 9, plus the extra one at index 10 when all levels are completed, then
    /// activates the passed object. Leaves _count at 10 either way.
    /// </summary>
    public void ChangeSelectedButton(GameObject smoke)
    {
        for(_count=0;_count<TotalLevels;_count++)
        {
            DisableLevelSelector();
        }
        if(_levelsCompleted==TotalLevels)
        {
            _count = TotalLevels;
            DisableLevelSelector();
        }
        smoke.SetActive(true);
    }
}
