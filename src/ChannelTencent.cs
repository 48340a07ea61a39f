using UnityEngine;

/// <summary>
/// Every method here returns at once with no effect, so callers get no login, payment or exit
/// behaviour from this class.
/// </summary>
public class ChannelTencent {

	//监听迷你游登录事件
	public static void QQLogin (){
	}
	
	public static void WCLogin (){      
	}
    
	//监听账户切换事件
	public static void SDKLogout (){
	}
	
	//显示工具面板
	public static void ShowToolBar(){
	}
	
	//隐藏工具面板
	public static void HideToolBar(){
	}
	
	//微信回流刷新登录
	public static void WCRefreshLogin(){
	}
    /// <summary>
    /// 调用Q点购买接口
    /// </summary>
    /// <param name="amount">扣费金额，单位为Q点，10Q点可以兑换1元</param>
    public static void PayForCoin (int amount){
    }	
    
    /// <summary>
    /// 游戏点击退出键时弹出退出确认对话框
    /// </summary>   
    public static void ShowKeyBackAlert(string tips)
    {
        
    }
	
    /// <summary>
    /// 退出游戏
    /// </summary>
    public static void ExitGame()
    {
		
    }
}
