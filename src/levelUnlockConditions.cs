using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows how many more stars a locked level needs, shown in place of the level menu.
/// </summary>
public class levelUnlockConditions : MonoBehaviour {

    [SerializeField] GameObject _levelUnlockText;
    [SerializeField] GameObject _levelMenu;
    [SerializeField] Text _levelNumberText;
    [SerializeField] Text _levelConditionText;
    /// <summary>
    /// StarsRequired[i] is the star total needed to unlock level i+1.
    /// </summary>
    public int[] StarsRequired;
    int _textCounter;

    // Use this for initialization
    void Start ()
    {
        DisableText();
	}

    /// <summary>
    /// Disables Level Unlock Text for when player attempts to play higher level that is unavailable
    /// </summary>
    void DisableText()
    {
        _levelUnlockText.SetActive(false);
    }

    /// <summary>
    /// Shows Level unlock text for when player attmepts to play higher level that is unavailable
    /// </summary>
    /// <param name="ButtonNumber">Number of the locked level</param>
    public void ShowText(int ButtonNumber)
    {
        _levelUnlockText.SetActive(true);
        _levelMenu.SetActive(false);
        _levelNumberText.text = "LEVEL " + ButtonNumber;
        // For example, level 4 needing 12 stars while 9 are held shows "ADDITIONAL STARS 3".
        _levelConditionText.text = "ADDITIONAL STARS " + (StarsRequired[ButtonNumber - 1] - PlayerPrefsManager.GetStars());
    }
    /// <summary>
    /// Hides unlock text and shows the level menu again
    /// </summary>
    public void WaitHideText()
    {
        _levelMenu.SetActive(true);
        _levelUnlockText.SetActive(false);
    }
}//Class
