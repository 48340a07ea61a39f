using UnityEngine;

public class ParticleSetting : MonoBehaviour {
	
	/// <summary>
	/// Only holds a socket name for other code to read; this component has no behaviour of its own.
	/// </summary>
	public string socketName;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			
	}
}
