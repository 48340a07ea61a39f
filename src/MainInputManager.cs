/*
 * Turns mouse input into calls on UIMain, with the behaviour set by a top-level mode: idle
 * long-press, lineup slot drag-and-drop, view dragging, model rotation and card swiping. Update
 * sends each frame to the current mode's update method, and each mode runs its own small sub-state
 * machine of press, hold and release. Callers switch modes through the public ChangeTo methods and
 * CloseGameInput, which go through ChangeInputState so the new mode's sub-state is reset first.
 * GameInput supplies presses, releases, raycasts and mouse movement.
 */
using System;
using LitJson;
using UnityEngine;

public class MainInputManager : MonoBehaviour
{
    static MainInputManager sInstance;
    static public MainInputManager instance { get { return sInstance; } }
    /// <summary>
    /// Registers this component as the shared instance, so whichever object runs Awake last is the
    /// one returned. selectHeroId starts at -1 so that no hero reads as selected before any lineup
    /// press.
    /// </summary>
    void Awake() { sInstance = this; SetHeroId(-1); }
    void Start() { }
    /// <summary>
    /// Runs only the current mode's update. mInputState starts as Null, the enum's first value, so
    /// idle handling is active until a ChangeTo method is called.
    /// </summary>
    void Update()
    {
        switch (mInputState)
        {
            case INPUT_STATE.Null:
                NullStateUpdate();
                break;
            case INPUT_STATE.LineUp:
                LineUpStateUpdate();
                break;
            case INPUT_STATE.View:
                ViewStateUpdate();
                break;
            case INPUT_STATE.CreateChar:
                CreateCharStateUpdate();
                break;
            case INPUT_STATE.CardDrawed:
                CardDrawedStateUpdate();
                break;
        }
    }

    enum INPUT_STATE // 输入状态机，管理目前输入的状态
    {
        Null,
        LineUp,
        View,
        CreateChar,
        CardDrawed,
    }
    INPUT_STATE mInputState;

    enum LINEUP_STATE // 上阵界面的输入逻辑
    {
        Normal,
        Wait,
        Move,
    }
    LINEUP_STATE mLineUpState;

    enum VIEW_STATE // 移动视角的输入逻辑
    {
        Normal,
        Down,
    }
    VIEW_STATE mViewState;

    enum CREATECHAR_STATE // 选择武将的界面的输入逻辑
    {
        Normal,
        Down,
    }
    CREATECHAR_STATE mCreateCharState;

    enum CARDDRAWED_STATE // 卡片
    {
        Normal,
        Down,
    }
    CARDDRAWED_STATE mCardDrawedState;

    //==========================

    int selectHeroId;

    /// <summary>
    /// Set by a press outside the UI in idle mode, and cleared on release or once the long-press
    /// popup fires. accumulatedHitTime counts the seconds held against the 1.5 s threshold.
    /// </summary>
    bool NullStateIsHit;
    float accumulatedHitTime;
    const float accumulatedHitTimeThreshold = 1.5f;
    //********************************************
    // 开启关闭输入
    //********************************************
    void ChangeInputState(INPUT_STATE targetState)
    {
        // Each mode except Null resets its own sub-state to Normal before it becomes current, so a
        // gesture cut off by a mode change does not carry over into the next entry.
        switch (targetState)
        {
            case INPUT_STATE.Null:
                break;
            case INPUT_STATE.LineUp:
                LineUpStateInit();
                break;
            case INPUT_STATE.View:
                ViewStateInit();
                break;
            case INPUT_STATE.CreateChar:
                CreateCharStateInit();
                break;
            case INPUT_STATE.CardDrawed:
                CardDrawedStateInit();
                break;
        }
        mInputState = targetState;
    }
    //********************************************
    // 空闲状态逻辑
    //********************************************


    void NullStateUpdate()
    {
        // A press outside the UI runs the click check at once and starts timing a long press.
        if (GameInput.GetMouseButtonDown() && !GameInput.IsHitUI())
        {
            NullStateIsHit = true;
            UIMain.instance.CheckMainSceneCharacterClickEvent();
        }

        if (NullStateIsHit)
        {
            accumulatedHitTime += Time.deltaTime;
            // Holding for more than 1.5 seconds shows the info popup once, because the flag is
            // then cleared. The timer itself is reset only on release.
            if (accumulatedHitTime > accumulatedHitTimeThreshold)
            {
                NullStateIsHit = false;
                UIMain.instance.MainSceneCharacterClickPopUpInfo();
            }
        }

        if (GameInput.GetMouseButtonUp())
        {
            NullStateIsHit = false;
            accumulatedHitTime = 0;
        }
    }
    //********************************************
    // 上阵界面输入逻辑
    //********************************************
    void LineUpStateInit()
    {
        mLineUpState = LINEUP_STATE.Normal;
    }

    void LineUpStateUpdate()
    {
        switch (mLineUpState)
        {
            case LINEUP_STATE.Normal:

                // 如果点击阵位上的武将
                if (GameInput.GetMouseButtonDown() && !GameInput.IsHitUI() && IsHitHeroModelByRaycast(out LU_StartSet))
                {
                    // Whether the slot is empty is asked once, at press time, and it later decides
                    // whether a drag may start.
                    LU_IsNull = UIMain.instance.Input_LineupIsNullResponse(LU_StartSet);
                    selectHeroId = LU_StartSet;
                    ChangeLineUpState(LINEUP_STATE.Wait);
                    LU_OrginalPos = GameInput.mousePosition;
                }
                break;

            case LINEUP_STATE.Wait:

                // 当玩家放开了，就认定是拿起再放下
                if (GameInput.GetMouseButtonUp())
                {
                    UIMain.instance.Input_LineupChangeHeroResponse(LU_StartSet);
                    ChangeLineUpState(LINEUP_STATE.Normal);
                }

                // 如果玩家拖动足够远的距离，则为真正的拖动
                else
                {
                    float dis = Vector3.Distance(LU_OrginalPos, GameInput.mousePosition);
                    // The distance is scaled to a 768-pixel-tall reference so that the threshold
                    // of 20 behaves the same at any resolution. For example, on a screen 1536
                    // pixels high, 41 pixels of movement gives 41*768/1536 = 20.5, which starts a
                    // drag.
                    if (dis * 768f / GameSysInfo.ScreenHeight > 20.0f)
                    {
                        // 如果为空阵位，则不能拖动
                        if (LU_IsNull)
                        {
                            ChangeLineUpState(LINEUP_STATE.Normal);
                        }
                        else
                        {
                            ChangeLineUpState(LINEUP_STATE.Move);
                        }
                    }
                }
                break;

            case LINEUP_STATE.Move:
                // 当玩家放开了，则判定拖动结束
                if (GameInput.GetMouseButtonUp())
                {
                    // 如果判定结束在一个阵位上
                    if (IsHitHeroModelByRaycast(out LU_EndSet, LU_LastMousePos))
                    {
                        // Dropping on a different slot swaps the two slots. Dropping back on the
                        // start slot, or anywhere off a slot, is a give-up.
                        if (LU_StartSet != LU_EndSet)
                        {
                            UIMain.instance.Input_LineupExchangeResponse(LU_StartSet, LU_EndSet);
                        }
                        else
                        {
                            UIMain.instance.Input_LineupGiveUpResponse();
                        }
                    }
                    // 如果判定结束不在一个阵位上
                    else
                    {
                        UIMain.instance.Input_LineupGiveUpResponse();
                    }

                    ChangeLineUpState(LINEUP_STATE.Normal);
                }
                // 否则，拖动武将
                else
                {
                    // On each held frame the cursor is projected onto the ground and the dragged
                    // hero is moved to that point.
                    LU_LastMousePos = GameInput.mousePosition;
                    GameInput.GetGroundPos(out LU_RayHit, LU_LastMousePos);
                    UIMain.instance.Input_LineupMoveResponse(LU_RayHit.point);
                }
                break;
        }
    }

    /// <summary>
    /// Gesture data shared by the lineup sub-states: the start and end slot indices, whether the
    /// start slot was empty, the press position, and the latest drag position and ground hit.
    /// </summary>
    int LU_StartSet;
    int LU_EndSet;
    bool LU_IsNull;
    Vector3 LU_OrginalPos;
    Vector3 LU_LastMousePos;
    RaycastHit LU_RayHit;
    float LU_Timer;
    void ChangeLineUpState(LINEUP_STATE targetState)
    {
        mLineUpState = targetState;
        switch (mLineUpState)
        {
            case LINEUP_STATE.Normal:
                break;
            case LINEUP_STATE.Wait:
                LU_Timer = 0.0f;
                break;
            case LINEUP_STATE.Move:
                // Entering Move seeds the drop position with the current cursor and tells the UI
                // which slot's hero is being lifted.
                LU_LastMousePos = GameInput.mousePosition;
                UIMain.instance.Input_LineupStartResponse(LU_StartSet);
                break;
        }
    }

    bool IsHitHeroModelByRaycast(out int pos)
    {
        return IsHitHeroModelByRaycast(out pos, GameInput.mousePosition);
    }
    bool IsHitHeroModelByRaycast(out int pos, Vector3 mousePos)
    {
        RaycastHit rayHit;
        if (GameInput.GetHitGoByRaycast(out rayHit, mousePos))
        {
            string goName = rayHit.transform.name;
            // Only objects whose name is exactly five characters and starts with LUP_ count as
            // slots, so the index is a single character; LUP_3 gives 3. A fifth character that is
            // not a digit makes Int32.Parse throw.
            if (goName.Length == 5 && goName.Substring(0, 4) == "LUP_")
            {
                pos = Int32.Parse(goName.Substring(4));
                return true;
            }
        }
        // A miss also reports 0, which looks like a valid index, so callers must check the return
        // value.
        pos = 0;
        return false;
    }

    //********************************************
    // 视角移动输入逻辑
    //********************************************
    void ViewStateInit()
    {
        mViewState = VIEW_STATE.Normal;
    }

    void ViewStateUpdate()
    {
        switch (mViewState)
        {
            case VIEW_STATE.Normal:
                // A press outside the UI starts a view drag. Every held frame sends the mouse axis
                // times 5 to the UI until release.
                if (GameInput.GetMouseButtonDown() && !GameInput.IsHitUI())
                {
                    ChangeViewState(VIEW_STATE.Down);
                }
                break;
            case VIEW_STATE.Down:
                if (GameInput.GetMouseButtonUp())
                {
                    ChangeViewState(VIEW_STATE.Normal);
                }
                else
                {
                    UIMain.instance.Input_ViewStateResponse(GameInput.GetMouseAxis() * 5.0f);
                }
                break;
        }
    }
    void ChangeViewState(VIEW_STATE targetState)
    {
        switch (targetState)
        {
            case VIEW_STATE.Normal:
                break;
            case VIEW_STATE.Down:
                break;
        }
        mViewState = targetState;
    }

    //********************************************
    // 召唤武将界面输入逻辑
    //********************************************
    void CreateCharStateInit()
    {
        mCreateCharState = CREATECHAR_STATE.Normal;
    }

    void CreateCharStateUpdate()
    {
        switch (mCreateCharState)
        {
            case CREATECHAR_STATE.Normal:
                // Follows the same press, drag and release pattern as view mode, but here the
                // scaled axis rotates the master model.
                if (GameInput.GetMouseButtonDown() && !GameInput.IsHitUI())
                {
                    ChangeCreateCharState(CREATECHAR_STATE.Down);
                }
                break;
            case CREATECHAR_STATE.Down:
                if (GameInput.GetMouseButtonUp())
                {
                    ChangeCreateCharState(CREATECHAR_STATE.Normal);
                }
                else
                {
                    UIMain.instance.CC_RotaMasterModel(GameInput.GetMouseAxis() * 5.0f);
                }
                break;
        }
    }
    void ChangeCreateCharState(CREATECHAR_STATE targetState)
    {
        switch (targetState)
        {
            case CREATECHAR_STATE.Normal:
                break;
            case CREATECHAR_STATE.Down:
                break;
        }
        mCreateCharState = targetState;
    }

    //********************************************
    // 卡片逻辑
    //********************************************
    void CardDrawedStateInit()
    {
        mCardDrawedState = CARDDRAWED_STATE.Normal;
    }

    void CardDrawedStateUpdate()
    {
        switch (mCardDrawedState)
        {
            case CARDDRAWED_STATE.Normal:
                if (GameInput.GetMouseButtonDown() && !GameInput.IsHitUI())
                {
                    // The x of the press position is kept as the swipe start, and CD_LastMousePosi
                    // is refreshed on every held frame.
                    mouseAxisCache = GameInput.mousePosition.x;
                    CD_LastMousePosi = GameInput.mousePosition;
                    ChangeCardDrawedState(CARDDRAWED_STATE.Down);
                }
                break;
            case CARDDRAWED_STATE.Down:
                if (GameInput.GetMouseButtonUp())
                {
                    ChangeCardDrawedState(CARDDRAWED_STATE.Normal);

                    // On release the start x is compared with the last held x. Pressing at 400 and
                    // ending at 300 rotates left; any other case, including no movement, rotates
                    // right.
                    if (mouseAxisCache > CD_LastMousePosi.x)
                    {
                        UIMain.instance.OnCardDrawedRotateLeft();
                    }
                    else
                    {
                        UIMain.instance.OnCardDrawedRotateRight();
                    }


                }
                else
                {
                    CD_LastMousePosi = GameInput.mousePosition;
                    // While the button is held, the card follows the raw mouse axis, which is not
                    // scaled by 5 as in the other drag modes.
                    UIMain.instance.OnCardDrawedRotate(GameInput.GetMouseAxis());
                }
                break;
        }
    }

    void ChangeCardDrawedState(CARDDRAWED_STATE targetState)
    {
        mCardDrawedState = targetState;
    }

    Vector3 CD_LastMousePosi;
    float mouseAxisCache;

    /// <summary>
    /// Returns to idle mode. Idle has no init, so its long-press flag and timer keep their values.
    /// </summary>
    public void CloseGameInput()
    {
        ChangeInputState(INPUT_STATE.Null);
    }

    public void ChangeToLineUp()
    {
        ChangeInputState(INPUT_STATE.LineUp);
    }

    public void ChangeToView()
    {
        ChangeInputState(INPUT_STATE.View);
    }
    public void ChangeToCreateChar()
    {
        ChangeInputState(INPUT_STATE.CreateChar);
    }
    public void ChangeToCardDrawed()
    {
        ChangeInputState(INPUT_STATE.CardDrawed);
    }

    /// <summary>
    /// Returns the slot index from the last lineup press, or -1 until a press happens or SetHeroId
    /// changes it.
    /// </summary>
    public int GetHeroId() { return selectHeroId; }
    public void SetHeroId(int id) { selectHeroId = id; }
}
