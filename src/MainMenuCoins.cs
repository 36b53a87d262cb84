/*
 * Shows the saved coin total in a text field at start, and again when the update-coins event fires
 * while enabled. It also loads a named scene for the shop button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class MainMenuCoins : MonoBehaviour
{
    [SerializeField] Text coinText;
    // Use this for initialization
    void Start()
    {
        UpdateMainMenuCoins();
    }
    public void GoToShop(string _SceneName)
    {
        SceneManager.LoadScene(_SceneName);
    }


    public void UpdateMainMenuCoins()
    {
        coinText.text = PlayerPrefsManager.GetCoins().ToString();
    }

    void OnEnable()
    {
        EventHub.AttachListener(DataConstants.UPDATE_MAIN_COINS_KEY, UpdateMainMenuCoins);
    }

    void OnDisable()
    {
        EventHub.DetachListener(DataConstants.UPDATE_MAIN_COINS_KEY, UpdateMainMenuCoins);
    }


}
