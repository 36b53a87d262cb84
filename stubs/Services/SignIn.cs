// Plain stand-in for the sign-in and leaderboard service: never signed in, so no leaderboard is shown.
using UnityEngine;

public static class SignIn
{
    public static void ShowLeaderboard()
    {
        Host.Print("signin", "not signed in: leaderboard not shown");
    }
}
