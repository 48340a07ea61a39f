/*
 * Animates a numeric UILabel rising from a cached old value to a new one, either as "value" or
 * "value/max". InitAnim records the target and plays the Animation only when the value goes up.
 * ChangeValue writes the new text, and CreateJumpUpNumGO spawns a floating "+delta" label beside
 * it that destroys itself after 1.6 seconds.
 */
using System;
using UnityEngine;

public class UISelfControlAttributeUp : MonoBehaviour
{
    UILabel targetLabel;
    Animation targetAnim;
    long fromValueCache;
    long toValueCache;
    long toValueMaxCache;
    bool needToShowToValueMax;
    GameObject upAnimGO;

	// Use this for initialization
	void Start () {
        targetLabel = gameObject.GetComponent<UILabel>();
        targetAnim = gameObject.GetComponent<Animation>();
	}

    /// <summary>
    /// The two-argument InitAnim uses this cached value as its starting point, so this must be
    /// called first.
    /// </summary>
    public void SetFromValueCache(long fromValue) {
        fromValueCache = fromValue;
    }
    
    /// <summary>
    /// A newer call destroys any jump-up label still showing from the previous one.
    /// </summary>
    public void InitAnim(long toValue, long toValueMax) {
        needToShowToValueMax = true;
        if(upAnimGO != null) {
            GameObject.Destroy(upAnimGO);
        }

        toValueCache = toValue;
        toValueMaxCache = toValueMax;
        // A decrease is only logged; no animation plays, and ChangeValue will still write the
        // lower value.
        if(toValueCache < fromValueCache) {
            Debug.LogError("UISelfControlAttributeUp toValue < fromValue");
        }
        if(toValueCache > fromValueCache) {
            if(targetAnim == null) {
                targetAnim = gameObject.GetComponent<Animation>();
            }
            targetAnim.Play();
        }
    }

    public void InitAnim(long toValue) {
        needToShowToValueMax = false;
        if(upAnimGO != null) {
            GameObject.Destroy(upAnimGO);
        }
        // The starting value is parsed from the label text; text that does not parse as an Int32,
        // such as "10/20", counts as 0.
        try {
            fromValueCache = Convert.ToInt32(targetLabel.text);
        } catch {
            fromValueCache = 0;
        }
        toValueCache = toValue;
        if(toValueCache < fromValueCache) {
            Debug.LogError("UISelfControlAttributeUp toValue < fromValue");
        }
        if(toValueCache > fromValueCache) {
            if(targetAnim == null) {
                targetAnim = gameObject.GetComponent<Animation>();
            }
            targetAnim.Play();
        }
    }

    /// <summary>
    /// In max mode fromValueCache is advanced to the new value. Calling CreateJumpUpNumGO after
    /// this would therefore show "+0", so it must run first.
    /// </summary>
    public void ChangeValue() {
        if(needToShowToValueMax) {
            targetLabel.text = toValueCache.ToString() + "/" + toValueMaxCache.ToString();
            fromValueCache = toValueCache;
        } else {
            targetLabel.text = toValueCache.ToString();
        }
    }

    public void CreateJumpUpNumGO() {
        upAnimGO = HelperTools.NewUI("AttributeJumpUpAnimPrefab");
        upAnimGO.transform.parent = transform.parent;
        // Going from 10 to 15 shows "+5".
        upAnimGO.GetComponentInChildren<UILabel>().text = "+" + (toValueCache - fromValueCache).ToString();
        Vector3 originPos = transform.localPosition;
        if (needToShowToValueMax)
        {
            // The offset is 120 to the left in max mode and 80 to the right otherwise, measured
            // from this label's local position under the same parent.
            upAnimGO.transform.localPosition = new Vector3(originPos.x - 120f, originPos.y, originPos.z);
        }
        else
        {
            upAnimGO.transform.localPosition = new Vector3(originPos.x + 80f, originPos.y, originPos.z);
        }
        upAnimGO.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        upAnimGO.transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Destroy(upAnimGO, 1.6f);
    }
}
