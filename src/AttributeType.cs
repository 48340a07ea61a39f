/*
 * Two attribute enums numbered 1 to 6 that differ only at 5, HP versus COM.
 */
using UnityEngine;

public enum ATTRIBUTE_TYPE_HERO
{
	ATK = 1, 
	MIG = 2, 
	DEF = 3, 
	AGI = 4, 
	HP = 5, 
	LUK = 6, 
}

public enum ATTRIBUTE_TYPE_LEADER
{
	ATK = 1, 
	MIG = 2, 
	DEF = 3, 
	AGI = 4, 
	COM = 5, 
	LUK = 6, 
}
