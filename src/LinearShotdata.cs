/*
 * Same level lookup as for enemies, but for a shot: in Awake the first entry whose inclusive
 * integer levelsRange holds UIManager.instance.levelButton sets _BulletSpeed on this object's
 * UbhBaseShot.
 */
using UnityEngine;


[System.Serializable]
public class ShotComponentModel
{
    public Vector2 levelsRange;
    public float shotSpeed;

}

public class LinearShotdata : MonoBehaviour
{
    public ShotComponentModel[] level;

    private UbhBaseShot bulletClass;
    private bool isSearchFinished;

    private int count;

    private int rangeCount;

    void Awake()
    {
        int divisions = level.Length;
        isSearchFinished = false;
        bulletClass = GetComponent<UbhBaseShot>();

        count = 0;
        while (count < divisions)
        {
            rangeCount = (int)level[count].levelsRange.x;

            while (rangeCount <= (int)level[count].levelsRange.y)
            {
                if (UIManager.instance.levelButton == rangeCount)
                {
                   bulletClass._BulletSpeed = level[count].shotSpeed;

                    isSearchFinished = true;
                    break;
                }
                rangeCount++;
            }

            // Once a match is found, later entries are not checked; with no match the speed stays
            // as set.
            if (isSearchFinished) { break; }
            count++;
        }
    }
}
