/*
 * Moves the main camera between fixed poses for the menu views. Most public ChangeTo methods set a
 * target state and start a step sequence that Update runs. Start_Step picks the state's pose, and
 * Go_Step eases towards it each frame, snapping when close. End_Step runs the one-shot callback
 * and the state's follow-ups before going idle. Character creation and ChangeToMainDirect place
 * the camera at once, without these follow-ups.
 */
using UnityEngine;
using System;

public class MainCameraManager : MonoBehaviour {

	private static MainCameraManager sInstance;

	GameObject Self_GO;
	Transform Self_TF;

	Camera MainCa;

	public enum CAMERA_STATE{
		Null_State = 0,
		Main_State = 1,
		Single_State = 2,
		LineUp_State = 3,
		CreateChar_State = 4,
		CardDrawed_State = 5,
	}
	private CAMERA_STATE mCameraState = CAMERA_STATE.Null_State;

	private enum CAMERA_STEP{
		Empty_Step = 0,
		Start_Step = 1,
		Go_Step = 2,
		End_Step = 3,
	}
	private CAMERA_STEP mCameraStep = CAMERA_STEP.Empty_Step;

	Vector3 Main_CamreaPos = new Vector3(-31.33f, 2.76f, -5f);
	Vector3 Main_CameraEular = new Vector3(2f, 270f, 0f);

	Vector3 Single_CamreaPos = new Vector3(24.25f, 6.38f, -42.97f);
	Vector3 Single_CameraEular = new Vector3(1.04f, 196f, 0f);

	Vector3 LineUp_CamreaPos = new Vector3(23.36f, 9.67f, 35.65f);
	Vector3 LineUp_CameraEular = new Vector3(43.2f, 0f, 0f);

	Vector3 CreateChar_CameraPos = new Vector3(-44.8f, 2.9f, -6f);
	Vector3 CreateChar_CameraEular = new Vector3(4f, 270f, 0f);

	Vector3 CardDrawed_CameraPos = new Vector3(23.5f, 5f, 26f);
	Vector3 CardDrawed_CameraEular = new Vector3(15f, 0f, 0f);

	Vector3 CameraTargetPosi;
	Quaternion CameraTargetQuater;

	public static MainCameraManager instance { get{ return sInstance;} }

	void Awake()
	{
		sInstance = this;

		Self_GO = gameObject;
		Self_TF = transform;

		MainCa = camera;
	}

	// Use this for initialization
	void Start () 
	{
		// 摆正分辨率
		float ratio = GameSysInfo.ScreenWidth * 1.0f / GameSysInfo.ScreenHeight - 1.3333334f;
		// Turns the single view's yaw for screens wider than 4:3. At 16:9 the ratio difference is
		// about 0.444, which adds about 4.72 degrees to 196. Narrower screens turn it the other
		// way, and the adjustment happens once, at Start.
		Single_CameraEular.y += ratio * 10.63f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		CameraStepUpdate();
	}

	void ChangeCameraStep(CAMERA_STEP targetStep)
	{
		switch(targetStep)
		{
		case CAMERA_STEP.Empty_Step:
			break;
		case CAMERA_STEP.Start_Step:
			break;
		case CAMERA_STEP.Go_Step:
			
			// CreateChar_State has no pose here; it is only reached through ChangeToCreateChar,
			// which starts no steps.
			switch(mCameraState)
			{
			case CAMERA_STATE.Single_State:
				CameraTargetPosi = Single_CamreaPos;
				CameraTargetQuater = Quaternion.Euler(Single_CameraEular);
				break;
			case CAMERA_STATE.Main_State:
				CameraTargetPosi = Main_CamreaPos;
				CameraTargetQuater = Quaternion.Euler(Main_CameraEular);
				break;
			case CAMERA_STATE.LineUp_State:
				CameraTargetPosi = LineUp_CamreaPos;
				CameraTargetQuater = Quaternion.Euler(LineUp_CameraEular);
				break;
			case CAMERA_STATE.CardDrawed_State:
				CameraTargetPosi = CardDrawed_CameraPos;
				CameraTargetQuater = Quaternion.Euler(CardDrawed_CameraEular);
				break;
			}
			
			break;
		case CAMERA_STEP.End_Step:
			break;
		}
		
		mCameraStep = targetStep;
	}

	void CameraStepUpdate()
	{
		switch(mCameraStep)
		{
		case CAMERA_STEP.Empty_Step:
			break;
		case CAMERA_STEP.Start_Step:
			// 开门立地
			ChangeCameraStep(CAMERA_STEP.Go_Step);
			break;
		case CAMERA_STEP.Go_Step:
			// Snaps once the position is within 0.05 units, setting the final rotation too even if
			// the rotation lerp has not caught up.
			if(Vector3.Distance (Self_TF.position, CameraTargetPosi) < 0.05f)
			{
				// 跳到立定位置
				Self_TF.position = CameraTargetPosi;
				Self_TF.rotation = CameraTargetQuater;
				
				ChangeCameraStep(CAMERA_STEP.End_Step);
				return;
			}
			
			// Lerp with factor deltaTime*4 closes a fixed share of the remaining gap each frame,
			// about 6.7% at 60 fps, so the motion slows as it nears the target.
			Self_TF.position = Vector3.Lerp(Self_TF.position, CameraTargetPosi, Time.deltaTime * 4.0f);
			Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, CameraTargetQuater, Time.deltaTime * 4.0f);
			
			break;
		case CAMERA_STEP.End_Step:
			
			// The callback runs once and is cleared, so SetAnimationEnd must be called again for
			// the next move.
			if(actionAfterCameraAnimationEnd != null)
			{
				actionAfterCameraAnimationEnd();
				actionAfterCameraAnimationEnd = null;
			}
			
			if(mCameraState == CAMERA_STATE.Main_State)
			{
				UIMain.instance.UpdateMainSceneBattlePower();
			}
			
			if(mCameraState == CAMERA_STATE.LineUp_State)
			{
				// Arriving at the line-up pose ends the current guide item, if a guide UI is
				// showing.
				GuideManager.instance.FinishGuide();
			}
			
			ChangeCameraStep(CAMERA_STEP.Empty_Step);
			break;
		}
	}

	void ChangeCameraState(CAMERA_STATE targetState)
	{
		switch(targetState)
		{
		case CAMERA_STATE.Main_State:
			break;
		case CAMERA_STATE.LineUp_State:
			break;
		case CAMERA_STATE.Single_State:
			break;
		case CAMERA_STATE.CreateChar_State:
			CreateCharInit();
			break;
		case CAMERA_STATE.CardDrawed_State:
			break;
		}
		
		mCameraState = targetState;
	}
	
	void CreateCharInit()
	{
		Self_TF.position = CreateChar_CameraPos;
		Self_TF.eulerAngles = CreateChar_CameraEular;
	}

	Action actionAfterCameraAnimationEnd;
	public void SetAnimationEnd(Action inputAction)
	{
		// Holds one callback; a later call replaces an earlier one that has not yet run.
		actionAfterCameraAnimationEnd = inputAction;
	}

	public void ChangeToMainDirect()
	{
		ChangeCameraState( CAMERA_STATE.Main_State );
		
		Self_TF.position = Main_CamreaPos;
		Self_TF.eulerAngles = Main_CameraEular;
	}

	public bool ChangeToMain()
	{
		if(mCameraState != CAMERA_STATE.Main_State)
		{
			ChangeCameraState( CAMERA_STATE.Main_State );
			ChangeCameraStep( CAMERA_STEP.Start_Step );
			// True only when an animated move was started; if the camera is already in the main
			// state this returns false.
			return true;
		}
		
		return false;
	}
	
	public void ChangeToSingle()
	{
		if(mCameraState != CAMERA_STATE.Single_State)
		{
			ChangeCameraState( CAMERA_STATE.Single_State );
			ChangeCameraStep( CAMERA_STEP.Start_Step );
		}
	}
	
	public void ChangeToLineUp()
	{
		if(mCameraState != CAMERA_STATE.LineUp_State)
		{
			ChangeCameraState( CAMERA_STATE.LineUp_State );
			ChangeCameraStep( CAMERA_STEP.Start_Step );
		}
	}
	
	public void ChangeToCreateChar()
	{
		if(mCameraState != CAMERA_STATE.CreateChar_State)
		{
			ChangeCameraState( CAMERA_STATE.CreateChar_State );
		}
	}

	public void ChangeToCardDrawed()
	{
		if(mCameraState != CAMERA_STATE.CardDrawed_State)
		{
			ChangeCameraState( CAMERA_STATE.CardDrawed_State );
			ChangeCameraStep( CAMERA_STEP.Start_Step );
		}
		else
		{
			// When the camera is already in this state, no move runs and End_Step is never
			// reached, so the UI is notified directly.
			UIMain.instance.OnMainCameraChangeToCardDrawedFinished();
		}
	}
}
