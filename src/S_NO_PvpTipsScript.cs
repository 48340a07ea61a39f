/*
 * Shows a PVP badge while GameData reports an active PVP instance, replaying its animation every
 * 2.5 seconds. ReflashPvpData shows or hides the badge, acting only on transitions. While the
 * component is enabled, Update also re-reads the data every five seconds and hides the badge once
 * the instance ends.
 */
using UnityEngine;

public class S_NO_PvpTipsScript : MonoBehaviour
{
    public GameObject Parent;
    public Animation Anim;

    private bool mIsContain;
    private float mTimer;
    private float mCheckTimer;

    void Start()
    {

    }

    private void Init()
    {
        C_PvPBrief pvpData = GameData.instance.GetPvpInfo();

        if (pvpData.InstanceID > 0)
        {
            if (!mIsContain)
            {
                mIsContain = true;
                Parent.SetActive(true);
                mTimer = 0f;
                enabled = true;
                Anim.Play();
            }
        }
        else
        {
            if (mIsContain)
            {
                mIsContain = false;
                Anim.Stop();
                enabled = false;
                Parent.SetActive(false);
            }
        }
    }

    void Update()
    {
        mTimer += Time.deltaTime;
        mCheckTimer += Time.deltaTime;

        if (mTimer > 2.5f)
        {
            Anim.Play();
            mTimer = 0f;
        }

        // Only the ending is polled here; a newly started instance appears only after
        // ReflashPvpData.
        if (mCheckTimer > 5f)
        {
            mCheckTimer = 0f;

            C_PvPBrief pvpData = GameData.instance.GetPvpInfo();

            if (pvpData.InstanceID <= 0)
                Init();
        }
    }

    public void ReflashPvpData()
    {
        Init();
    }

}
