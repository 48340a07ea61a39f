/// <summary>
/// Property kinds 1 to 6 after Null at 0; slot 5 is HPorCOM.
/// </summary>
public enum PROPERTY_TYPE
{
	Null = 0,
	ATK, 
	MIG, 
	AGI, 
	DEF,
	HPorCOM,
	Luck,
}
