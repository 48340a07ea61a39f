using UnityEngine;

public class ParticleDelay : MonoBehaviour {
	
	public float delayTime;
	float t=0;
	// Use this for initialization
	void Awake () {
		// Emission is held off only when there is a positive delay; with zero delay the emitter
		// keeps its own setting.
		if( delayTime>0 && particleEmitter )
			particleEmitter.emit = false;
	}
	
	// Update is called once per frame
	void Update () {
		// A negative delayTime disables the component: nothing is emitted and the object is never
		// destroyed by this script.
		if ( delayTime >= 0 ){
			if ( t < delayTime ){
				t += Time.deltaTime;
			}else{
				if( particleEmitter ){
					particleEmitter.emit = true;
					// Waits maxEnergy seconds so the last emitted particles can finish before the
					// object goes.
					Destroy (gameObject, particleEmitter.maxEnergy);
				}else{
					Destroy (gameObject);
				}
			}
		}
	}
}
