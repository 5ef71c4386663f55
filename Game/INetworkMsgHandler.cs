/// <summary>
/// Listener for the socket state, handed to NetSocketConnect.Connect. The socket calls the del_
/// methods when its state changes; each calls the matching virtual, which subclasses override
/// (calling the base).
/// </summary>
public class INetworkMsgHandler
{
    /// <summary>
    /// 开始连接
    /// </summary>
    public virtual void OnConnectStart()
    {
    }

    /// <summary>
    /// 连接断开或失败
    /// </summary>
    public virtual void OnDisConnect()
    {
    }

    public virtual void OnUpdate()
    {
    }

    /// <summary>
    /// 连接成功
    /// </summary>
    public virtual void OnConnectSuccess()
    {
    }

    public void del_OnConnectStart()
    {
        OnConnectStart();
    }

    public void del_OnConnectSuccess()
    {
        OnConnectSuccess();
    }

    public void del_OnDisconnect()
    {
        OnDisConnect();
    }
}
