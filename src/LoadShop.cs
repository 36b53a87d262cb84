/*
 * Loads the scene named Store when ShopLoad is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadShop : MonoBehaviour {

    // Load ShopMenu
    public void ShopLoad()
    {
        SceneManager.LoadScene("Store");
    }
}
