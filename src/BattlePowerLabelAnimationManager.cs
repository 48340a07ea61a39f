/*
 * Animates a battle-power label changing from an old value to a new one. PlayAnimation shows the
 * old value, and if the value changed it stores both values, spawns a particle effect and starts
 * the target animation after a short delay. The delay is longer when a fade-in runs first.
 * CreateJumpUpNumGO spawns a rising or falling popup showing the difference, and ChangeValue sets
 * the label to the new value.
 */
using System.Collections;
using UnityEngine;

public class BattlePowerLabelAnimationManager : MonoBehaviour
{
    public Animation battlePowerBack;
    public Animation battlePowerInfo;
    public UILabel battlePowerLabel;
    public Animation targetAnimation;

    long fromValueCache;
    long toValueCache;

	GameObject upAnimGO;

    public void SetLabel(int battlePower)
    {
		battlePowerLabel.text = battlePower.ToString();
    }

    /// <summary>
    /// Equal values return right after showing the old value, so the cached values, the particle
    /// and the animations are all skipped.
    /// </summary>
    public void PlayAnimation(int formerBattlePower, int newBattlePower)
    {
        battlePowerLabel.text = formerBattlePower.ToString();
        if (newBattlePower == formerBattlePower)
            return;

		fromValueCache = formerBattlePower;
        toValueCache = newBattlePower;

		//Show special effect : Skill_levelup
		GameObject go = HelperTools.NewUIParticle("Skill_levelup");
		go.transform.parent = battlePowerLabel.transform.parent;
		Vector3 goPos = go.transform.localPosition;
		// The particle is placed at a fixed offset under the label's parent and removed after 2
		// seconds.
		go.transform.localPosition = new Vector3(90, 0, -5);
		Destroy(go, 2.0f);

        // When a background fade exists, both fade-ins play first and the target animation waits
        // 0.6 seconds. Otherwise it waits 0.1 seconds. Each coroutine is started by its method
        // name as a string.
        if (battlePowerBack != null)
        {
            battlePowerBack.Play("UI_AlphaFadeInAnimation");
            battlePowerInfo.Play("UI_AlphaFadeInAnimation");
            StartCoroutine("DelayedPlayTargetAnimation");
        }
        else
            StartCoroutine("PlayTargetAnimation");
    }

    IEnumerator DelayedPlayTargetAnimation()
    {
        yield return new WaitForSeconds(0.6f);
        targetAnimation.Play();
    }

    IEnumerator PlayTargetAnimation()
    {
        yield return new WaitForSeconds(0.1f);
        targetAnimation.Play();
    }
	
	public void CreateJumpUpNumGO () {
		// A positive difference uses the up prefab with an added "+". Example: 1200 to 1350 shows
		// "+150".
		if((toValueCache - fromValueCache) > 0) {
			upAnimGO = HelperTools.NewUI("AttributeJumpUpAnimPrefab");
			upAnimGO.transform.parent = transform.parent;
			upAnimGO.GetComponentInChildren<UILabel>().text = "+" + (toValueCache - fromValueCache).ToString();
			Vector3 parentLocalPos = transform.localPosition;
			upAnimGO.transform.localPosition = new Vector3(parentLocalPos.x + 80, parentLocalPos.y, parentLocalPos.z);
			upAnimGO.transform.localEulerAngles = new Vector3(0, 0, 0);
			upAnimGO.transform.localScale = new Vector3(1, 1, 1);			
			Destroy(upAnimGO, 1.6f);
		} else {
			upAnimGO = HelperTools.NewUI("AttributeJumpDownAnimPrefab");
			upAnimGO.transform.parent = transform.parent;
			// Here the difference is negative and ToString supplies the minus sign. Example: 500
			// to 450 shows "-50".
			upAnimGO.GetComponentInChildren<UILabel>().text = (toValueCache - fromValueCache).ToString();
			Vector3 parentLocalPos = transform.localPosition;
			upAnimGO.transform.localPosition = new Vector3(parentLocalPos.x + 80, parentLocalPos.y, parentLocalPos.z);
			upAnimGO.transform.localEulerAngles = new Vector3(0, 0, 0);
			upAnimGO.transform.localScale = new Vector3(1, 1, 1);			
			// Unlike the attribute popups, this one is not handed to any manager and destroys
			// itself after 1.6 seconds.
			Destroy(upAnimGO, 1.6f);		
		}
	}
	
	public void ChangeValue () {
		battlePowerLabel.text =  toValueCache.ToString();
	}
}
