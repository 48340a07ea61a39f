/*
 * Maps main-screen button, tween and input callbacks onto handlers of the UIMain partial class,
 * and most of them simply pass the call to a matching ...Func method. A few handlers do the work
 * themselves: they check that UIFuncState is MainState, or that the player has enough currency,
 * and then open the wait-for-server panel before sending a request through NetSender. The
 * constructor sets the starting field values, including the -1 sentinel that the main-scene click
 * pop-up code compares against. A group of guide helpers scans the hero icon lists or the
 * equipment icon parent and returns an icon's local position, with its ID through an out
 * parameter; when nothing matches they return Vector3.zero with -1 or 0. A main-scene click takes
 * two steps: CheckMainSceneCharacterClickEvent records the hit index, and
 * MainSceneCharacterClickPopUpInfo reads it later.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;



public partial class UIMain : MonoBehaviour
{
	/// <summary>
	/// Gives a new component its starting field values; the collections here start empty, and any
	/// later code that adds to them relies on their being non-null.
	/// </summary>
	public UIMain()
	{
		// -1 means no main-scene character has been clicked; MainSceneCharacterClickPopUpInfo acts
		// only when this is above -1, so it stays inert until a raycast hit sets an index.
		_mainSceneCharacterClickNo = -1;
		MI_CurEnergy = 3;

		// Each SO_Operate list holds the button names of one operate group in a fixed order; the
		// position of a name is its list index, so inserting a name shifts the index of every name
		// after it.
		SO_Operate_Hero 	= new List<string>() { "SB_HeroView", "SB_HeroAwake", "SB_HeroTrain", "SB_HeroFormation", "SB_HeroFreedom", "SB_HeroIllustrator" };
		SO_Operate_Equip 	= new List<string>() { "SB_EquipView", "SB_EquipTrain", "SB_EquipChange", "SB_EquipIllustrator" };
		SO_Operate_Daily 	= new List<string>() { "SB_Daily1", "SB_Daily2", "SB_Daily3", "SB_Daily4", "SB_Daily5", "SB_Vitality" };
		SO_Operate_Other 	= new List<string>() { "SB_SettingBag", "SB_SettingSetting", "SB_Achievement" };
		SO_Operate_Social	= new List<string>() { "SB_SocialFriend", "SB_SocialComrade", "SB_SocialMarket", "SB_SocialMail", "SB_SocialInvitation" };

		// Allocated up front so LD_Attribute is never null when the leader detail code reads it.
		LD_Attribute = new PROPERTY_VALUE();

		CS_MinChapterID = 1;

		// Four slots that start as null; each element must be assigned a GameObject before it is
		// dereferenced.
		ND_PanelItemParent = new GameObject[ 4 ];

		// Return-button actions and model camera settings are kept as stacks, so the entry pushed
		// last is the first one popped, which matches backing out of nested panels.
		returnBtnActionStack = new Stack<System.Action>();
		modelCameraInfoStackAtPosition1 = new Stack<ModelCameraInfo>();
		modelCameraInfoStackAtPosition2 = new Stack<ModelCameraInfo>();
			
		lastCouponMS = -1;
	}

#region property accessers

	/// <summary>
	/// Returns the static sInstance field as it is, without finding or creating a component, so it
	/// is null until something assigns sInstance.
	/// </summary>
	public static UIMain instance
	{
		get
		{
			return sInstance;
		}
	}
#endregion

#region delegate mapper

	public void MasterInfo_HeroIconBtnResponse()
	{
		// Goes through the static instance rather than this; the two are the same object only when
		// this component is the one stored in sInstance.
		UIMain.instance.EnterFuncUIPanel( UIMain.UI_FUNC_STATE.LeaderDetailState );
	}

	public void FO_StoreBtnResponse()
	{
		FO_StoreBtnFunc();
	}

	public void FO_SocialBtnResponse()
	{
		FO_SocialBtnFunc();
	}

	public void FO_OtherBtnResponse()
	{
		FO_OtherBtnFunc();
	}

	public void FO_SeasonBtnResponse()
	{
		FO_SeasonBtnFunc();
	}

	public void FO_MasterBtnResponse()
	{
		FO_MasterBtnFunc();
	}

	public void FO_EquipBtnResponse()
	{
		FO_EquipBtnFunc();
	}

	public void FO_HeroBtnResponse( )
	{
		FO_HeroBtnFunc();
	}

	public void FO_DailyBtnResponse()
	{
		FO_DailyBtnFunc();
	}

	public void ES_ExploreBtnResponse()
	{
		// ES_ExploreBtnFunc takes two flags: the guide variant passes true as the first, the
		// vitality-panel variant passes true as the second, and the plain button passes false for
		// both.
		ES_ExploreBtnFunc( false, false );
	}

	public void ES_ExploreBtnResponseInVitalityPanel()
	{
		ES_ExploreBtnFunc( false, true );
	}

	public void ES_ExploreBtnResponseInGuide()
	{
		ES_ExploreBtnFunc( true, false );
	}

	public void AW_ActivityBtnResponse()
	{
		AW_ActivityBtnFunc();
	}

	public void MP_EtcTweenPosResponse()
	{
		MP_EtcTweenPosFunc();
	}

	public void MP_BroadcastTweenPosResponse()
	{
		MP_BroadcastTweenPosFunc();
	}

	public void MP_ContSignBtnResponse()
	{
		MP_ContSignBtnFunc();
	}

	public void MP_NoticeBtnResponse()
	{
		MP_NoticeBtnFunc();
	}

	public void MP_CouponBtnResponse()
	{
		MP_CouponBtnFunc();
	}

	public void MP_LTA_ExchangeBtnResponse()
	{
		// Does nothing unless the main screen is the active state; otherwise it shows the wait
		// panel before the exchange info request goes out, so the player waits for the server's
		// reply.
		if ( UIFuncState == UIMain.UI_FUNC_STATE.MainState )
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_ACTIVITY_EXCHANGE_INFO();
		}
	}

	public void MP_LTA_RechargeBtnResponse()
	{
		// Same guard and order as the exchange button, sending the recharge activity info request
		// instead.
		if ( UIFuncState == UIMain.UI_FUNC_STATE.MainState )
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_ACTIVITY_RECHARGE_INFO();
		}
	}

	public void MP_LTA_SecKillBtnResponse()
	{
		// Same guard and order, sending the seckill info request.
		if ( UIFuncState == UIMain.UI_FUNC_STATE.MainState )
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_ACTIVITY_SECKILL_INFO();
		}
	}

	public void MP_FBShareBtnResponse()
	{
		// Same guard and order, sending the invitation info request.
		if ( UIFuncState == UIMain.UI_FUNC_STATE.MainState )
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_INVITATION_GET_INFO();
		}
	}

	public void MP_FirstRechargeBtnResponse()
	{
		MP_FirstRechargeBtnFunc();
	}

	public void MP_ArrowBtnResponse()
	{
		MP_ArrowBtnFunc();
	}

	public void RechargeBtnResponse()
	{
		// When the store panel is open it is closed first and the state is set back to MainState,
		// with RechargeState only recorded in UITargetFuncState; the switch into recharge is left
		// to the code that reads the target state, instead of entering it directly over the store.
		if ( Store_PanelOpened )
		{
			ExitStorePanel();
			UIFuncState = UI_FUNC_STATE.MainState;
			UITargetFuncState = UI_FUNC_STATE.RechargeState;
		}
		else
		{
			EnterFuncUIPanel( UI_FUNC_STATE.RechargeState );
		}
	}

	public void ChargePanelClaimRewardBtnResponse()
	{
		EnterWaitServerPanel();
		// Sends the requireRechargeNum of the first-charge panel's current static info, so that
		// panel must already hold the tier being claimed when this runs.
		NetSender.instance.SEND_RECHARGE_GET_REWARD( theFirstChargePanel.OperatingStaticInfo.requireRechargeNum );
	}

	public void CheckMainSceneCharacterClickEvent()
	{
		// Casts one ray from the main camera through the current input position against every
		// collider, up to 1000 units. If several colliders are hit, each gets a response, and
		// _mainSceneCharacterClickNo ends at the highest hit index; for example, hits on 0 and 2
		// leave it at 2.
		for ( int i = 0; i < mainPosiBoxColliderList.Count; i++ )
		{
			RaycastHit hitInfo = new RaycastHit();
			if ( mainPosiBoxColliderList[i].Raycast( Camera.main.ScreenPointToRay( GameInput.mousePosition ),out hitInfo,1000.0f ) )
			{
				_mainSceneCharacterClickNo = i;
				MainSceneCharacterClickResponse( i );
			}
		}	
	}

	void MainSceneCharacterClickResponse(int index)
	{
		// Checks the bounds because the collider list and model list are indexed alike but may
		// differ in length; a missing or null model is skipped.
		if( index < MD_ModelList.Count && MD_ModelList[index] != null )
		{
			// Starts the display action only if the model is not already in the display state, so
			// repeated clicks do not restart it.
			if( !MD_ModelList[index].Machine.CheckHeroState( SM_TYPE.SM_Display ) )
			{
				MD_ModelList[index].Machine.InstructDisplay();
			}
		}
	}

	public void MainSceneCharacterClickPopUpInfo()
	{
		// Runs only after a click has set an index and while the main screen is active.
		if( _mainSceneCharacterClickNo > - 1 && UIFuncState == UIMain.UI_FUNC_STATE.MainState )
		{
				
			// Uses the collider index as an index into MD_InstanceIDList, so the collider list and
			// the instance ID list must keep the same order.
			instance.HD_ID = MD_InstanceIDList[_mainSceneCharacterClickNo];
				
			instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
			instance.popUpHeroDetailPanel.SetHeroViewInfo( MD_InstanceIDList[_mainSceneCharacterClickNo] );

		}
	}

	public void SO_OperateBtnResponse( int operateID )
	{
		SO_OperateBtnFunc( operateID );
	}

	public void SO_ColliderBtnResponse()
	{
		SO_ColliderBtnFunc();
	}

	public void SO_TweenScaleResponse()
	{
		SO_TweenPosFunc();
	}

	public void HS_RightTweenPosResponse()
	{
		HS_RightTweenPosFunc();
	}

	public void HS_BackBtnResponse()
	{
		HS_BackBtnFunc();
	}

	public void HS_HeroIconResponse( int instanceID )
	{
		// The icon handlers of the hero panels receive an instance ID, while the illustrator and
		// equipment icon handlers below receive an item ID.
		HS_HeroIconFunc( instanceID );
	}

	public void HS_SetSortBtnResponse( int index )
	{
		HS_SetSortBtnFunc( index );
	}

	public void HS_UpDownBtnResponse()
	{
		HS_UpDownBtnFunc();
	}

	public void HS_QuickAwakeResponse()
	{
		HS_QuickAwakeFunc();
	}

	public void HD_BackBtnResponse()
	{
		HD_BackBtnFunc();
	}

	public void HD_PreviewBtnResponse()
	{
		HD_PreviewBtnFunc();
	}

	public void HD_TweenPosResponse()
	{
		HD_TweenPosFunc();
	}

	public void HD_AttributeBtnResponse( int attribute )
	{
		HD_AttributeBtnFunc( attribute );
	}

	public void HD_SkillBtnResponse( int index )
	{
		HD_SkillBtnFunc( index );
	}

	public void HA_TweenPosResponse()
	{
		HA_TweenPosFunc();
	}

	public void HA_BackBtnResponse()
	{
		HA_BackBtnFunc();
	}

	public void HA_AwakeBtnResponse()
	{
		HA_AwakeBtnFunc();
	}

	public void HA_QuickSelectBtnResponse()
	{
		HA_QuickSelectResponse();
	}

	public void HA_SelectOblationBtnResponse()
	{
		HA_SelectOblationBtnFunc();
	}

	public void HT_BackBtnResponse()
	{
		HT_BackBtnFunc();
	}

	public void HT_ForceTrainBtnResponse()
	{
		HT_ForceTrainBtnFunc();
	}

	public void HT_NormalTrainBtnResponse()
	{
		HT_NormalTrainBtnFunc();
	}

	public void HT_10ForceTrainBtnResponse()
	{
		HT_10ForceTrainBtnFunc();
	}

	public void HT_UpdateContinuousForceTrainBtnPressedTimeResponse( float pressedTime )
	{
		HT_UpdateContinuousForceTrainBtnPressedTime( pressedTime );
	}
	
	public void HT_ContinuousForceTrainBtnReleasedResponse( float pressedTime )
	{
		HT_ContinuousForceTrainBtnReleased( pressedTime );
	}


	public void HT_10NormalTrainBtnResponse()
	{
		HT_10NormalTrainBtnFunc();
	}

	public void HT_UpdateContinuousTrainBtnPressedTimeResponse( float pressedTime )
	{
		HT_UpdateContinuousTrainBtnPressedTime( pressedTime );
	}
	
	public void HT_ContinuousTrainBtnReleasedResponse( float pressedTime )
	{
		HT_ContinuousTrainBtnReleased( pressedTime );
	}

	public void HT_TweenPosResponse()
	{
		HT_TweenPosFunc();
	}

	public void HI_UpDownBtnResponse()
	{
		HI_UpDownBtnFunc();
	}

	public void HI_SetFilterBtnReponse( int index )
	{
		HI_SetFilterBtnFunc( index );
	}

	public void HI_HeroIconResponse( int itemID )
	{
		HI_HeroIconFunc( itemID );
	}
	public void HI_BackBtnResponse()
	{
		HI_BackBtnFunc();
	}

	public void HI_TweenPosResponse()
	{
		HI_TweenPosFunc();
	}
	
	public void HF_BackBtnResponse()
	{
		HF_BackBtnFunc();
	}

	public void HF_ConfirmBtnResponse( bool isPerfectRelease )
	{
		HF_ConfirmBtnFunc( isPerfectRelease );
	}

	public void HF_TweenPosResponse()
	{
		HF_TweenPosFunc();
	}

	public void HF_SetSortBtnResponse( int index )
	{
		HF_SetSortBtnFunc( index );
	}

	public void HF_HeroIconResponse( int instanceID )
	{
		HF_HeroIconFunc( instanceID );
	}

	public void HF_SwitchFreeModeBtnResponse()
	{
		HF_SwitchFreeModeBtnFunc();
	}
	
	public void HF_UpDownBtnResposne()
	{
		HF_UpDownBtnFunc();
	}

	public void HL_BackBtnResponse()
	{
		HL_BackBtnFunc();
	}

	public void HL_ResetBtnResponse()
	{
		HL_ResetBtnFunc();
	}
	
	public void HL_SetLineUpBtnResponse( int index )
	{
		HL_SetLineUpBtnFunc( index );
	}

	public void HL_TweenPosResponse()
	{
		HL_TweenPosFunc();
	}

	public void HO_BackBtnResponse()
	{
		HO_BackBtnFunc();
	}

	public void HO_TweenPosResponse()
	{
		HO_TweenPosFunc();
	}

	public void HO_ConfirmBtnResponse()
	{
		HO_ConfirmBtnFunc();
	}

	public void HO_HeroIconResponse( int instanceID )
	{
		HO_HeroIconFunc( instanceID );
	}

	public void HO_SetSortBtnResponse( int index )
	{
		HO_SetSortBtnFunc( index );
	}

	public void HO_UpDownBtnResponse()
	{
		HO_UpDownBtnFunc();
	}

	public void LD_BackBtnResponse()
	{
		LD_BackBtnFunc();
	}

	public void LD_EqiupItemResponse( EQUIP_TYPE equipType )
	{
		LD_EqiupItemFunc( equipType );
	}

	public void LD_TweenPosResponse()
	{
		LD_TweenPosFunc();
	}

	public void LD_AttributeBtnResponse( int attribute )
	{
		LD_AttributeBtnFunc( attribute );
	}

	public void ES_SetSortBtnResponse( int index )
	{
		ES_SetSortBtnFunc( index );
	}

	public void ES_SetFilterBtnResponse( int index )
	{
		ES_SetFilterBtnFunc( index );
	}

	public void ES_TweenPosResponse()
	{
		ES_TweenPosFunc();
	}

	public void ES_BackBtnResponse()
	{
		ES_BackBtnFunc();
	}

	public void ES_EquipIconResponse( int itemID )
	{
		ES_EquipItemFunc( itemID );
	}

	public void ET_BackBtnResponse()
	{
		ET_BackBtnFunc();
	}

	public void ET_OnceBtnResponse( StrengthenBtnUnavailableReason unavailableReason )
	{
		ET_OnceBtnFunc( unavailableReason );
	}

	public void ET_MultiBtnResponse( int multiTimes, StrengthenBtnUnavailableReason unavailableReason )
	{
		ET_MultiBtnFunc( multiTimes, unavailableReason );
	}

	public void ET_TweenPosResponse()
	{
		ET_TweenPosFunc();
	}

	public void EI_SetFilterBtnResponse( int index )
	{
		EI_SetFilterBtnFunc( index );
	}

	public void EI_TweenPosResponse()
	{
		EI_TweenPosFunc();
	}

	public void EI_BackBtnResponse()
	{
		EI_BackBtnFunc();
	}

	public void EI_EquipIconResponse( int itemID )
	{
		EI_EquipItemFunc( itemID );
	}

	public Vector3 HS_Guide1508GetFirstHero( out int outputItemID )
	{
		// Looks in the bag list first, then the line-up list, then the fight list, and returns the
		// first icon of the first non-empty list. The position is localPosition, so it is relative
		// to that icon's parent.
		outputItemID = 0;
		if( HS_BagItemList.Count > 0 )
		{
			HS_SORTITEM t_HIconScript = HS_BagItemList[ 0 ];
			outputItemID = t_HIconScript.HeroIcon.instanceID;
			return t_HIconScript.go.transform.localPosition;
		}
		else if( HS_LineUpItemList.Count > 0 )
		{
			HS_SORTITEM t_HIconScript = HS_LineUpItemList[ 0 ];
			outputItemID = t_HIconScript.HeroIcon.instanceID;
			return t_HIconScript.go.transform.localPosition;
		}
		else if( HS_FightItemList.Count > 0 )
		{
			HS_SORTITEM t_HIconScript = HS_FightItemList[ 0 ];
			outputItemID = t_HIconScript.HeroIcon.instanceID;
			return t_HIconScript.go.transform.localPosition;
		}
		else
		{
			// -1 with Vector3.zero signals to the caller that all three lists were empty.
			outputItemID = -1;
			return Vector3.zero;
		}
		
	}

	public Vector3 HS_Guide1701GetLevelHigherFateAndConfirmThereAreTwo( out int outputItemID )
	{
		// Three lists are filled in step, so the same index selects a card, its instance ID and
		// its transform.
		List< C_Card > t_Fates = new List< C_Card >();
		List< int > t_InstIDs = new List< int >();
		List< Transform > t_Transforms = new List< Transform >();

		// Collects every icon whose ItemID is 3001, in bag, line-up and fight order.
		for( int i = 0; i < HS_BagItemList.Count; i++ )
		{
			if( HS_BagItemList[ i ].HeroInfo.ItemID == 3001 )
			{
				t_Fates.Add( HS_BagItemList[ i ].HeroInfo );
				t_InstIDs.Add( HS_BagItemList[ i ].HeroInfo.InstanceID );
				t_Transforms.Add( HS_BagItemList[ i ].go.transform );
			}
		}

		for( int i = 0; i < HS_LineUpItemList.Count; i++ )
		{
			if( HS_LineUpItemList[ i ].HeroInfo.ItemID == 3001 )
			{
				t_Fates.Add( HS_LineUpItemList[ i ].HeroInfo );
				t_InstIDs.Add( HS_LineUpItemList[ i ].HeroInfo.InstanceID );
				t_Transforms.Add( HS_LineUpItemList[ i ].go.transform );
			}
		}

		for( int i = 0; i < HS_FightItemList.Count; i++ )
		{
			if( HS_FightItemList[ i ].HeroInfo.ItemID == 3001 )
			{
				t_Fates.Add( HS_FightItemList[ i ].HeroInfo );
				t_InstIDs.Add( HS_FightItemList[ i ].HeroInfo.InstanceID );
				t_Transforms.Add( HS_FightItemList[ i ].go.transform );
			}
		}
		
		// When the three lists together hold more than 30 icons, the helper gives up and returns
		// -1 even if matches exist; for example, 20 + 6 + 5 = 31 returns -1.
		if( ( HS_BagItemList.Count + HS_LineUpItemList.Count + HS_FightItemList.Count ) > 30 )
		{
			outputItemID = -1;
			return Vector3.zero;
		}
		
		// Fewer than two matching cards also gives -1.
		if( t_Fates.Count < 2 )
		{
			outputItemID = -1;
			return Vector3.zero;
		}

		int t_index = 0;

		// Keeps the last match whose Level is above 1, and falls back to index 0 when none is. For
		// example, levels [1, 3, 2] select index 2, and levels [1, 1] select index 0.
		for( int i = 0; i < t_Fates.Count; i++ )
		{
			if( t_Fates[ i ].Level > 1 )
			{
				t_index = i;
			}
		}

		outputItemID = t_InstIDs[ t_index ];

		return t_Transforms[ t_index ].localPosition;
	}
	
	public Vector3 HS_Guide1703GetFateFromBag( out int outputItemID )
	{
		// Searches only the bag list and returns the first icon whose ItemID is 3001, or -1 with
		// Vector3.zero when there is none.
		for( int i = 0; i < HS_BagItemList.Count; i++ )
		{
			if( HS_BagItemList[ i ].HeroInfo.ItemID == 3001 )
			{
				outputItemID = HS_BagItemList[ i ].HeroInfo.InstanceID;
				return HS_BagItemList[ i ].go.transform.localPosition;
			}
		}
		
		outputItemID = -1;
		return Vector3.zero;
	}

	public Vector3 HS_Guide1801GetMostValuableHero( out int outputItemID )
	{
		Vector3 outputPos = Vector3.zero;
		int t_Star = 0;
		outputItemID = -1;
		
		// Scans bag, then line-up, then fight, keeping the highest Star seen. Because the
		// comparison is strict, the first hero with the top star count wins a tie: stars 4, 5, 5
		// select the first 5. If every star is 0 or the lists are empty, the ID stays -1 and the
		// position stays zero.
		for( int i = 0; i < HS_BagItemList.Count; i++ )
		{
			// Each hero's ItemID must be present in HeroConfig.HeroDict for this lookup.
			HeroConfig.HERO t_Hero = HeroConfig.HeroDict[ HS_BagItemList[ i ].HeroInfo.ItemID ];
			
			if( t_Hero.Star > t_Star )
			{
				t_Star = t_Hero.Star;
				
				outputItemID = HS_BagItemList[ i ].HeroInfo.InstanceID;
				outputPos = HS_BagItemList[ i ].go.transform.localPosition;
			}
		}
		
		for( int i = 0; i < HS_LineUpItemList.Count; i++ )
		{
			HeroConfig.HERO t_Hero = HeroConfig.HeroDict[ HS_LineUpItemList[ i ].HeroInfo.ItemID ];
			
			if( t_Hero.Star > t_Star )
			{
				t_Star = t_Hero.Star;
				
				outputItemID = HS_LineUpItemList[ i ].HeroInfo.InstanceID;
				outputPos = HS_LineUpItemList[ i ].go.transform.localPosition;
			}
		}
		
		for( int i = 0; i < HS_FightItemList.Count; i++ )
		{
			HeroConfig.HERO t_Hero = HeroConfig.HeroDict[ HS_FightItemList[ i ].HeroInfo.ItemID ];
			
			if( t_Hero.Star > t_Star )
			{
				t_Star = t_Hero.Star;
				
				outputItemID = HS_FightItemList[ i ].HeroInfo.InstanceID;
				outputPos = HS_FightItemList[ i ].go.transform.localPosition;
			}
		}

		return outputPos;
	}

	public Vector3 EI_Guide2203GetFirstPendant( out int outputItemID )
	{
		// Uses the first child of ES_EquipItemParent, which therefore depends on the order of that
		// parent's children; this helper needs an M_ES_EquipIconScript on that child.
		if( ES_EquipItemParent.transform.childCount > 0 )
		{
			M_ES_EquipIconScript t_Script = ES_EquipItemParent.transform.GetChild( 0 ).GetComponent< M_ES_EquipIconScript >();
			outputItemID = t_Script.itemID;
			return ES_EquipItemParent.transform.GetChild( 0 ).localPosition;
		}
		else
		{
			// On an empty parent it logs an error and returns 0, not the -1 used by the hero guide
			// helpers, so callers check for a different value here.
			Debug.LogError( "EI_Guide2203GetFirstPendant called nothing found" );
			outputItemID = 0;
			return Vector3.zero;
		}
	}

	public Vector3 EI_Guide2205GetFirstEquipment( out int outputItemID )
	{
		// Same lookup as the pendant helper: the first child's item ID and local position, or a
		// logged error with 0 and Vector3.zero.
		if( ES_EquipItemParent.transform.childCount > 0 )
		{
			M_ES_EquipIconScript t_Script = ES_EquipItemParent.transform.GetChild( 0 ).GetComponent< M_ES_EquipIconScript >();
			outputItemID = t_Script.itemID;
			return ES_EquipItemParent.transform.GetChild( 0 ).localPosition;
		}
		else
		{
			Debug.LogError( "EI_Guide2203GetFirstPendant called nothing found" );
			outputItemID = 0;
			return Vector3.zero;
		}
	}

	public void ID_ColliderBtnResponse()
	{
		ID_ClosePanel();
	}

	public void ED_ColliderBtnResponse()
	{
		ED_CollderBtnFunc();
	}
	
	public void FD_ColliderBtnResponse()
	{
		FD_CollderBtnFunc();
	}
	
	public void FD_BackBtnResponse()
	{
		FD_BackBtnFunc();
	}
	
	public void FD_DelBtnResponse()
	{
		FD_DelBtnFunc();
	}
	
	public void FD_AddComradeBtnResponse()
	{
		// Shows the wait panel first, then sends one of two social requests, chosen by FD_Type,
		// for the player held in FD_FriendID.
		EnterWaitServerPanel();
		if( FD_Type == FD_TYPE.Comrade )
		{
			NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ( FD_FriendID );
		}
		else
		{
			NetSender.instance.SEND_SOCIAL_COMRADE_SEND_REQ( FD_FriendID );
		}
	}
	
	public void FD_DetailBtnResponse()
	{
		FD_DetailBtnFunc();
	}
	
	public void FD_SendMsgBtnResponse()
	{
		FD_SendMsgBtnFunc();
	}
	
	public void FD_StallBtnResponse()
	{
		FD_StallBtnFunc();
	}
	
	public void SD_ColliderBtnResponse()
	{
		SD_ColliderBtnFunc();
	}
	
	public void SD_BuyBtnResponse( int type, int itemId, bool isMulti )
	{
		SD_BuyBtnFunc( type, itemId, isMulti );
	}
	
	public void SD_CloseBtnResponse()
	{
		SD_CloseBtnFunc();
	}

	public void OPD_CloseBtnResponse()
	{
		// Closes the other-player detail panel directly instead of passing through a ...Func
		// handler.
		otherPlayerDetailPanel.Close();
	}

	public void StallDetail_ColliderBtnResponse()
	{
		StallDetail_ColliderBtnFunc();
	}
	
	public void StallDetail_SubmitBtnResponse()
	{
		StallDetail_SubmitBtnFunc();
	}
	
	public void StallDetail_RequireBtnResponse()
	{
		StallDetail_RequireBtnFunc();
	}
	
	public void StallDetail_ProvideBtnResponse()
	{
		StallDetail_ProvideBtnFunc();
	}
	
	public void StallDetail_CloseBtnResponse()
	{
		StallDetail_CloseBtnFunc();
	}
	
	public void StallTypeSelect_CloseBtnResponse()
	{
		StallTypeSelect_CloseBtnFunc();
	}
	
	public void StallTypeSelect_DiamondBtnResponse()
	{
		StallTypeSelect_DiamondBtnFunc();
	}
	
	public void StallTypeSelect_HeroBtnResponse()
	{
		StallTypeSelect_HeroBtnFunc();
	}
	
	public void StallAO_CloseBtnResponse()
	{
		StallAO_CloseBtnFunc();
	}
	
	public void StallAO_SelectBtnResponse()
	{
		StallAO_SelectBtnFunc();
	}
	
	public void StallAO_AcceptBtnResponse()
	{
		StallAO_AcceptBtnFunc();
	}
	
	public void ND_CloseBtnResponse()
	{
		ND_CloseBtnFunc();
	}

	public void ND_Tab1BtnResponse()
	{
		ND_Tab1BtnFunc();
	}

	public void ND_Tab2BtnResponse()
	{
		ND_Tab2BtnFunc();
	}
	
	public void ND_Tab3BtnResponse()
	{
		ND_Tab3BtnFunc();
	}
	
	public void ND_Tab4BtnResponse()
	{
		ND_Tab4BtnFunc();
	}

	public void ND_ContentBtnResponse( int type )
	{
		ND_ContentBtnFunc( type );
	}

	public void ND_SkillBtnResponse( int heroID, int index )
	{
		ND_SkillBtnFunc( heroID, index );
	}

	public void SecretShop_BuyBtnResponse( C_MysteryStoreItem relatedItem )
	{
		// Checks only the currency the item is priced in; an item in any other currency skips
		// these checks and the request is sent straight away.
		if( relatedItem.currency == (int)CURRENCY_TYPE.CT_GOLD )
		{
			// Not enough gold shows a plain alert and sends nothing.
			if( GameData.instance.PlayerInfo.Gold < relatedItem.price )
			{
				EnterGameAlert( ScriptConfig.GetText( 18 ) );
				return;
			}
		}
		else if( relatedItem.currency == (int)CURRENCY_TYPE.CT_DIAMOND )
		{
			// Not enough diamonds shows a confirm dialog whose confirm action is EnterChargePanel;
			// for example, a price of 100 with 80 diamonds opens the dialog and sends no buy
			// request.
			if( GameData.instance.PlayerInfo.Diamond < relatedItem.price )
			{
				EnterGameConfirm( ScriptConfig.GetText( 216 ),ScriptConfig.GetText( 217 ),ScriptConfig.GetText( 218 ),EnterChargePanel,null );
				return;
			}
		}
		else if( relatedItem.currency == (int)CURRENCY_TYPE.CT_CRYSTAL )
		{
			if( GameData.instance.PlayerInfo.Crystal < relatedItem.price )
			{
				EnterGameAlert( ScriptConfig.GetText( 561 ) );
				return;
			}
		}
		
		EnterWaitServerPanel();
		// The item is identified to the server by its index, not by an item ID.
		NetSender.instance.SEND_STORE_MYSTERY_BUY( relatedItem.index );
	}

	public void SecretShop_RefreshBtnResponse( int diamondCost )
	{
		// Having exactly the cost is enough, since the test is >=; for example, 50 diamonds
		// against a cost of 50 sends the refresh request.
		if( GameData.instance.PlayerInfo.Diamond >= diamondCost )
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_STORE_MYSTRY_REFRESH();
		}
		else
		{
			EnterGameConfirm( ScriptConfig.GetText( 216 ),ScriptConfig.GetText( 217 ),ScriptConfig.GetText( 218 ),EnterChargePanel,null );
		}
	}

	public void SP_OpenStageCollider()
	{
		OpenStageCollider();
	}

	public void SP_CloseStageCollider()
	{
		CloseStageCollider();
	}

	public void SP_StartNewBigStage()
	{
		StartNewBigStage();
	}

	public void CS_TweenPosResponse()
	{
		CS_TweenPosFunc();
	}
	
	public void CS_BackBtnResponse()
	{
		CS_BackBtnFunc();
	}

	public void CS_BackBtnGuide()
	{
		CS_BackBtnForGuide();
	}
	
	public void CS_PrevBtnResponse()
	{
		CS_PrevBtnFunc();
	}

	public void CS_NextBtnResponse()
	{
		CS_NextBtnFunc();
	}
	
	public void CS_BigStageBtnResponse( int index )
	{
		CS_BigStageBtnFunc( index );
	}

	public void CS_OpenBigStageResponse( int index )
	{
		CS_OpenBigStageFunc( index );
	}

	public void SS_TweenPosResponse()
	{
		SS_TweenPosFunc();
	}

	public void SS_BackBtnResponse()
	{
		SS_BackBtnFunc();
	}
	
	public void SS_SelectLineUpBtnResponse( int index )
	{
		SS_SelectLineUpBtnFunc( index );
	}

	public void SS_SelectLevelBtnResponse( int index )
	{
		SS_SelectLevelBtnFunc( index );
	}
	
	public void SS_StartBtnResponse()
	{
		SS_StartBtnFunc();
	}
	
	public void SS_RewardBtnResponse()
	{
		SS_RewardBtnFunc();
	}
	
	public void SS_StartStageResponse( int stageID, int formationID )
	{
		SS_StartStageFunc( stageID, formationID );
	}

	public void SA_LevelAwardBtnResponse( int index )
	{
		SA_LevelAwardFunc( index );
	}

	public void SA_TweenScaleResponse()
	{
		SA_TweenScaleFunc();
	}

	public void SA_ReturnBtnResponse()
	{
		SA_ReturnBtnFunc();
	}
	
	public void DS_TweenPosResponse()
	{
		DS_TweenPosFunc();
	}

	public void DS_BackBtnResponse()
	{
		DS_BackBtnFunc();
	}
	
	public void DS_SelectLineupBtnResponse( int index )
	{
		DS_SelectLineupBtnFunc( index );
	}
	
	public void DS_SelectLevelBtnResponse( int level )
	{
		DS_SelectLevelBtnFunc( level );
	}
	
	public void DS_StartBtnResponse()
	{
		DS_StartBtnFunc();
	}

	public void GC_ConfirmBtnResponse()
	{
		GC_ConfirmBtnFunc();
	}
	
	public void GC_CancelBtnResponse()
	{
		GC_CancelBtnFunc();
	}
	
	public void GA_ConfirmBtnResponse()
	{
		GA_ConfirmBtnFunc();
	}

	public void RA_TweenScaleResponse()
	{
		RA_TweenScaleFunc();
	}
	
	public void RA_CloseBtnResponse()
	{
		RA_CloseBtnFunc();
	}

	public void UD_TweenScaleResponse()
	{
		UD_TweenScaleFunc();
	}
	
	public void UD_ConfirmBtnResponse()
	{
		UD_ConfirmBtnFunc();
	}
	
	public void UD_CancelBtnResponse()
	{
		UD_CancelBtnFunc();
	}
	
	public void ATL_ConfirmBtnResponse()
	{
		ATL_ConfirmBtnFunc();
	}
	
	public void ATH_ConfirmBtnResponse()
	{
		ATH_ConfirmBtnFunc();
	}
	
	public void STH_ConfirmBtnResponse()
	{
		STH_ConfirmBtnFunc();
	}
	
	public void Input_ViewStateResponse( float axis )
	{
		// Sends the axis input to the view handler of the active hero or leader panel; hero view
		// and illustrated states share the HD handler, and every other state ignores the input.
		switch( UIFuncState )
		{
		case UI_FUNC_STATE.HeroIllustratedState:
		case UI_FUNC_STATE.HeroViewState:
			HD_InputViewStateResponse( axis );
			break;
		case UI_FUNC_STATE.HeroTrainState:
			HT_InputViewStateResponse( axis );
			break;
		case UI_FUNC_STATE.HeroAwakeState:
			HA_InputViewStateResponse( axis );
			break;
		case UI_FUNC_STATE.LeaderDetailState:
			LD_InputViewStateResponse( axis );
			break;
		}
	}

	public bool Input_LineupIsNullResponse( int pos )
	{
		// The line-up drag steps below act on the HL line-up handlers and take slot positions as
		// integers, except the move step, which takes a Vector3.
		return HL_IsNullFunc( pos );
	}
	
	public void Input_LineupExchangeResponse( int startPos, int endPos )
	{
		HL_ExchangePosFunc( startPos, endPos );
	}
	
	public void Input_LineupChangeHeroResponse( int pos )
	{
		HL_ChangeHeroFunc( pos );
	}
	
	public void Input_LineupStartResponse( int selectPos )
	{
		HL_SetSelectHeroFunc( selectPos );
	}
	
	public void Input_LineupMoveResponse( Vector3 pos )
	{
		HL_HeroMoveFunc( pos );
	}
	
	public void Input_LineupGiveUpResponse()
	{
		HL_GiveUpMoveFunc();
	}
	
	public void CC_StartBtnResponse()
	{
		// Character-creation buttons are passed to the CC_CreateChar object, while
		// CC_CreateCharResponse instead calls the UIMain handler.
		CC_CreateChar.CC_StartBtnResponse();
	}
	
	public void CC_SelectEquipBtnResponse( int equipType, int index )
	{
		CC_CreateChar.CC_SelectEquipBtnResponse( equipType, index );
	}
	
	public void CC_SexBtnResponse( bool isMale )
	{
		CC_CreateChar.CC_SexBtnResponse( isMale );
	}
	
	public void CC_BindAccountBtnResponse()
	{
		// Passes a fixed prompt text to GameMain.StartToBind for the account binding step.
		string notes = "你确定要绑定吗？";
		GameMain.instance.StartToBind( notes );
	}

	public void CC_RandomBtnResponse()
	{
		CC_CreateChar.CC_RandomBtnResponse();
	}

	public void CC_CreateCharResponse( string name, bool isMale )
	{
		CC_CreateCharFunc( name, isMale );
	}

	public void CC_RotaMasterModel( float axis )
	{
		CC_CreateChar.CC_RotaMasterModel( axis );
	}
	
	public void SYC_TweenScaleResponse()
	{
		SYC_TweenScaleFunc();
	}

	public void SYC_ConfirmBtnResponse()
	{
		SYC_ConfirmBtnFunc();
	}

	public void SW_TweenScaleResponse()
	{
		SW_TweenScaleFunc();
	}

	public void UH_UseBtnResponse( int index )
	{
		UH_UseBtnFunc( index );
	}

	public void UH_CloseBtnResponse()
	{
		UH_CloseBtnFunc();
	}

	public void UH_TweenScaleResponse()
	{
		UH_TweenScaleFunc();
	}
	
	public void UG_UseBtnResponse( int index )
	{
		UG_UseBtnFunc( index );
	}
	
	public void UG_CloseBtnResponse()
	{
		UG_CloseBtnFunc();
	}
	
	public void UG_TweenScaleResponse()
	{
		UG_TweenScaleFunc();
	}

	public void AR_TweenPosResponse()
	{
		AR_TweenPosFunc();
	}

	public void AE_TweenPosResponse()
	{
		AE_TweenPosFunc();
	}

	public void AH_TweenPosResponse()
	{
		AH_TweenPosFunc();
	}

	public void AS_TweenPosResponse()
	{
		AS_TweenPosFunc();
	}

	public void AT_TweenPosResponse()
	{
		AT_TweenPosFunc();
	}

	public void AI_GetRewardBtnResponse()
	{
		AI_GetRewardBtnFunc();
	}

	public void AR_FaceBtnResponse( int playerID )
	{
		// Asks the server for the detail of the player behind the clicked face, showing the wait
		// panel until the reply arrives.
		EnterWaitServerPanel();
		NetSender.instance.SEND_SOCIAL_FRIEND_DETAIL( playerID );
	}

	public void AR_ReturnBtnResponse()
	{
		AR_ReturnBtnFunc();
	}

	public void AR_RankBtnResponse( int index )
	{
		AR_RankBtnFunc( index );
	}

	public void AR_DescBtnResponse()
	{
		AR_DescBtnFunc();
	}

#endregion

}
