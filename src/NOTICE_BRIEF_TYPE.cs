//廣播item類型
public enum NOTICE_BRIEF_TYPE
{
	/// <summary>
	/// Text is 1.
	/// </summary>
	Text = 1,	//文字item
	Pic,		//圖片item
}
