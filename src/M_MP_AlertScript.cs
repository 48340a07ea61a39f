/*
 * Replays an animation on a timer while in ShowState. The other states do nothing, and the field
 * starts at ReadyState until ChangeShowState is called.
 */
using UnityEngine;

public class M_MP_AlertScript : MonoBehaviour
{
    public enum SHOW_STATE
    {
        ReadyState=0,
        NormalState=1,
        ShowState=2,
    };

    public Animation anim;
    public int interval = 3;
    private SHOW_STATE mShowState;
    private float mTimer;
    private bool isNewReceive = false;

    void Start()
    {

    }
    void Update()
    {
        switch(mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.NormalState:
                break;
            case SHOW_STATE.ShowState:
                mTimer += Time.deltaTime;
                if( mTimer > interval) 
                {
                    anim.Play();
                    mTimer=0.0f;
                }
                break;
        }
    }

    /// <summary>
    /// Entering ShowState resets the timer, so the first replay comes interval seconds after the
    /// switch.
    /// </summary>
    public void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState=targetState;
        switch(mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.NormalState:
                break;
            case SHOW_STATE.ShowState:
                mTimer=0.0f;
                break;
        }
    }
}
