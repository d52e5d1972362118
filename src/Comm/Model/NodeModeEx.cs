namespace Client.Comm.Model
{
    /// <summary>
    /// 设备树节点
    /// </summary>
    public class NodeModeEx
    {
        /// <summary>
        /// 设备信息
        /// </summary>
        public DvsModel oDvsModel { get; set; }

        /// <summary>
        /// 最新GPS
        /// </summary>
        public GPSVehicleModel oGPSVehicleModel { get; set; }

        /// <summary>
        /// 设备上报的信息，未上报时为null
        /// </summary>
        public DeviceInfoModel oDeviceInfoModel { get; set; }
    }

    /// <summary>
    /// 设备上报的信息
    /// </summary>
    public class DeviceInfoModel
    {
    }
}
