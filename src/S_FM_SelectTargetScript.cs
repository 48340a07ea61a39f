/*
 * Marks a target selection with two particle effects. SetSelectTarget stores a grey and a gold
 * transform and starts a state machine that shows the grey marker on the first target, slides it
 * toward the second, then plays the gold marker there for two seconds before hiding both. Init
 * must supply the main and NGUI cameras first, since every marker position is projected to the
 * screen with the main camera and back into NGUI space at depth 140. Without a grey transform the
 * sequence starts directly at the gold stage.
 */
using UnityEngine;

public class S_FM_SelectTargetScript : MonoBehaviour
{
    public ParticleSystem TargetGold;
    public ParticleSystem TargetGrey;

    enum SHOW_STATE
    {
        ReadyState = 0,
        StartState,
        Show1State,
        Show2State,
        Show3State,
        EndState
    }

    SHOW_STATE mShowState;
    float mTimer;

    Transform mGreyTf;
    Transform mGoldTf;

    Camera MainCamera;
    Camera NGUICamera;

    // Use this for initialization
    void Start()
    {
        
    }

    public void Init(Camera mainCamera, Camera guiCamera)
    {
        MainCamera = mainCamera;
        NGUICamera = guiCamera;
    }

    public void SetSelectTarget(Transform greyTf, Transform goldTf)
    {
        mGreyTf = greyTf;
        mGoldTf = goldTf;

        //开始显示
        ChangeShowState(SHOW_STATE.StartState);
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
            case SHOW_STATE.Show1State:
                mTimer += Time.deltaTime;
                if (mTimer > 0.3f)
                {
                    ChangeShowState(SHOW_STATE.Show2State);
                }
                SetTargetScreenPos(mGreyTf, 1);
                break;
            case SHOW_STATE.Show2State:
                // The gold position is recomputed every frame, so the grey marker chases a moving
                // target.
                Vector3 goldPos = GetTargetScreenPos(mGoldTf);
                if (Vector3.Distance(TargetGrey.transform.position, goldPos) < 20)
                {
                    ChangeShowState(SHOW_STATE.Show3State);
                }
                else
                {
                    // Each frame covers deltaTime*10 of the remaining gap, about a sixth at 60
                    // fps, until the marker is within 20 units.
                    TargetGrey.transform.position = Vector3.Lerp(TargetGrey.transform.position, goldPos, Time.deltaTime * 10);
                }
                break;
            case SHOW_STATE.Show3State:
                mTimer += Time.deltaTime;
                if (mTimer > 2.0f)
                {
                    ChangeShowState(SHOW_STATE.EndState);
                }
                SetTargetScreenPos(mGoldTf, 2);
                break;
            case SHOW_STATE.EndState:
                break;
        }
    }

    void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState = targetState;
        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                {
                    // Stopping and clearing both systems drops particles left from an earlier
                    // selection before either one replays.
                    TargetGold.gameObject.SetActive(true);
                    TargetGrey.gameObject.SetActive(true);
                    TargetGold.Stop(true);
                    TargetGrey.Stop(true);
                    TargetGold.Clear(true);
                    TargetGrey.Clear(true);

                    if(mGreyTf == null)
                    {
                        //显示第三种
                        ChangeShowState(SHOW_STATE.Show3State);
                    }
                    else
                    {
                        //显示第一种
                        ChangeShowState(SHOW_STATE.Show1State);
                    }
                }
                break;
            case SHOW_STATE.Show1State:
                mTimer = 0;
                SetTargetScreenPos(mGreyTf, 1);
                TargetGrey.Play(true);
                break;
            case SHOW_STATE.Show2State:
                break;
            case SHOW_STATE.Show3State:
                // The timer restarts here so the gold marker stays for 2 seconds however long the
                // grey stage took.
                mTimer = 0;
                // Removes the grey marker's particles before the gold one plays.
                TargetGrey.Clear(true);
                SetTargetScreenPos(mGoldTf, 2);
                TargetGold.Play(true);
                break;
            case SHOW_STATE.EndState:
                TargetGold.gameObject.SetActive(false);
                TargetGrey.gameObject.SetActive(false);
                // Falls back to Ready so Update idles until the next SetSelectTarget.
                ChangeShowState(SHOW_STATE.ReadyState);
                break;
        }
    }

    void SetTargetScreenPos(Transform selectTf, int id)
    {
        GameObject targetGo;
        Vector3 targetPosi = MainCamera.WorldToScreenPoint(selectTf.position);
        // id 1 moves the grey marker, and any other id moves the gold one.
        if (id == 1)
        {
            targetGo = TargetGrey.gameObject;
        }
        else
        {
            targetGo = TargetGold.gameObject;
        }
        targetPosi.z = 140;
        targetGo.transform.position = NGUICamera.ScreenToWorldPoint(targetPosi);
    }

    Vector3 GetTargetScreenPos(Transform targetTf)
    {
        Vector3 targetPosi = MainCamera.WorldToScreenPoint(targetTf.position);
        targetPosi.z = 140;
        return NGUICamera.ScreenToWorldPoint(targetPosi);
    }
}
