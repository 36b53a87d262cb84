/*
 * Copies LevelManager's collected-coin and enemies-killed counts into two labels once, at Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemiesCoins : MonoBehaviour
{
    public Text _enemies;
    public Text _coins;

    private void Start()
    {
        _coins.text = (LevelManager.instance.coinsCollected.ToString());
        _enemies.text = (LevelManager.instance.EnemiesKilled.ToString()); 
    }
}
