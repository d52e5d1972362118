/*
 * Nests the EventType enum, which names device operations, inside UC_DeviceTree.
 */
namespace Client.CommUI
{
    /// <summary>
    /// 设备树（属于客户端其他部分，此处只有地图用到的事件类型）
    /// </summary>
    public class UC_DeviceTree
    {
        /// <summary>
        /// 设备操作类型
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// None has value 0, so an unassigned EventType field defaults to it.
            /// </summary>
            None,
            RealVideo,
            Talk,
            ListenIn
        }
    }
}
