/// <summary>
/// One enemy type's row in LevelParser's CSV: health on each difficulty and its coin range.
/// </summary>
public class EnemyMetaData
{
    public float easyHealth;
    public float mediumHealth;
    public float hardHealth;
    public float coinsMin;
    public float coinsMax;
}
