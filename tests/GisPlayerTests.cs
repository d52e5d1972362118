/*
 * UI tests for the track player: which map page it opens, filtering of bad fixes, sorting by time,
 * the play timer, and checks on the play interval.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.VideoEnum;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Client.GIS.Tests
{
    public class GisPlayerTests
    {
        /// <summary>
        /// Builds a fix for track-1 stamped minute minutes after midnight today, so the minute sets
        /// the order in the track.
        /// </summary>
        static GPSModel Fix(double lat, double lng, double accuracy, int minute)
        {
            return new GPSModel { devId = "track-1", lat = lat, lng = lng, accuracy = accuracy, gpsTime = DateTime.Today.AddMinutes(minute) };
        }

        [Fact]
        public void Player_OpensThePlayPageOfTheStandInMap()
        {
            Ui.Run(() =>
            {
                UC_GisPlayer player = new UC_GisPlayer();
                Assert.Equal(MapPageType.Play, Ui.Field<UC_GisMain>(player, "uC_GisMain1").MapPageType);
            });
            Uri play = new Uri(Utils.GetMapUrl(MapPageType.Play));
            Uri page = new Uri(Utils.GetMapUrl(MapPageType.Default));
            // The play page and the default page share one local HTML file that must exist on
            // disk; the URLs differ elsewhere.
            Assert.NotEqual(page, play);
            Assert.Equal(page.LocalPath, play.LocalPath);
            Assert.True(File.Exists(page.LocalPath));
        }

        [Fact]
        public void PlayBack_DropsZeroCoordinatesAndWorseAccuracy()
        {
            GPSModel first = Fix(30.5, 114.3, 10, 0), atLimit = Fix(30.7, 114.5, 50, 4);
            Ui.Run(() =>
            {
                using (UC_GisPlayer player = new UC_GisPlayer())
                {
                    // Fixes with a zero latitude or longitude go, as does the one at accuracy 51;
                    // accuracy exactly 50 is kept, so the limit is inclusive.
                    player.GpsModelList = new List<GPSModel> { first, Fix(0, 114.3, 10, 1), Fix(30.5, 0, 10, 2), Fix(30.6, 114.4, 51, 3), atLimit };
                    player.PlayBack(50);
                    Assert.Equal(new[] { first, atLimit }, player.GpsModelList);
                }
            });
        }

        [Fact]
        public void Play_SortsTheTrackAndCorrectsNoFixTwice_ASingleFixStartsNoTimer()
        {
            LocalConfig.RunConfig.MapType = MapType.kingstonDigital;
            GPSModel a = Fix(30.5, 114.3, 10, 2), b = Fix(30.6, 114.4, 10, 0), c = Fix(30.7, 114.5, 10, 1);
            NodeModeEx node = Ui.AddDevice("track-1", 1, 30.5, 114.3);
            GPSModel single = Fix(30.5, 114.3, 10, 0);
            Ui.Run(() =>
            {
                UC_GisPlayer player = new UC_GisPlayer();
                using (Ui.Show(player))
                {
                    Timer timer = Ui.Field<Timer>(player, "timer_GpsRun");
                    // Given in minute order 2, 0, 1, the list is expected back as b, c, a.
                    player.GpsModelList = new List<GPSModel> { a, b, c };
                    player.Play();
                    Assert.True(Ui.WaitFor(() => timer.Enabled));
                    timer.Stop();
                    Assert.Equal(new[] { b, c, a }, player.GpsModelList);
                    // Playing twice under this map type must leave the coordinates unchanged, so
                    // no correction is applied at either start.
                    player.Play();
                    Assert.True(Ui.WaitFor(() => timer.Enabled));
                    timer.Stop();
                    Assert.Equal((30.6, 114.4), (b.lat, b.lng));

                    player.oCureNodeModeEx = node;
                    player.GpsModelList = new List<GPSModel> { single };
                    player.Play();
                    // A single fix has nothing to step through, so the timer never starts and the
                    // device keeps nOnline 1.
                    Assert.False(Ui.WaitFor(() => timer.Enabled, 500));
                    Assert.Equal((30.5, 114.3), (single.lat, single.lng));
                    Assert.Equal(1, node.oDvsModel.nOnline);
                }
            });
        }

        [Fact]
        public void SetPlayTime_ZeroThrows()
        {
            Ui.Run(() =>
            {
                using (UC_GisPlayer player = new UC_GisPlayer())
                {
                    // Any ArgumentException subtype passes.
                    Assert.ThrowsAny<ArgumentException>(() => player.SetPlayTime(0));
                }
            });
        }
    }
}
