/*
 * Runs the attribute-gain display for six attributes. Init clears any popups left from an earlier
 * run, resets the finish counter and stores the before and after values. It then starts each
 * attribute's animation 0.05 seconds after the previous one. Each AttributeUpAnim registers its
 * popup and later reports it finished. Once the finish count reaches the number of registered
 * popups, the manager destroys them all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AttributeUpAnimManager : MonoBehaviour {
	
	public AttributeUpAnim atkAttributeUpAnim;
	public AttributeUpAnim migAttributeUpAnim;
	public AttributeUpAnim defAttributeUpAnim;
	public AttributeUpAnim agiAttributeUpAnim;
	public AttributeUpAnim hpAttributeUpAnim;
	public AttributeUpAnim lucAttributeUpAnim;
	
	/// <summary>
	/// Popups created by the child animations, kept until every one of them has finished or until
	/// Init runs again.
	/// </summary>
	public List<GameObject> jumpUpAnimGOWaitingToDestroy;
	/// <summary>
	/// Counts finish reports since the last Init. It is compared against the number of registered
	/// popups.
	/// </summary>
	int animFinishedNum = 0;
	
	AttributeUpInfo fromAttributeCache;
	AttributeUpInfo toAttributeCache;
	
	public void Init(AttributeUpInfo fromAttribute, AttributeUpInfo toAttribute) {
		ClearJumpUpAnimGO();
		
		animFinishedNum = 0;
		
		fromAttributeCache = fromAttribute;
		toAttributeCache = toAttribute;
		
		StartCoroutine(InitAnimOneByOne());
	}
	
	public void ClearJumpUpAnimGO () {
		for(int i = 0; i < jumpUpAnimGOWaitingToDestroy.Count; i++){
			Destroy(jumpUpAnimGOWaitingToDestroy[i]);
		}
		// A new list replaces the old one, which also leaves the public field non-null after the
		// first clear.
		jumpUpAnimGOWaitingToDestroy = new List<GameObject>();
	}
	
	IEnumerator InitAnimOneByOne () {			
		// Attributes that did not rise are skipped inside InitAnim, so they create no popup and
		// send no finish report.
		atkAttributeUpAnim.InitAnim(this, fromAttributeCache.atk, toAttributeCache.atk);
		yield return new WaitForSeconds(0.05f);
		
		migAttributeUpAnim.InitAnim(this, fromAttributeCache.mig, toAttributeCache.mig);
		yield return new WaitForSeconds(0.05f);
		
		defAttributeUpAnim.InitAnim(this, fromAttributeCache.def, toAttributeCache.def);
		yield return new WaitForSeconds(0.05f);
		
		agiAttributeUpAnim.InitAnim(this, fromAttributeCache.agi, toAttributeCache.agi);
		yield return new WaitForSeconds(0.05f);
		
		hpAttributeUpAnim.InitAnim(this, fromAttributeCache.hp, toAttributeCache.hp);
		yield return new WaitForSeconds(0.05f);
		
		lucAttributeUpAnim.InitAnim(this, fromAttributeCache.luc, toAttributeCache.luc);
	}
	
	public void AddJumpUpAnimGO(GameObject newGo) {
		jumpUpAnimGOWaitingToDestroy.Add(newGo);
	}
	
	public void JumpUpAnimFinished () {
		animFinishedNum++;
		// Example: if three attributes rise, three popups are registered, and the third finish
		// report makes the count 3 >= 3, which destroys all three popups.
		if(animFinishedNum >= (jumpUpAnimGOWaitingToDestroy.Count)) {
			ClearJumpUpAnimGO();
		}
	}
	
	/// <summary>
	/// Holds one set of attribute values. Hp is a long while the others are ints, and InitAnim
	/// takes each of them as a long.
	/// </summary>
	public class AttributeUpInfo {
		public int atk;
		public int mig;
		public int def;
		public int agi;
		public long hp;
		public int luc;
	}
}
