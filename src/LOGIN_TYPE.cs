/// <summary>
/// Distinguishes logging in (0) from creating a character (1).
/// </summary>
public enum LOGIN_TYPE
{
	Login = 0, 
	CreateChar, 
}
