/*
 * Holds the shop's UI references for ShopController and offers a notification panel and a coin
 * label refresh.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopView : MonoBehaviour
{
    public Text playerCoins;
    public Slider megabombSlider;
    public Text megaBombPrice;
    public Button megabombPurchaseButton;
    public Text shieldPrice;
    public Slider shieldSlider;
    public Button shieldPurchaseButton;
    
    public GameObject notificationPannel;
    public Image MegaBombSlider;
    public Image ShieldSlider;
    public Slider rapidFireSlider;
    public Text rapidFirePrice;
    public Button rapidFirePurchaseButton;
    public Image rapidfireSlider;
    // Start is called before the first frame update
    void Start()
    {
        // The panel starts hidden and is shown by Notify.
        notificationPannel.SetActive(false);
        UpdatePlayerStock();
        MegaBombSlider.SetNativeSize();
        ShieldSlider.SetNativeSize();
        rapidfireSlider.SetNativeSize();
    }
    private void Awake()
    {
        

    }
    public void Notify(string content)
    {
        // Activating first matters: GetComponentInChildren skips inactive objects by default, so
        // the Text would not be found while the panel is hidden.
        notificationPannel.SetActive(true);
        notificationPannel.GetComponentInChildren<Text>().text = content;
    }
    public void UpdatePlayerStock()
    {
        playerCoins.text = PlayerInventory.instance.GetCoins().ToString();
    }
    
}
