namespace Client.Comm
{
    /// <summary>
    /// 坐标区域判断
    /// </summary>
    public static class PointConvert
    {
        /// <summary>
        /// 中国大陆粗略轮廓 {经度, 纬度}
        /// </summary>
        private static readonly double[,] CnZone = new double[,]
        {
            { 73.5, 39.4 }, { 74.5, 37.0 }, { 78.0, 35.5 }, { 79.0, 32.5 }, { 81.0, 30.0 },
            { 85.0, 28.2 }, { 88.9, 27.3 }, { 92.0, 26.9 }, { 97.3, 28.2 }, { 98.5, 24.1 },
            { 100.0, 21.5 }, { 102.0, 22.4 }, { 106.6, 22.0 }, { 108.0, 21.5 }, { 110.2, 20.1 },
            { 113.5, 22.1 }, { 117.0, 23.5 }, { 119.5, 25.5 }, { 121.0, 28.0 }, { 122.0, 30.8 },
            { 120.8, 32.7 }, { 119.2, 34.8 }, { 122.7, 37.4 }, { 117.8, 38.7 }, { 121.6, 38.8 },
            { 124.3, 40.0 }, { 130.6, 42.4 }, { 131.3, 44.9 }, { 135.1, 48.4 }, { 127.5, 49.8 },
            { 123.3, 53.6 }, { 120.8, 53.3 }, { 116.6, 49.9 }, { 111.9, 43.7 }, { 105.0, 41.6 },
            { 96.4, 42.8 }, { 91.0, 45.1 }, { 87.8, 49.1 }, { 82.5, 45.3 }, { 80.2, 42.2 },
            { 76.0, 40.4 }
        };

        /// <summary>
        /// 坐标是否在中国大陆范围内（射线法）
        /// </summary>
        public static bool PolygonIsInCnZone(double lat, double lng)
        {
            bool inside = false;
            int n = CnZone.GetLength(0);
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                double xi = CnZone[i, 0], yi = CnZone[i, 1], xj = CnZone[j, 0], yj = CnZone[j, 1];
                if ((yi > lat) != (yj > lat) && lng < (xj - xi) * (lat - yi) / (yj - yi) + xi)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
