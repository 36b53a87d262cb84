using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Refill panel that spends 500 coins on energy, or offers the shop when the player has fewer
/// coins.
/// </summary>
public class LifeRefiling : MonoBehaviour {

    [SerializeField] GameObject shopeOption;
    [SerializeField] GameObject buyOption;

    [SerializeField] Text lifeText;
    [SerializeField] Text restoreTimerText;

    bool checkForShopButton = true;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Swaps to the shop option on the first frame that coins fall under 500. The flag is never
		// set back, so the buy option stays hidden afterwards.
		if(PlayerPrefsManager.GetCoins() < 500 && checkForShopButton)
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
        // Coins are taken before energy is set, and lives text shows the stored quantity read back
        // afterwards.
        PlayerInventory.instance.SubtractCoins(500);
        PlayerPrefsManager.SetEnergyQuantity(5);
        lifeText.text = PlayerPrefsManager.GetEnergyQuantity().ToString();
        restoreTimerText.text = "- -:- -";
        gameObject.SetActive(false);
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
