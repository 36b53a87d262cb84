/// <summary>
/// The boss's phases: flying in on its entrance path (invincible), fighting with its behaviors,
/// and dying.
/// </summary>
public enum BossState
{
    Entrance,
    Fighting,
    Dying
}
