/*
 * Shows a floating XP or SP popup that follows a world-space target. Each frame the target is
 * projected through the main camera and re-mapped into the NGUI camera's space, while the child
 * Parent drifts upward. SetXPSPInfo picks the icon and signed text, then resets through the Start
 * state into Show. In Show the popup stays opaque for about half a second and then fades out. At
 * zero alpha the End state hands the popup back to UIStage and parks in Ready.
 */
using UnityEngine;

public class S_NM_XPSPScript : MonoBehaviour
{
    private enum SHOW_STATE
    {
        Ready,
        Start,
        Show,
        End,
    }

    public GameObject Parent;
    public UILabel Number;
    public UISprite Icon;

    [HideInInspector]
    public Transform TargetTf;

    private GameObject Self_Go;
    private Transform Self_Tf;

    /// <summary>
    /// Last projected screen position of the target; while it is unchanged, SetXpSpScreenPos skips
    /// moving the popup.
    /// </summary>
    private Vector3 screenPosi = Vector3.zero;

    private Camera NGUICamera;
    private Camera MainCamera;

    private Color mColor;

    private float mTimer;

    private SHOW_STATE mShowState;
    private Vector3 movePos = Vector3.zero;
    private bool isChangeColor;

    void Start()
    {

    }

    /// <summary>
    /// Caches the transforms and both cameras; this must run before the first Update, because
    /// SetXpSpScreenPos dereferences them.
    /// </summary>
    void Init(Transform targetTf, int type, int value)
    {
        Self_Go = gameObject;
        Self_Tf = transform;
        TargetTf = targetTf;
        NGUICamera = UICamera.currentCamera;
        MainCamera = Camera.main;

        // Type 1 selects the SP icon; every other value falls back to the XP icon.
        if (type == 1)
        {
            Icon.spriteName = "SpIcon";
        }
        else
        {
            Icon.spriteName = "XpIcon";
        }

        Icon.MakePixelPerfect();

        // Zero and positive values get an explicit plus sign, e.g. 25 shows as +25; negative
        // values already carry their minus sign.
        if (value >= 0)
            Number.text = "+" + value;
        else
            Number.text = value.ToString();

        ChangeShowState(SHOW_STATE.Start);

        SetXpSpScreenPos();

    }

    void Update()
    {
        SetXpSpScreenPos();

        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Start:
                break;
            case SHOW_STATE.Show:
                if (isChangeColor)
                {
                    // Fades one alpha unit per second, so the fade lasts about one second after
                    // the half-second hold.
                    mColor.a -= Time.deltaTime;

                    if (mColor.a < 0)
                    {
                        mColor.a = 0;
                        ChangeShowState(SHOW_STATE.End);
                    }

                    Icon.color = mColor;
                    Number.color = mColor;
                }else {
                    mTimer += Time.deltaTime;

                    if (mTimer > 0.5f)
                    {
                        isChangeColor = true;
                    }
                }

                // Rises 100 local units per second for the whole Show state, including the hold.
                movePos.y += Time.deltaTime * 100;

                Parent.transform.localPosition = movePos;

                break;
            case SHOW_STATE.End:
                break;
        }

    }

    private void SetXpSpScreenPos()
    {
        Vector3 tmpScreenPosi = MainCamera.WorldToScreenPoint(TargetTf.position);

        if (tmpScreenPosi == screenPosi)
        {
            return;
        }
        else
        {
            screenPosi = tmpScreenPosi;
            // Fixed depth for the NGUI conversion; screenPosi keeps the unmodified projection, so
            // the next comparison is like for like.
            tmpScreenPosi.z = 150.0f;
            Self_Tf.position = NGUICamera.ScreenToWorldPoint(tmpScreenPosi);
        }
    }

    private void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState = targetState;

        switch (targetState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Start:
                Parent.transform.localPosition = Vector3.zero;
                movePos = Vector3.zero;

                mTimer = 0;
                isChangeColor = false;
                mColor = new Color(1, 1, 1, 1);
                Number.color = mColor;
                Icon.color = mColor;

                // Start is a transient reset that moves straight on to Show in the same call.
                ChangeShowState(SHOW_STATE.Show);

                break;
            case SHOW_STATE.Show:
                break;
            case SHOW_STATE.End:

                // Returns this popup to UIStage, then drops to Ready, where Update only keeps
                // tracking position.
                UIStage.instance.NM_DisposeSpXpOver(this);

                ChangeShowState(SHOW_STATE.Ready);

                break;
        }
    }

    public void SetXPSPInfo(Transform targetTf, int type, int value)
    {
        Init(targetTf, type, value);
    }

}
