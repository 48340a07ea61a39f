/*
 * Drives a boss badge from GameData's boss list. ReflashBossData counts the listed bosses plus the
 * player's own boss, then shows, hides and labels the badge. While the player's own boss exists,
 * the component stays enabled, so Update replays the animation every 2.5 seconds; otherwise the
 * animation stops and the component is disabled.
 */
using UnityEngine;

public class S_NO_BossTipsScript : MonoBehaviour
{
    public GameObject Parent;
    public Animation Anim;
    public UILabel Num;

    /// <summary>
    /// These mirror the visible and animating states, so SetActive and Anim.Play fire only on
    /// transitions.
    /// </summary>
    private bool mIsContain;
    private bool mIsContainMy;
    private float mTimer;

	void Start () 
    {
	    
	}

    private void Init()
    {
        C_BossListDetail bossData = GameData.instance.BossListDetail;

        int num = bossData.BossList.Count;

        // The player's own boss counts as one extra entry, e.g. two listed bosses plus the
        // player's own gives 3.
        if (bossData.MyBoss.InstanceID > 0)
            num += 1;

        if (num > 0)
        {
            if (!mIsContain)
            {
                mIsContain = true;
                Parent.SetActive(true);
            }

            Num.text = num.ToString();

            if (bossData.MyBoss.InstanceID > 0)
            {
                if (!mIsContainMy)
                {
                    mIsContainMy = true;
                    mTimer = 0f;
                    enabled = true;
                    Anim.Play();
                }
            }
            else
            {
                if (mIsContainMy)
                {
                    Anim.Stop();

                    mIsContainMy = false;
                    enabled = false;
                }
            }
        }
        else
        {
            if (mIsContainMy)
            {
                Anim.Stop();

                mIsContainMy = false;
                enabled = false;
            }

            if (mIsContain)
            {
                mIsContain = false;
                Parent.SetActive(false);
            }
        }
    }

    void Update()
    {
        mTimer += Time.deltaTime;

        if (mTimer > 2.5f)
        {
            Anim.Play();
            mTimer = 0f;
        }
    }

    public void ReflashBossData()
    {
        Init();
    }

}
