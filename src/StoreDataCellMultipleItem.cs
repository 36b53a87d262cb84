/*
 * Holds UI references for a store cell with four quantity labels, a price and a buy button.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreDataCellMultipleItem : MonoBehaviour
{
    public Text starsQuantity;
    public Text oDsQuantity;
    public Text evoQuantity;
    public Text pGsQuantity;
    public Text price;
    public Button purchaseButton;
}
