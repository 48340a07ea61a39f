/// <summary>
/// Enums for mail group (system or user) and mail status (unread, read, gotten).
/// </summary>
public enum MAIL_GROUP_TYPE
{
	System = 0, 
	User, 
}

public enum MAIL_STATUS_TYPE
{
	Unread = 0, 
	Readed, 
	Gotten, 
}
