using UnityEngine;

/// <summary>
/// Holds no behaviour; only empty Unity callbacks.
/// </summary>
public class M_STO_RefreshBtnScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
