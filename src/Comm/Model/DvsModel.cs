using System;
using Client.Comm.VideoEnum;

namespace Client.Comm.Model
{
    /// <summary>
    /// 设备
    /// </summary>
    public class DvsModel : ICloneable
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string szIDNO { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string szName { get; set; }

        /// <summary>
        /// 0 离线，1 在线，其他 报警
        /// </summary>
        public int nOnline { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType nDevType { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double nWeiDu { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double nJingDu { get; set; }

        /// <summary>
        /// 设备能力，为null时不限制
        /// </summary>
        public DevPropsModel Props { get; set; }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public VehicleInfoModel oVehicleInfo { get; set; } = new VehicleInfoModel();

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 设备能力
    /// </summary>
    public class DevPropsModel
    {
        /// <summary>
        /// 支持视频
        /// </summary>
        public bool EnableVideo { get; set; }

        /// <summary>
        /// 支持对讲
        /// </summary>
        public bool EnableAudioCall { get; set; }

        /// <summary>
        /// 支持监听
        /// </summary>
        public bool EnableAudio { get; set; }
    }

    /// <summary>
    /// 车辆信息
    /// </summary>
    public class VehicleInfoModel
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public string VehiPlate { get; set; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public string szVehiType { get; set; }

        /// <summary>
        /// 司机
        /// </summary>
        public string szDriverName { get; set; }

        /// <summary>
        /// 司机电话
        /// </summary>
        public string szDriverTele { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string szVehiCampany { get; set; }
    }
}
