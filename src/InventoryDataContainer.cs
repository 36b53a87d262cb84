/*
 * Plain holder for four integer quantities and a flag recording whether ads are removed.
 */
using UnityEngine;
public class InventoryDataContainer {
    public int coinsQuantity;
    public int oDsQuantity;
    public int gemsQuantity;
    public int evosQuantity;
    public bool hasRemoveAds;
}
