/*
 * Achievement toast. PopUp fills a row, plays the enter animation and sets a close deadline 3 s
 * later on the level-load clock, which Update enforces. OnEnterAnimationFinished plays the
 * particles and starts the exit animation after 1 s. Closing by timeout or click goes through
 * OnColliderClicked and notifies UIMain; Close hides it without notice.
 */
using System.Collections;
using UnityEngine;

public class AchievementPopUp : MonoBehaviour
{
    public AchievementPanelAchievementItem achievmentItem;
    public ParticleSystem theParticle;
    private float closeTillTimeSinceLevelLoad;

    private void Update()
    {
        if (!this.gameObject.activeSelf || Time.timeSinceLevelLoad <= this.closeTillTimeSinceLevelLoad)
            return;
        this.OnColliderClicked();
    }

    public void PopUp(C_AchievementItem theAchievementItem)
    {
        this.closeTillTimeSinceLevelLoad = Time.timeSinceLevelLoad + 3f;
        this.gameObject.SetActive(true);
        this.achievmentItem.Init(theAchievementItem);
        this.PlayEnterAnimation();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void OnColliderClicked()
    {
        // The active check keeps UIMain from being notified twice.
        if (!this.gameObject.activeSelf)
            return;
        this.gameObject.SetActive(false);
        UIMain.instance.OnAchievementPopUpClosed();
    }

    private void PlayEnterAnimation()
    {
        this.animation.Play("UI_AchievementPopUpEnterAnimation");
    }

    public void OnEnterAnimationFinished()
    {
        this.theParticle.Play();
        this.StartCoroutine(this.DelayedPlayExitAnimation());
    }

    private IEnumerator DelayedPlayExitAnimation()
    {
        yield return new WaitForSeconds(1f);
        this.animation.Play("UI_AchievementPopUpExitAnimation");
    }
}
