/// <summary>
/// 数据封包常量
/// </summary>
public struct AppPacketCommon
{
    /// <summary>
    /// 消息协议数据包头大小不含加密key
    /// 外部接口使用
    /// </summary>
    public static int PACK_MESSAGE_OFFSET;

    /// <summary>
    /// 消息协议数据包头大小不含加密key
    /// 只登录区使用
    /// </summary>
    public static int PACK_HEAD_SIZE;
    /// <summary>
    /// 数据包大小字段偏移  
    /// </summary>
    public const int PACK_LENGTH_OFFSET = 0;
    /// <summary>
    /// 消息ID 偏移  
    /// </summary>
    public const int PACK_MESSSAGEID_OFFSET = 3;

    /// <summary>
    /// 消息包体最大
    /// </summary>
    public static int MAX_SIZE;
    /// <summary>
    /// 消息包体Buffer大小
    /// </summary>
    public static int BufferSize = 0xFFFF;
}
