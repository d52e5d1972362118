namespace Client.Comm.VideoEnum
{
    /// <summary>
    /// 地图页面类型
    /// </summary>
    public enum MapPageType
    {
        Default,
        /// <summary>
        /// 轨迹回放
        /// </summary>
        Play
    }

    /// <summary>
    /// 设备树节点类型
    /// </summary>
    public enum NodeType
    {
        mediaDevice,
        DVS
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 普通设备
        /// </summary>
        normalDev,
        /// <summary>
        /// 虚拟设备（弹窗不显示按钮）
        /// </summary>
        virtualDev
    }

    /// <summary>
    /// 地图类型
    /// </summary>
    public enum MapType
    {
        download_map,
        kingstonDigital
    }
}
