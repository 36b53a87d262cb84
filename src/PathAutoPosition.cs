/*
 * Moves the object to a camera-relative position on Awake and parents it to the main camera, so it
 * then follows the camera.
 */
using UnityEngine;

public class PathAutoPosition : MonoBehaviour
{
	public bool _ShowDebug;
	public Vector2 _Position;
	void Awake()
	{
		transform.position = Helper.GetPosRelativeCamera(_Position);
		transform.parent = Camera.main.transform;
	}
	void OnDrawGizmos()
	{
		if (_ShowDebug)
		{
			var screenPos = Camera.main.WorldToScreenPoint(transform.position);
			// Screen position as a fraction of the camera's pixel size, rounded to two decimals,
			// e.g. 0.456 becomes 0.46.
			float x = Mathf.Round(screenPos.x / Camera.main.pixelWidth * 100) / 100;
			float y = Mathf.Round(screenPos.y / Camera.main.pixelHeight * 100) / 100;
			Helper.DrawString(x + "," + y, transform.position,Color.blue);
		}
		
	}
	
}
