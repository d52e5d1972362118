using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using Client.Comm.VideoEnum;

namespace Client.DataPool
{
    /// <summary>
    /// 设备树节点池，由主程序填充，可在工作线程中读取
    /// </summary>
    public static class TreeNodeDataPool
    {
        private static readonly object locker = new object();
        private static readonly Dictionary<NodeType, List<NodeModeEx>> nodeDic = new Dictionary<NodeType, List<NodeModeEx>>();

        /// <summary>
        /// 添加节点
        /// </summary>
        public static void Add(NodeType type, NodeModeEx oNodeModeEx)
        {
            lock (locker)
            {
                if (!nodeDic.TryGetValue(type, out List<NodeModeEx> list))
                {
                    list = new List<NodeModeEx>();
                    nodeDic[type] = list;
                }
                list.Add(oNodeModeEx);
            }
        }

        /// <summary>
        /// 获取该类型的所有节点（副本）
        /// </summary>
        public static List<NodeModeEx> GetNodeModeExList(NodeType type)
        {
            lock (locker)
            {
                return nodeDic.TryGetValue(type, out List<NodeModeEx> list) ? new List<NodeModeEx>(list) : new List<NodeModeEx>();
            }
        }

        /// <summary>
        /// 按设备编号查找节点，找不到返回null
        /// </summary>
        public static NodeModeEx GetDvsNodeModeEx(NodeType type, string devId)
        {
            return GetNodeModeExList(type).FirstOrDefault(x => x.oDvsModel != null && x.oDvsModel.szIDNO == devId);
        }

        /// <summary>
        /// 在线（报警也算在线）或离线的设备
        /// </summary>
        public static List<NodeModeEx> GetDevOnlineList(bool isOnline)
        {
            return GetNodeModeExList(NodeType.mediaDevice).Where(x => x.oDvsModel != null && (x.oDvsModel.nOnline != 0) == isOnline).ToList();
        }

        /// <summary>
        /// 设备名称，未知设备返回空字符串
        /// </summary>
        public static string GetDevName(string devId)
        {
            lock (locker)
            {
                NodeModeEx node = nodeDic.Values.SelectMany(x => x).FirstOrDefault(x => x.oDvsModel != null && x.oDvsModel.szIDNO == devId);
                return node == null ? string.Empty : node.oDvsModel.szName ?? string.Empty;
            }
        }
    }
}
