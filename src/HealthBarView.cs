/*
 * Clamps a health fraction to 0 to 1 for the slider and tints the bar from red at 0 to green at 1;
 * 0.5 gives (0.5, 0.5, 0).
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBarView : UbhMonoBehaviour
{
    public UnityEngine.UI.Slider _UISlider;
    public UnityEngine.UI.Image _UIBarImage;


    public void UpdateHealthView(float currentHealth)
    {
        currentHealth = Mathf.Clamp01(currentHealth);
        _UISlider.value = currentHealth;
        _UIBarImage.color = Color.Lerp(Color.red, Color.green, currentHealth);
    }
}
