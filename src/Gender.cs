/*
 * Gender codes with explicit values: unknown 0, male 1, female 2.
 */
using UnityEngine;

public enum Gender
{
	UNKNOW = 0,
	MALE = 1,
	FEMALE = 2,
}
