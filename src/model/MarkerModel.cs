using System.Collections.Generic;

namespace Client.GIS.model
{
    /// <summary>
    /// 标记点
    /// </summary>
    public class MarkerModel
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string devId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string devName { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double lng { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string ico { get; set; }

        /// <summary>
        /// 图标颜色
        /// </summary>
        public string icoColor { get; set; }

        /// <summary>
        /// 标记点背景色
        /// </summary>
        public string mColor { get; set; }

        /// <summary>
        /// 是否旋转动画
        /// </summary>
        public bool spin { get; set; }

        /// <summary>
        /// 设备弹窗显示信息
        /// </summary>
        public string popuText { get; set; }

        /// <summary>
        /// 鼠标拂过显示提示信息
        /// </summary>
        public string tipText { get; set; }

        /// <summary>
        /// true 显示popuText false 显示tipText
        /// </summary>
        public bool permanent { get; set; }

        public MarkerModel()
        {

        }


        /// <summary>
        /// These values are icon names placed in ico.
        /// </summary>
        public class icon
        {
            public const string user = "user"; // 人员
            public const string warning = "warning"; // 警务
            public const string trash = "trash"; // 垃圾桶
            public const string volumeUp = "volume-up"; // 扩音机
            public const string camera = "camera"; // 照相机
            public const string bank = "bank"; // 建筑物
            public const string flag = "flag"; // 闪旗
            public const string arrowRight = "arrow-right"; // 箭头
        }
    }

    public class PlayBackData
    {
        public geometryModel geometry { get; set; }
        public propertiesModel properties { get; set; }
        /// <summary>
        /// The "Feature" type and the geometry/properties pair follow GeoJSON's Feature layout, so
        /// renaming these members changes the serialized field names the map expects.
        /// </summary>
        public string type = "Feature"; 
    }

    public class geometryModel
    {
        /// <summary>
        /// Each entry is one point; per GeoJSON order it holds longitude before latitude, unlike
        /// MarkerModel's lat/lng pair.
        /// </summary>
        public List<double[]>coordinates { get; set; }
        public string type = "MultiPoint";
    }

    /// <summary>
    /// Each list is parallel to geometry.coordinates: index i in time, speed and altitude describes
    /// the point at index i, so all lists must keep the same length and order.
    /// </summary>
    public class propertiesModel
    {
        public List<long> time { get; set; }
        public List<int> speed { get; set; }
        public List<int> altitude { get; set; }
    }
}
