/*
 * Writes the stored star count into a text label once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetStarsQuantity : MonoBehaviour
{
    [SerializeField]
    private Text starsText;
    void Start()
    {
        starsText.text = PlayerPrefsManager.GetStars().ToString();
    }
}
