/// <summary>
/// When Waves starts the wave after this one: a set time after this wave starts, once every
/// tracked enemy is destroyed, once this wave's last enemy has spawned, or at once with this one.
/// </summary>
public enum SpawnNextWhen
{
    AfterTime,
    AllDestroyed,
    AllSpawned,
    Started
}
