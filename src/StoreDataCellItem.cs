/*
 * Holds one store cell's UI references plus its package ID and type, set from code and hidden from
 * the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
public class StoreDataCellItem : MonoBehaviour
{
    public Image icon;
    public Text quantity;
    public Text price;
    public Button purchaseButton;

    [HideInInspector]
    public string id;
    [HideInInspector]

    public PurchaseAbleItemsAtStore type;
}
