using UnityEngine;

/// <summary>
/// Has no behaviour; its methods are empty.
/// </summary>
public class M_SMR_RewardBtnScript : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
