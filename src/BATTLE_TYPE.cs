/*
 * Battle kinds numbered implicitly from 0, PVE_Type through SOLOPVE_Type.
 */
using UnityEngine;

public enum BATTLE_TYPE
{
	PVE_Type, 
	PVP_Type, 
	BOSS_Type, 
	SOLOPVP_Type, 
	SOLOPVE_Type, 
}
