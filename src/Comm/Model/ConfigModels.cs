using Client.Comm.VideoEnum;

namespace Client.Comm.Model
{
    /// <summary>
    /// 运行配置
    /// </summary>
    public class RunConfigModel
    {
        /// <summary>
        /// 弹窗显示内容
        /// </summary>
        public GisContentModel GisContentModel { get; set; } = new GisContentModel();

        public MapType MapType { get; set; }

        /// <summary>
        /// 界面风格
        /// </summary>
        public UiStyleModel oUiStyleModel { get; set; } = new UiStyleModel();

        /// <summary>
        /// 平台Web接口地址
        /// </summary>
        public string WebApiUrl { get; set; } = "http://127.0.0.1:8080/";
    }

    /// <summary>
    /// 地图弹窗显示内容
    /// </summary>
    public class GisContentModel
    {
        public bool LastGpsTime { get; set; } = true;
        public bool Mileage { get; set; }
        public bool Speed { get; set; } = true;
        public bool NetWork { get; set; } = true;
        public bool DeviceId { get; set; } = true;
        public bool DeviceName { get; set; } = true;
        public bool Plate { get; set; }
        public bool VechileType { get; set; }
        public bool Driver { get; set; }
        public bool JobNo { get; set; }
        public bool Sex { get; set; }
        public bool Tel { get; set; }
        public bool Company { get; set; }
        public bool LngLat { get; set; } = true;
        public bool Status { get; set; } = true;
        /// <summary>
        /// 位置需要请求服务器，默认关闭
        /// </summary>
        public bool Location { get; set; }
    }

    /// <summary>
    /// 界面风格
    /// </summary>
    public class UiStyleModel
    {
        public string BannerBackColor { get; set; } = "#1A284B";
        public int ButtonType { get; set; }
    }

    /// <summary>
    /// 连接信息
    /// </summary>
    public class ConnecteInfo
    {
        /// <summary>
        /// 本机设备编号
        /// </summary>
        public string devid { get; set; }
    }
}
