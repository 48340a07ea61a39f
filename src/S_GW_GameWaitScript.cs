/*
 * Wait overlay. StartGameWait enables the component and turns on the collider at once, and if
 * EndGameWait has not come within 2 seconds, Update also shows the gray layer. EndGameWait hides
 * both and disables the component so Update stops running.
 */
using UnityEngine;

public class S_GW_GameWaitScript : MonoBehaviour
{
    public GameObject WS_Collder;
    public GameObject WS_Gray;

    enum SHOW_STATE
    {
        ReadyState = 0,
        StartState,
        ColliderState,
        GrayState,
        EndState
    }

    SHOW_STATE mShowState;
    float mShowTime;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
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
                // Calling StartGameWait again restarts this 2 second count from zero.
                if (mShowTime > 2.0f)
                {
                    ChangeShowState(SHOW_STATE.GrayState);
                }
                break;
            case SHOW_STATE.GrayState:
                break;
            case SHOW_STATE.EndState:
                break;
        }
    }

    void ChangeShowState(SHOW_STATE showState)
    {
        mShowState = showState;
        switch (showState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                // Re-enables the component, which EndState disabled, so Update can count toward
                // showing the gray layer.
                enabled = true;
                // Hides any gray layer left from an earlier wait, so it only appears after the new
                // delay.
                WS_Gray.SetActive(false);
                ChangeShowState(SHOW_STATE.ColliderState);
                break;
            case SHOW_STATE.ColliderState:
                WS_Collder.SetActive(true);
                mShowTime = 0;
                break;
            case SHOW_STATE.GrayState:
                WS_Gray.SetActive(true);
                break;
            case SHOW_STATE.EndState:
                enabled = false;
                WS_Collder.SetActive(false);
                WS_Gray.SetActive(false);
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
}
