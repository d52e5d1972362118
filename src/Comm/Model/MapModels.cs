using System.Collections.Generic;

namespace Client.Comm.Model
{
    /// <summary>
    /// 坐标点
    /// </summary>
    public class locationModel
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// 用户自定义标记
    /// </summary>
    public class UserMarkerModel
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// 电子围栏
    /// </summary>
    public class FaceModel
    {
        public int FaceId { get; set; }

        /// <summary>
        /// 围栏名称
        /// </summary>
        public string FaceName { get; set; }

        public List<locationModel> pointList { get; set; }
    }
}
