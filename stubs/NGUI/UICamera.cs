// Stand-in for NGUI 2.x's UICamera: put on the camera that draws the UI, it is the camera that
// sends the UI's touch events (currentCamera).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static Camera currentCamera;

	void Awake()
	{
		currentCamera = GetComponent<Camera>();
	}
}
