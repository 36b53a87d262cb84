/*
 * Applies per-level overrides to the BaseEnemy on the same object. In Awake it scans the level
 * entries in order, and the first one whose inclusive levelsRange contains
 * UIManager.instance.levelButton sets the enemy's max health and coin range.
 */
using UnityEngine;

[System.Serializable]
public class EnemyComponentModel
{
    public Vector2 levelsRange;
    public float health;
    public Vector2 coinsRange;
}

public class EnemyComponentEditor : MonoBehaviour
{
  [SerializeField]  private EnemyComponentModel[] level;

    public EnemyComponentModel[] Level
    {
        get { return level; }
        set { level = value; }
    }

    private BaseEnemy enemyClass;
    private bool isSearchFinished;
    private int divisions;

    private int count;

    private int rangeCount;

    void Awake()
    {
        divisions = level.Length;
        isSearchFinished = false;
        enemyClass = GetComponent<BaseEnemy>();

        count = 0;
        while (count < divisions)
        {
            rangeCount = (int)level[count].levelsRange.x;

            // Both ends are cast to int and both count; e.g. levelsRange (4, 6) matches levels 4,
            // 5 and 6.
            while (rangeCount <= (int)level[count].levelsRange.y)
            {
                if (UIManager.instance.levelButton == rangeCount)
                {
                    // A zero or negative health keeps the enemy's own value, and the coin range is
                    // applied only when both of its ends are positive.
                    if (level[count].health > 0)
                    {
                        enemyClass._MaxHealth = level[count].health;
                    }
                    if (level[count].coinsRange.x > 0 && level[count].coinsRange.y > 0)
                    {
                        enemyClass._RewardsMinMax = level[count].coinsRange;
                    }

                    isSearchFinished = true;
                    break;
                }
                rangeCount++;
            }

            // Scanning stops at the first match, so overlapping ranges resolve to the earliest
            // entry; with no match nothing changes.
            if (isSearchFinished) { break; }
            count++;
        }
    }
}
