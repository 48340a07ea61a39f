/// <summary>
/// DataType declares no members, so an instance carries no data.
/// </summary>
public class DataType
{
}

/// <summary>
/// 服务器数据结构体
/// </summary>
public class SERVER_DATA
{
    /// <summary>
    /// 服务器ID
    /// </summary>
    public int ServerID;
    /// <summary>
    /// 服务器名称
    /// </summary>
    public string ServerName;
    /// <summary>
    /// 服务器地址
    /// </summary>
    public string ServerIP;
    /// <summary>
    /// 端口
    /// </summary>
    public int Port;
    /// <summary>
    /// 服务器状态
    /// </summary>
    public SERVER_STATUS ServerStatus;
    /// <summary>
    /// 公告说明
    /// </summary>
    public string ServerMsg;
}
