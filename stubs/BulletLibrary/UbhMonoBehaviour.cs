// Stand-in for the bullet library's (UniBulletHell) MonoBehaviour base class.
using UnityEngine;

public class UbhMonoBehaviour : MonoBehaviour
{
}
