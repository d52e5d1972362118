using System.Collections.Generic;
using Client.Comm.Language;
using Client.Comm.Model;

namespace Client.Comm
{
    /// <summary>
    /// 文本转换
    /// </summary>
    public static class TxtParse
    {
        private static readonly Dictionary<int, string> NetWorkTypes = new Dictionary<int, string>
        {
            { 1, "WIFI" }, { 2, "2G" }, { 3, "3G" }, { 4, "4G" }, { 5, "5G" }
        };

        /// <summary>
        /// 网络类型名称，未知时返回数字本身
        /// </summary>
        public static string GetNetWorkType(int type)
        {
            return NetWorkTypes.TryGetValue(type, out string name) ? name : type.ToString();
        }

        /// <summary>
        /// 轨迹回放中车辆的标签：时间、速度、方向、位置
        /// </summary>
        public static string GetVehilePlayBackContent(GPSModel model)
        {
            return LanguageParse.GetContentByKey("1007") + ":" + model.gpsTime.ToString() + "<br/>"
                + LanguageParse.GetContentByKey("20007") + ":" + model.speed.ToString() + "km/h<br/>"
                + LanguageParse.GetContentByKey("96210") + ":" + Utils.GetDirection(model.direct) + "<br/>"
                + LanguageParse.GetContentByKey("34021") + ":" + model.lng.ToString() + " , " + model.lat.ToString();
        }
    }
}
