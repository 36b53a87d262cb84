using UnityEngine;

/// <summary>
/// The workshop's ship display. The carousel (CustomizedScroll) calls Back with the index of the
/// ship now in the centre, 0 to 4.
/// </summary>
public class WorkShopView : MonoBehaviour
{
    /// <summary>
    /// One view per ship, index 0 to 4; only the ship in the centre shows.
    /// </summary>
    public GameObject[] shipViews;
    /// <summary>
    /// Shown over a ship that is not unlocked yet.
    /// </summary>
    public GameObject lockedView;
    /// <summary>
    /// Shown for an unlocked ship, which is the selected ship once shown.
    /// </summary>
    public GameObject selectedView;

    /// <summary>
    /// The unlock status is read fresh on each call, e.g. "1 0 0 0 0" (or "1 1 0 0 0" after a
    /// purchase), where entry index is the ship index. An unlocked ship is stored as the selected
    /// ship; a locked one leaves the selection as it was.
    /// </summary>
    public void Back(int index)
    {
        for (int i = 0; i < shipViews.Length; i++)
        {
            shipViews[i].SetActive(i == index);
        }

        bool isUnlocked = PlayerPrefsManager.GetGunsUnlockedStatus().Split(' ')[index] == "1";
        lockedView.SetActive(!isUnlocked);
        selectedView.SetActive(isUnlocked);
        if (isUnlocked)
        {
            PlayerPrefsManager.SetCurrentSelectedShip(index);
        }
    }
}
