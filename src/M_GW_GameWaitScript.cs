/*
 * Runs a wait overlay as a small state machine. StartGameWait enables the script, hides GW_Gray
 * and moves straight to ColliderState, which activates GW_Collder and resets the timer. Update
 * adds frame time only in ColliderState and switches to GrayState after more than two seconds,
 * showing GW_Gray. EndGameWait disables the script, hides both objects and returns to ReadyState.
 * InGameWait is true from start until end.
 */
using UnityEngine;

public class M_GW_GameWaitScript : MonoBehaviour
{
    public GameObject GW_Collder;
    public GameObject GW_Gray;


    enum SHOW_STATE
    {
        ReadyState,
        StartState,
        ColliderState,
        GrayState,
        EndState,
    }
    SHOW_STATE mShowState;

    float mShowTime;


    void Start()
    {

    }

    void Update()
    {
        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                break;
            case SHOW_STATE.ColliderState:
                mShowTime += Time.deltaTime;
                // The check is strictly greater than 2.0 seconds. GrayState then stays until
                // EndGameWait is called.
                if (mShowTime > 2.0f)
                    ChangeShowState(SHOW_STATE.GrayState);
                break;
            case SHOW_STATE.GrayState:
                break;
            case SHOW_STATE.EndState:
                break;
        }

    }


    /// <summary>
    /// Entering StartState or EndState immediately recurses into ColliderState or ReadyState, so
    /// mShowState never stays in either of those two.
    /// </summary>
    void ChangeShowState(SHOW_STATE showState)
    {
        mShowState = showState;

        switch (showState)
        {
            case SHOW_STATE.ReadyState:

                break;
            case SHOW_STATE.StartState:
                this.enabled = true;

                GW_Gray.SetActive(false);
                ChangeShowState(SHOW_STATE.ColliderState);
                break;
            case SHOW_STATE.ColliderState:
                GW_Collder.SetActive(true);

                mShowTime = 0f;
                break;
            case SHOW_STATE.GrayState:
                GW_Gray.SetActive(true);
                break;

            case SHOW_STATE.EndState:
                this.enabled = false;
                GW_Collder.SetActive(false);
                GW_Gray.SetActive(false);
                ChangeShowState(SHOW_STATE.ReadyState);
                break;
        }
    }


    public void StartGameWait()
    {
        ChangeShowState(SHOW_STATE.StartState);
    }
    public void EndGameWait()
    {
        ChangeShowState(SHOW_STATE.EndState);
    }
    public bool InGameWait()
    {
        // ReadyState and EndState count as not waiting, and EndState is left at once anyway.
        return mShowState == SHOW_STATE.StartState || mShowState == SHOW_STATE.ColliderState || mShowState == SHOW_STATE.GrayState;
    }
}
