/*
 * Handles stage clicks through a two-state input mode: in OperateFight, a mouse press that is not
 * over UI raycasts into the scene, and a hit object named "Pos_" plus one character selects a
 * zero-based formation slot passed to BattleManager.CHANGE_SELECT_SET. Input stays off in the
 * default Null state until ChangeToOperateFight is called.
 */
using UnityEngine;

public class StageInputManager : MonoBehaviour {

	private static StageInputManager sInstance = null;
	public static StageInputManager instance
	{
		get
		{
			return sInstance;
		}
	}
	// Use this for initialization
	void Awake()
	{
		sInstance = this;
	}

    private enum INPUT_STATE
    {
        Null,
        OperateFight,
    }

    /// <summary>
    /// Defaults to Null, so clicks are ignored until ChangeToOperateFight runs.
    /// </summary>
    private INPUT_STATE mInputState;
    private int OF_SelectPos;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        switch (mInputState) { 
            case INPUT_STATE.Null:break;
            case INPUT_STATE.OperateFight:OperateFightUpdate();break; 
        }
	}

    private void ChangeInputState(INPUT_STATE targetState)
    {
        switch (targetState)
        {
            case INPUT_STATE.Null:break;
            case INPUT_STATE.OperateFight:OperateFightInit(); break;
        }

        mInputState = targetState;
    }

    private void OperateFightInit() { }

    /// <summary>
    /// The conditions short-circuit, so the raycast only happens on a press that is not over UI.
    /// </summary>
    private void OperateFightUpdate() {
        //判定是否点击到UI上
        //判定是否点击到特定物体
        if (GameInput.GetMouseButtonDown()
            && !GameInput.IsHitUI()
            && IsHitFormationByRaycast(out OF_SelectPos))
        {
            BattleManager.instance.CHANGE_SELECT_SET(OF_SelectPos); 
        }
    }


    private bool IsHitFormationByRaycast(out int posi)
    {
        return IsHitFormationByRaycast(out posi, GameInput.mousePosition);
    }
    private bool IsHitFormationByRaycast(out int posi, Vector3 mousePosi)
    {
        RaycastHit hit;
        if (GameInput.GetHitObjectByRaycast(out hit, mousePosi))
        {
            ///判定是否点击到 Player or Boss
            string selectName = hit.transform.name;
            // The name must be exactly five characters long, so "Pos_3" yields slot 2 while
            // "Pos_10" is ignored.
            if (selectName.Length == 5 && selectName.Substring(0, 4) == "Pos_")
            {
                posi = int.Parse(selectName.Substring(4)) - 1;
                return true;
            }
        }
        // On a miss the out value is set to 0 and the method returns false; callers must check the
        // return value, not the slot.
        posi = 0;
        return false;
    }

    /// <summary>
    /// Close Input
    /// </summary>
    public void CloseGameInput(){
        // Returns to Null, so Update stops reading clicks.
        ChangeInputState(INPUT_STATE.Null);
    }
    public void ChangeToOperateFight()
    {
        ChangeInputState(INPUT_STATE.OperateFight);
    }
}
