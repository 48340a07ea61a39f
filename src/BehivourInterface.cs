/// <summary>
/// Unity-style lifecycle hooks for a behaviour; End is a normal stop, while OnExit forces it to
/// leave early.
/// </summary>
public interface BehivourInterface
{
	///<summary>
	///一開始執行
	///</summary>
	void Start();
	
	///<summary>
	///Update每個Frame
	///</summary>
	void Update();
	
	///<summary>
	///收到結束指令
	///</summary>
	void End();
	
	//強制跳出
	void OnExit();
	
	//當被移除時
	void OnDestroy();
	
	///<summary>
	///收到該動作的事件
	///</summary>
	void ReceiveAnimEvent();
	
	///<summary>
	///收到該動作的事件
	///</summary>
	void ReceiveAnimEnd();
}
