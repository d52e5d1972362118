using System;

namespace Client.Comm.Model
{
    /// <summary>
    /// 设备上报的GPS
    /// </summary>
    public class GPSVehicleModel
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double nWeiDu { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double nJingDu { get; set; }

        /// <summary>
        /// 地图纬度
        /// </summary>
        public double nMapWeiDu { get; set; }

        /// <summary>
        /// 地图经度
        /// </summary>
        public double nMapJingDu { get; set; }

        /// <summary>
        /// GPS时间
        /// </summary>
        public DateTime GpsTime { get; set; }

        /// <summary>
        /// 里程（km）
        /// </summary>
        public double uiLiCheng { get; set; }

        /// <summary>
        /// 速度（km/h）
        /// </summary>
        public double uiSpeed { get; set; }

        /// <summary>
        /// 方向（度）
        /// </summary>
        public int uiHangXiang { get; set; }

        /// <summary>
        /// 网络类型
        /// </summary>
        public int uiNetWorkType { get; set; }

        /// <summary>
        /// 定位来源，大于0为网络定位
        /// </summary>
        public int uiMapType { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        public double accuracy { get; set; }

        /// <summary>
        /// 剩余电量（%）
        /// </summary>
        public int battery { get; set; }

        /// <summary>
        /// 总容量（KB）
        /// </summary>
        public long totalSize { get; set; }

        /// <summary>
        /// 已用容量（KB）
        /// </summary>
        public long useSize { get; set; }
    }

    /// <summary>
    /// 报警
    /// </summary>
    public class DevAlarmModel
    {
        public string DeviceId { get; set; }

        public GPSVehicleModel GPSVehicleModel { get; set; }
    }

    /// <summary>
    /// 轨迹点
    /// </summary>
    public class GPSModel
    {
        public string devId { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
        public DateTime gpsTime { get; set; }
        public double speed { get; set; }
        /// <summary>
        /// 方向（度）
        /// </summary>
        public int direct { get; set; }
        public int netWorkType { get; set; }
        public double accuracy { get; set; }
    }
}
