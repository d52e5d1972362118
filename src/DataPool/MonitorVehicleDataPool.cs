using System.Collections.Generic;
using Client.Comm.Model;

namespace Client.DataPool
{
    /// <summary>
    /// 已显示到地图上的设备
    /// </summary>
    public static class MonitorVehicleDataPool
    {
        private static readonly Dictionary<string, NodeModeEx> vehicleDic = new Dictionary<string, NodeModeEx>();

        public static void Add(NodeModeEx oNodeModeEx)
        {
            lock (vehicleDic)
            {
                vehicleDic[oNodeModeEx.oGPSVehicleModel.DeviceId] = oNodeModeEx;
            }
        }

        /// <summary>
        /// 设备已从地图上删除
        /// </summary>
        public static void Remove(string devId)
        {
            lock (vehicleDic)
            {
                if (devId != null)
                {
                    vehicleDic.Remove(devId);
                }
            }
        }

        /// <summary>
        /// 设备是否已在地图上
        /// </summary>
        public static bool DeviceIdExis(string devId)
        {
            lock (vehicleDic)
            {
                return devId != null && vehicleDic.ContainsKey(devId);
            }
        }
    }
}
