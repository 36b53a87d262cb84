using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) over the sign-in and leaderboard service.
/// </summary>
public class PlayGamesController : MonoBehaviour
{
    public static PlayGamesController instance = null;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The service shows the leaderboard to a signed-in player and says so when nobody is.
    /// </summary>
    public void ShowLeaderboardsUI()
    {
        SignIn.ShowLeaderboard();
    }
}
