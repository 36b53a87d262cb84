using UnityEngine;

/// <summary>
/// The level's backdrop. LevelParser puts the chosen level's background and foreground sprites on
/// these renderers.
/// </summary>
public class EnvironmentController : MonoBehaviour
{
    public SpriteRenderer background;
    public SpriteRenderer foreground;

    public void SetBackground(Sprite sprite)
    {
        background.sprite = sprite;
    }

    public void SetForeground(Sprite sprite)
    {
        foreground.sprite = sprite;
    }
}
