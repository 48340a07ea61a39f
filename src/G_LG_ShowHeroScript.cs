/*
 * On start, it activates one of the first four HeroList entries at random and moves it to a fixed
 * world position. It then disables itself, so this runs only once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class G_LG_ShowHeroScript : MonoBehaviour
{
	public List<GameObject> HeroList;

	public G_LG_ShowHeroScript()
	{
	}

	private void Start()
	{
		// The integer overload excludes the upper bound, so num is 0 to 3 and HeroList needs at
		// least four entries.
		int num = UnityEngine.Random.Range(0, 4);
		GameObject item = this.HeroList[num];
		item.SetActive(true);
		UnityEngine.Vector3 vector3 = new UnityEngine.Vector3();
		vector3.x = -27.74f;
		vector3.y = 1.12f;
		vector3.z = -0.91f;
		item.transform.position = vector3;
		base.enabled = false;
	}
}
