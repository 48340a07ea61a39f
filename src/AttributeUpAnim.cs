/*
 * Animates one attribute label rising from an old value to a new one and reports back to an
 * AttributeUpAnimManager. InitAnim stores both values, shows the old one and starts the attached
 * Animation. ChangeValue switches the label to the new value. CreateJumpUpNumGO spawns a floating
 * "+difference" popup and tells the manager it has finished 1.6 seconds later.
 */
using System.Collections;
using UnityEngine;

public class AttributeUpAnim : MonoBehaviour {
	
	UILabel targetLabel;
	Animation targetAnim;
	
	long fromValueCache;
	long toValueCache;
	
	AttributeUpAnimManager theManager;
	
	// Use this for initialization
	void Start () {
		// Both components are looked up here, so InitAnim only works after Start has run on this
		// object.
		targetLabel = gameObject.GetComponent<UILabel>();
		targetAnim = gameObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void InitAnim(AttributeUpAnimManager inputManager, long fromValue, long toValue) {
		// When the value did not rise, nothing is stored, no animation plays, and no popup or
		// finish report comes from this attribute.
		if(toValue > fromValue) {
			theManager = inputManager;
			fromValueCache = fromValue;
			toValueCache = toValue;
			targetLabel.text = fromValue.ToString();
			targetAnim.Play();	
		}
	}
	
	public void ChangeValue() {
		targetLabel.text = toValueCache.ToString();
	}
	
	public void CreateJumpUpNumGO () {
		GameObject newJumpUpAnimGo = HelperTools.NewUI("AttributeJumpUpAnimPrefab");
		newJumpUpAnimGo.transform.parent = transform.parent;
		// Example: a rise from 100 to 130 shows "+30".
		newJumpUpAnimGo.GetComponentInChildren<UILabel>().text = "+" + (toValueCache - fromValueCache).ToString();
		Vector3 parentLocalPos = transform.localPosition;
		// The popup sits 80 units to the right of this label under the same parent.
		newJumpUpAnimGo.transform.localPosition = new Vector3(parentLocalPos.x + 80, parentLocalPos.y, parentLocalPos.z);
		newJumpUpAnimGo.transform.localEulerAngles = new Vector3(0, 0, 0);
		newJumpUpAnimGo.transform.localScale = new Vector3(1, 1, 1);
		
		// Handing the popup to the manager makes the manager responsible for destroying it.
		theManager.AddJumpUpAnimGO(newJumpUpAnimGo);
		
		StartCoroutine(DelayedClaimJumpUpAnimFinished());
	}
	
	IEnumerator DelayedClaimJumpUpAnimFinished () {
		yield return new WaitForSeconds(1.6f);
		theManager.JumpUpAnimFinished();
	}
}
