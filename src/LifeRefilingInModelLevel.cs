using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Refill panel used inside a level. After buying, it reloads the ModelLevel scene instead of
/// updating any text.
/// </summary>
public class LifeRefilingInModelLevel : MonoBehaviour {

    [SerializeField] GameObject shopeOption, buyOption;
    bool checkForShopButton = true;

	// Update is called once per frame
	void Update ()
    {
        // Checked each frame until coins first fall under 500. After that, the buy option stays
        // hidden.
        if (PlayerPrefsManager.GetCoins() < 500 && checkForShopButton)
        {
            checkForShopButton = false;
            ChangeShopButton();
        }
    }

    ///<summary>
    /// Chenges buy option to shop option, when player has less than required coins.
    /// </summary>
    private void ChangeShopButton()
    {
        shopeOption.SetActive(true);
        buyOption.SetActive(false);
    }

    /// <summary>
    /// Buys player life.
    /// </summary>
    public void BuyLifies()
    {
        PlayerInventory.instance.SubtractCoins(500);
        PlayerPrefsManager.SetEnergyQuantity(5);
        SceneManager.LoadScene("ModelLevel");
    }

    public void ExitButton()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Loads shop scene
    /// </summary>
    public void LoadShope(string _sceneName)
    {
        SceneManager.LoadScene(_sceneName);
    }
}
