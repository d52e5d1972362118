/*
 * Unit tests for the shared helpers and the static device pool: coordinate correction, distances,
 * time formatting, compass sectors, text lookup, JSON parsing, web calls with no server, and the
 * online/offline split of pooled devices.
 */
using System;
using System.Collections.Generic;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Comm.VideoEnum;
using Client.DataPool;
using Xunit;

namespace Client.GIS.Tests
{
    public class CommTests
    {
        [Fact]
        public void Correction_OnlyInsideTheZone()
        {
            // Only the first point lies inside the zone; the other two are expected to fall
            // outside it.
            Assert.True(PointConvert.PolygonIsInCnZone(39.9087, 116.3975));
            Assert.False(PointConvert.PolygonIsInCnZone(47.92, 106.92));
            Assert.False(PointConvert.PolygonIsInCnZone(35.68, 139.69));
            // Type 2 shifts the point by a small amount, north by 0.0010 to 0.0018 and east by
            // 0.0058 to 0.0066, while type 1 returns it unchanged.
            double[] gcj = Utils.GetCorrect(39.9087, 116.3975, 2);
            Assert.InRange(gcj[0] - 39.9087, 0.0010, 0.0018);
            Assert.InRange(gcj[1] - 116.3975, 0.0058, 0.0066);
            Assert.Equal(new[] { 39.9087, 116.3975 }, Utils.GetCorrect(39.9087, 116.3975, 1));
        }

        [Fact]
        public void Distance_InKilometresAndMetres()
        {
            // GetDistance takes latitude before longitude and returns kilometres; Distance takes
            // longitude first and returns metres, so the arguments are swapped and the result is
            // scaled by 1000.
            double km = Utils.GetDistance(39.9042, 116.4074, 31.2304, 121.4737);
            Assert.InRange(km, 1060, 1075);
            Assert.Equal(km * 1000, Utils.Distance(116.4074, 39.9042, 121.4737, 31.2304), 6);
        }

        [Fact]
        public void TimeStampAndDateSpan()
        {
            // One and a half seconds after the UTC epoch gives 1500, so the stamp is in
            // milliseconds.
            Assert.Equal(1500, Utils.GetTimeStamp(new DateTime(1970, 1, 1, 0, 0, 1, 500, DateTimeKind.Utc)));
            DateTime start = new DateTime(2026, 1, 1, 8, 0, 0);
            // Argument order does not matter; zero days and hours are left out, but zero seconds
            // are still written, as in "5分0秒".
            Assert.Equal("1天2小时3分4秒", Utils.ExecDateDiff(start.AddDays(1).AddHours(2).AddMinutes(3).AddSeconds(4), start));
            Assert.Equal("5分0秒", Utils.ExecDateDiff(start, start.AddMinutes(5)));
        }

        /// <summary>
        /// The edges sit between 22 and 23 and between 337 and 338, so each named direction covers
        /// a 45-degree sector centred on it.
        /// </summary>
        [Theory]
        [InlineData(0, "北"), InlineData(22, "北"), InlineData(23, "东北"), InlineData(337, "西北"), InlineData(338, "北"), InlineData(180, "南")]
        public void Direction_SectorEdges(int heading, string name)
        {
            Assert.Equal(name, Utils.GetDirection(heading));
        }

        [Fact]
        public void Texts_UnknownKeysAndNumbersStayAsTheyAre()
        {
            Assert.Equal("GPS时间", LanguageParse.GetContentByKey("1007"));
            // An unknown key and an unknown network number both come back as their own text.
            Assert.Equal("no-such-key", LanguageParse.GetContentByKey("no-such-key"));
            Assert.Equal("4G", TxtParse.GetNetWorkType(4));
            Assert.Equal("99", TxtParse.GetNetWorkType(99));
        }

        [Fact]
        public void JsonToObject_BadTextGivesNull()
        {
            // Broken JSON yields null rather than an exception.
            Assert.Null(JsonHelper.JsonToObject<List<double[]>>("[[30.5,"));
            Assert.Null(JsonHelper.JsonToObject<UserMarkerModel>("not json"));
        }

        [Fact]
        public void GetList_NoServerGivesNull()
        {
            // Starting and then stopping the listener leaves the web API setting pointing at a
            // closed port.
            using (System.Net.HttpListener listener = Ui.ListenWebApi())
            {
                listener.Stop();
            }
            Assert.Null(Utils.GetList("DeleteFace?FaceId=1"));
            Assert.Equal(string.Empty, Utils.GetAddress(1, "30.5", "114.3"));
        }

        [Fact]
        public void DevicePool_OnlineSplitAndLookUp()
        {
            // nOnline 1 is online, 3 is alarm and 0 is offline; alarm devices are counted as
            // online.
            Ui.AddDevice("pool-on", 1, 1, 1);
            Ui.AddDevice("pool-alarm", 3, 1, 1);
            Ui.AddDevice("pool-off", 0, 1, 1);
            Assert.Contains(TreeNodeDataPool.GetDevOnlineList(true), x => x.oDvsModel.szIDNO == "pool-alarm");
            Assert.DoesNotContain(TreeNodeDataPool.GetDevOnlineList(true), x => x.oDvsModel.szIDNO == "pool-off");
            Assert.Contains(TreeNodeDataPool.GetDevOnlineList(false), x => x.oDvsModel.szIDNO == "pool-off");
            Assert.DoesNotContain(TreeNodeDataPool.GetDevOnlineList(false), x => x.oDvsModel.szIDNO == "pool-on");
            Assert.Equal("pool-on", TreeNodeDataPool.GetDvsNodeModeEx(NodeType.mediaDevice, "pool-on").oDvsModel.szIDNO);
            // Lookups are keyed by node type, so the same id under a different type finds nothing.
            Assert.Null(TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DVS, "pool-on"));
            Assert.Equal(string.Empty, TreeNodeDataPool.GetDevName("pool-unknown"));
        }
    }
}
