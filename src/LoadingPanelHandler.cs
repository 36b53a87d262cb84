/*
 * Keeps this object alive across scene loads once it wakes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingPanelHandler : MonoBehaviour {

	void Awake () {
        DontDestroyOnLoad(gameObject);
	}
}
