/*
 * Emits one burst of particles scattered in a sphere, pulls them toward this object during a
 * gather phase, then lets them fall under gravity onto a floor below the spawn point, where they
 * bounce and fade. Start creates the particles and the per-particle fall state, and Update edits
 * the shared particles array and assigns it back each frame, switching to falling once speed runs
 * out.
 */
using UnityEngine;

/// <summary>
/// Particle emit stay.
/// </summary>
public class ParticleEmitStay : MonoBehaviour {
	
	public float maxRadius=5;
	public int num=100;
	public float speed=1;
	public float stayTime=2;
	public Vector3 gravity = new Vector3(0,-9.8f,0);
	public float fallTime = 2;
	/// <summary>
	/// Floor offset from the spawn height; Awake fixes the floor as Y, so moving the object later
	/// does not move the floor.
	/// </summary>
	public float biasY = -3;
	public Vector2 randomXZ = new Vector2(1,1);
	Particle[] particles;
	int i;
	Transform myTransform;
	Vector3[] fallSpeeds;
	float Y;
	
	/// <summary>
	/// 判断是不是刚落地，用于落地反弹
	/// </summary>
	bool[] onces;
	
	void Awake(){
		myTransform = transform;
		Y = myTransform.position.y + biasY;
	}
	
	// Use this for initialization
	void Start () {
		// Emission is switched off, so the single Emit(num) burst below is the only source of
		// particles.
		particleEmitter.emit = false;
		particleEmitter.minEnergy = 1;
		particleEmitter.maxEnergy = 1;
		particleEmitter.useWorldSpace = true;
		particleEmitter.Emit (num);
		particles = particleEmitter.particles;
		for(i=0;i<particles.Length;i++){
			particles[i].position = myTransform.position + Random.insideUnitSphere * maxRadius;
		}
		particleEmitter.particles = particles;
		
		fallSpeeds = new Vector3[num];
		onces = new bool[num];
		for(i=0;i<num;i++){
			onces[i] = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if ( speed > 0 ){
			for(i=0;i<particles.Length;i++){
				// Particles within about 0.45 units (squared distance 0.2) are left where they
				// are.
				if( (myTransform.position - particles[i].position).sqrMagnitude > 0.2f ){
					particles[i].position += (myTransform.position - particles[i].position).normalized * Time.deltaTime * speed;
				}
			}
			particleEmitter.particles = particles;
			// Sets the gather length: speed drops by 1/stayTime per second, so speed 1 with
			// stayTime 2 starts the fall after 2 seconds.
			speed -= Time.deltaTime/stayTime;
		}else{
			speed=0;
			for(i=0;i<particles.Length;i++){
				fallSpeeds[i] += gravity * Time.deltaTime;
				if( particles[i].position.y < Y ){
					particles[i].position = new Vector3( particles[i].position.x, Y, particles[i].position.z );
					if ( onces[i] ){
						// On first floor contact a particle gets a random horizontal drift of up
						// to half of randomXZ either way, and half its fall speed turned upward.
						fallSpeeds[i] = new Vector3( (Random.value - 0.5f) * randomXZ.x , -fallSpeeds[i].y * 0.5f, (Random.value - 0.5f) * randomXZ.y );
						onces[i] = false;//落地反弹一次就不要反弹了
					}else{//没有落地反弹，则较小反弹，很快不反弹
						fallSpeeds[i] = new Vector3( fallSpeeds[i].x, -fallSpeeds[i].y * 0.35f, fallSpeeds[i].z );
					}
				}
				particles[i].position += Time.deltaTime * fallSpeeds[i];
				// Energy and alpha drop by 1/fallTime per second, so fallTime 2 takes a fully
				// opaque particle to zero in 2 seconds.
				particles[i].energy -= Time.deltaTime/fallTime;
				Color c= particles[i].color;
				particles[i].color = new Color(c.r,c.g,c.b,c.a - Time.deltaTime/fallTime);
			}
			particleEmitter.particles = particles;
		}
	}
}
