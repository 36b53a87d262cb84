/*
 * Shows the notification icon on wake only when the stored achievement claim count is above zero.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GetClaimCount : MonoBehaviour
{
    [SerializeField]
    private GameObject notificationIcon;
    private void Awake()
    {
        if (PlayerPrefsManager.GetAchievementsClaim() > 0)
        {
            notificationIcon.SetActive(true);
        }
        else
        {
            notificationIcon.SetActive(false);
        }
    }
}
