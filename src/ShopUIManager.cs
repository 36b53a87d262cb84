/*
 * Fills a coin label and the mega bomb and shield cells from PlayerInventory on Start, enabling
 * each buy button only when the item passes its stock, price and level checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopUIManager : MonoBehaviour
{
    public Text coinsText;
    public Text megabombDescription; 
    public Button megabombButton;
    public Text shieldDescription;
    public Button shieldButton;
    public GameObject _productCell;
    // Start is called before the first frame update
    void Start()
    {
        Initialize();
    }
    void Initialize()
    {
        UpdateCoinsText();
        UpdateMegabombCell();
        UpdateShieldCell();

        // Loads the cell prefab from Resources; the as-cast leaves the field null if the asset is
        // missing or not a GameObject.
        _productCell = Resources.Load(DataConstants.SHOP_ITEM_CELL_UI_PATH) as GameObject;
    }
    public void CreateProductCell(ABCProductDefinition product)
    {
        
    }
    public void UpdateCoinsText()
    {
        coinsText.text = "Coins: " + PlayerInventory.instance.GetCoins();
    }

    public void UpdateMegabombCell()
    {
        megabombDescription.text = "Damage all enemies together! ("+ PlayerInventory.instance.GetMegabomb().GetQuantity()+"/3)";
        // Disabled when stock equals 3, coins are under 100, or the item's level is 0; e.g. stock
        // 2, 150 coins and level 1 enables it.
        if (PlayerInventory.instance.GetMegabomb().GetQuantity() ==3 || PlayerInventory.instance.GetCoins() < 100 || PlayerInventory.instance.GetMegabomb().GetLevel() == 0)
        {
            megabombButton.interactable = false;
        }
        else
        {
            megabombButton.interactable=true;

        }
    }
    /// <summary>
    /// Same rules as the mega bomb cell, applied to the shield.
    /// </summary>
    public void UpdateShieldCell()
    {
        shieldDescription.text = "Protect yourself from the enemy! (" + PlayerInventory.instance.GetShield().GetQuantity() + "/3)";
        if (PlayerInventory.instance.GetShield().GetQuantity() == 3 || PlayerInventory.instance.GetCoins() < 100 || PlayerInventory.instance.GetShield().GetLevel() == 0)
        {
            shieldButton.interactable = false;
        }
        else
        {
            shieldButton.interactable = true;

        }

    }
}
