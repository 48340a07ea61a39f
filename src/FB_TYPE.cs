/*
 * Two values: Null_Type at 0 and RunAway_Type at 1.
 */
using UnityEngine;

public enum FB_TYPE
{
	Null_Type, 
	RunAway_Type, 
}
