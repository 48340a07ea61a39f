/// <summary>
/// Explicit 1 to 5. Each SM, SB and AB enum below counts from zero unless given a value.
/// </summary>
public enum SKILL_TYPE
{
	Physics = 1,		//物攻
	Magic = 2,		//魔攻
	Treat = 3,		//治療
	NoDamage = 4,	//什麼其他技能
	RecoverEnergy = 5,	//魔力回復
}

public enum SM_TYPE
{
	SM_Null = 0, 
	SM_State,	//State Machine(狀態機) (Idle, Run)
	SM_Walk,	//走路
	SM_Skill,	//技能
	SM_Action,	//動作
	SM_Display,	//特寫
	SM_Fantastic,//魔幻動畫
}

public enum SB_TYPE
{
	Null_Type, 
	Idle_Type, 	//Idle
	Stun_Type, 	//Stun
	Die_Type, 	//Die
}

public enum AB_TYPE
{
	Hurt_Type, 
	Revive_Type, 
}
