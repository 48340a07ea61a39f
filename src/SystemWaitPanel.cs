using UnityEngine;

/// <summary>
/// Spinning wait indicator that rotates WaitIcon in fixed steps while active.
/// </summary>
public class SystemWaitPanel : MonoBehaviour {
	public GameObject WaitIcon;

	private Vector3 mIconAngle;
	private float mTimer;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Steps only every 0.08 s, so the icon turns in 45-degree ticks (8 ticks per full turn,
		// about 0.64 s) rather than smoothly.
		mTimer += Time.deltaTime;
		if (mTimer > 0.08f) {
			mTimer = 0;
			mIconAngle.z -= 45;
			WaitIcon.transform.localEulerAngles = mIconAngle;
		}
	}

	/// <summary>
	/// Resets the icon to upright so each showing starts from the same angle.
	/// </summary>
	public void Init() {
		mIconAngle = Vector3.zero;
		WaitIcon.transform.localEulerAngles = mIconAngle;
	}
}
