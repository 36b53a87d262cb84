using UnityEngine;
using UnityEngine.UI;


	public class getlevelScore : MonoBehaviour {


	// Use this for initialization
		void Start () {
	
	
		}
	}
