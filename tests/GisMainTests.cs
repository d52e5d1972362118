/*
 * UI tests for the main map control, each run on an STA thread through Ui.Run against the static
 * device pool and settings. They cover alarms, showing devices on the map, popup content by
 * settings and roles, menu clicks, circle selection, the fence panel, adding and deleting fences,
 * and uploading a host location.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.VideoEnum;
using Client.CommUI;
using Client.DataPool;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Client.GIS.Tests
{
    public class GisMainTests
    {
        [Fact]
        public void SetVechileAlarm_TurnsThePooledNodeToAlarm_UnknownDeviceChangesNothing()
        {
            NodeModeEx node = Ui.AddDevice("alarm-1", 1, 39.9, 116.4);
            Ui.Run(() =>
            {
                using (UC_GisMain gis = new UC_GisMain())
                {
                    gis.SetVechileAlarm(new DevAlarmModel { DeviceId = "alarm-1", GPSVehicleModel = new GPSVehicleModel { nWeiDu = 39.91, nJingDu = 116.41 } });
                    gis.SetVechileAlarm(new DevAlarmModel { DeviceId = "alarm-unknown", GPSVehicleModel = new GPSVehicleModel() });
                }
            });
            // The known device turns to alarm (nOnline 3); the unknown id must not throw.
            Assert.Equal(3, node.oDvsModel.nOnline);
        }

        [Fact]
        public void ShowDev2Map_PoolsDevicesWithAFix_OnlineOnlyTakesOfflineOut_AllBringsThemBack()
        {
            // A device at 0,0 counts as having no fix and must never be pooled.
            Ui.AddDevice("show-nofix", 1, 0, 0);
            Ui.AddDevice("show-off", 0, 30.3, 114.3);
            Ui.AddDevice("show-on", 1, 30.1, 114.1);
            Ui.AddDevice("show-alarm", 3, 30.2, 114.2);
            Ui.Run(() =>
            {
                UC_GisMain gis = new UC_GisMain();
                using (Ui.Show(gis))
                {
                    gis.showDev2Map(true);
                    // Pooling happens later than the call, so WaitFor pumps messages until every
                    // device with a fix shows up.
                    Assert.True(Ui.WaitFor(() => new[] { "show-off", "show-on", "show-alarm" }.All(MonitorVehicleDataPool.DeviceIdExis)));
                    Assert.False(MonitorVehicleDataPool.DeviceIdExis("show-nofix"));
                    // false means online only: the offline device leaves the pool and online ones
                    // stay.
                    gis.showDev2Map(false);
                    Assert.True(Ui.WaitFor(() => !MonitorVehicleDataPool.DeviceIdExis("show-off")));
                    Assert.True(MonitorVehicleDataPool.DeviceIdExis("show-on"));
                    gis.showDev2Map(true);
                    Assert.True(Ui.WaitFor(() => MonitorVehicleDataPool.DeviceIdExis("show-off")));
                }
            });
        }

        [Fact]
        public void GetVehileContent_FollowsTheSettingsRolesAndProps()
        {
            // Only the device name is switched on, so the id and the other fields must not appear.
            LocalConfig.RunConfig.GisContentModel = new GisContentModel { LastGpsTime = false, Speed = false, NetWork = false, DeviceId = false, LngLat = false, Status = false, DeviceName = true };
            NodeModeEx node = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "d'1", szName = "<b>car</b>", Props = new DevPropsModel { EnableVideo = false, EnableAudioCall = true, EnableAudio = true } } };
            Utils.UserRoles.Clear();
            Utils.UserRoles.AddRange(new[] { "VIDEOMONITOR", "AUDIOCALL" });
            Ui.Run(() =>
            {
                using (UC_GisMain gis = new UC_GisMain())
                {
                    string content = gis.GetVehileContent(0, 0, node);
                    // The name is HTML-encoded, so a raw tag never reaches the page.
                    Assert.Contains("设备名称:&lt;b&gt;car&lt;/b&gt;", content);
                    Assert.DoesNotContain("<b>", content);
                    Assert.DoesNotContain("设备ID", content);
                    // Button 0 is missing despite the VIDEOMONITOR role because Props disables
                    // video.
                    Assert.DoesNotContain("',0,0)", content);
                    Assert.Contains("MarkerMenuClick('d\\u00271',1,0)", content);
                    // Button 2 needs the AUDIOMONITOR role, which is not yet granted.
                    Assert.DoesNotContain("',2,0)", content);

                    // With Props null, no device limits apply, so roles alone decide and buttons 0
                    // and 2 both appear.
                    node.oDvsModel.Props = null;
                    Utils.UserRoles.Add("AUDIOMONITOR");
                    content = gis.GetVehileContent(0, 0, node);
                    Assert.Contains("',0,0)", content);
                    Assert.Contains("',2,0)", content);

                    // A virtual device gets no menu at all.
                    node.oDvsModel.nDevType = DeviceType.virtualDev;
                    Assert.DoesNotContain("MarkerMenuClick", gis.GetVehileContent(0, 0, node));

                    LocalConfig.RunConfig.GisContentModel = null;
                    // With no settings saved, the default layout puts the encoded name in an h3
                    // heading.
                    Assert.Contains("&lt;b&gt;car&lt;/b&gt;</h3>", gis.GetVehileContent(0, 0, node));
                }
            });
        }

        [Fact]
        public void OnClickMenu_MapsTheButtonNumberToTheEventType()
        {
            List<UC_DeviceTree.EventType> types = new List<UC_DeviceTree.EventType>();
            Ui.Run(() =>
            {
                using (UC_GisMain gis = new UC_GisMain())
                {
                    gis.OnResposeMapOptType += (type, devId, channel) => types.Add(type);
                    // Menu numbers 0 to 3 map to RealVideo, Talk, ListenIn and None, in that
                    // order.
                    for (int menu = 0; menu < 4; menu++)
                    {
                        gis.OnClickMenu("d1", menu, 0);
                    }
                }
            });
            Assert.Equal(new List<UC_DeviceTree.EventType> { UC_DeviceTree.EventType.RealVideo, UC_DeviceTree.EventType.Talk, UC_DeviceTree.EventType.ListenIn, UC_DeviceTree.EventType.None }, types);
        }

        [Fact]
        public void OnDrawCircle_SelectsTheDevicesStrictlyInsideTheRadius_SkipsThoseWithNoFix()
        {
            // A device with no GPS model must be skipped rather than throw.
            TreeNodeDataPool.Add(NodeType.mediaDevice, new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "circle-nogps" }, oDeviceInfoModel = new DeviceInfoModel() });
            Ui.AddDevice("circle-near", 1, 10.0, 10.001);
            Ui.AddDevice("circle-far", 1, 10.0, 10.01);
            // Distance takes longitude first, so this is the gap to circle-near, 0.001 degrees
            // east at latitude 10, roughly 110 m; circle-far is ten times as far.
            double nearDistance = Utils.Distance(10.0, 10.0, 10.001, 10.0);
            Ui.Run(() =>
            {
                UC_GisMain gis = new UC_GisMain();
                using (Ui.Show(gis))
                {
                    List<List<NodeModeEx>> responses = new List<List<NodeModeEx>>();
                    gis.OnDrawCircleResponse += list => responses.Add(list);
                    // A radius exactly equal to the distance selects nothing, so no response
                    // arrives within 500 ms: the test is strict.
                    gis.OnDrawCircle(10.0, 10.0, nearDistance);
                    Assert.False(Ui.WaitFor(() => responses.Count > 0, 500));
                    // One metre more takes in circle-near only.
                    gis.OnDrawCircle(10.0, 10.0, nearDistance + 1);
                    Assert.True(Ui.WaitFor(() => responses.Count > 0));
                    Assert.Equal(new[] { "circle-near" }, responses[0].Select(x => x.oDvsModel.szIDNO));
                }
            });
        }

        [Fact]
        public void FencePanel_AddMapFenceToggles_RealVideoHidesIt()
        {
            Ui.Run(() =>
            {
                UC_GisMain gis = new UC_GisMain();
                using (Ui.Show(gis))
                {
                    Control panel = Ui.Find<UC_FaceManage>(gis, "UCFace");
                    Assert.False(panel.Visible);
                    // Each call toggles the fence panel: shown, hidden, then shown again before
                    // DisplayMapFeance(true) hides it.
                    gis.AddMapFence();
                    Assert.True(panel.Visible);
                    gis.AddMapFence();
                    Assert.False(panel.Visible);
                    gis.AddMapFence();
                    gis.DisplayMapFeance(true);
                    Assert.False(panel.Visible);
                }
            });
        }

        /// <summary>
        /// Walks the control tree depth-first and collects every fence item, however deeply nested.
        /// </summary>
        static List<UC_FaceItem> FaceItems(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => c is UC_FaceItem item ? new List<UC_FaceItem> { item } : FaceItems(c)).ToList();
        }

        [Fact]
        public void OnAddMapFence_ListsTheFenceOnlyWhenConfirmedWithAName()
        {
            Ui.Run(() =>
            {
                UC_GisMain gis = new UC_GisMain();
                using (Ui.Show(gis))
                using (Timer timer = new Timer { Interval = 50 })
                {
                    // The name dialog is modal and blocks OnAddMapFence, so a timer on the same UI
                    // thread answers it from a queue; any dialog with no queued answer is
                    // cancelled and counted in unexpected.
                    Queue<Action<frmEditFace>> answers = new Queue<Action<frmEditFace>>();
                    int unexpected = 0;
                    timer.Tick += (s, e) =>
                    {
                        frmEditFace dialog = Application.OpenForms.OfType<frmEditFace>().FirstOrDefault(f => f.Visible);
                        if (dialog == null) return;
                        if (answers.Count == 0) { unexpected++; Ui.Find<Button>(dialog, "btnCancel").PerformClick(); return; }
                        answers.Dequeue()(dialog);
                    };
                    timer.Start();
                    Action<frmEditFace, string, string> answer = (dialog, name, button) =>
                    {
                        Ui.Find<TextBox>(dialog, "txtFaceName").Text = name;
                        Ui.Find<Button>(dialog, button).PerformClick();
                    };
                    // A single space trims to empty, so the dialog stays open and the next answer
                    // fills in the real name; Assert.Empty then proves both answers were used.
                    answers.Enqueue(d => answer(d, " ", "btnOK"));
                    answers.Enqueue(d => answer(d, "fence A", "btnOK"));
                    gis.OnAddMapFence("[[30.5,114.3],[30.6,114.4],[30.7,114.3]]");
                    Assert.Empty(answers);
                    FaceModel fence = Assert.Single(FaceItems(gis)).oCureFaceModel;
                    Assert.Equal("fence A", fence.FaceName);
                    // Each JSON pair is read as latitude then longitude.
                    Assert.Equal(new[] { 30.5, 30.6, 30.7 }, fence.pointList.Select(p => p.lat));
                    Assert.Equal(114.4, fence.pointList[1].lng);

                    answers.Enqueue(d => answer(d, "fence B", "btnCancel"));
                    // A cancelled dialog adds nothing, and empty or null text must not open a
                    // dialog at all, which the zero count of unexpected answers confirms.
                    gis.OnAddMapFence("[[1,2],[3,4],[5,6]]");
                    gis.OnAddMapFence("");
                    gis.OnAddMapFence(null);
                    Assert.Single(FaceItems(gis));
                    Assert.Equal(0, unexpected);
                }
            });
        }

        [Fact]
        public async Task DeleteFence_LeavesTheListAndAsksTheServer()
        {
            using (HttpListener listener = Ui.ListenWebApi())
            {
                string request = null;
                // Serves one request and records its path and query so the test can check what the
                // delete sent.
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    request = context.Request.Url.PathAndQuery;
                    context.Response.Close();
                });
                Ui.Run(() =>
                {
                    UC_GisMain gis = new UC_GisMain();
                    using (Ui.Show(gis))
                    {
                        // Shows the fence panel first so the added item and its delete button are
                        // laid out.
                        gis.AddMapFence();
                        Ui.Find<UC_FaceManage>(gis, "UCFace").Add(new FaceModel { FaceId = 42, FaceName = "fence", pointList = new List<locationModel>() });
                        Application.DoEvents();
                        Ui.Find<Button>(Assert.Single(FaceItems(gis)), "btnDelete").PerformClick();
                        Assert.Empty(FaceItems(gis));
                    }
                });
                // Waits at most five seconds for the request; if the timeout wins, the check fails
                // instead of hanging.
                Assert.Same(server, await Task.WhenAny(server, Task.Delay(5000)));
                Assert.Equal("/DeleteFace?FaceId=42", request);
            }
        }

        [Fact]
        public void OnHostLocation_SendsTheUploadAndSetsTheCurrentNode()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetClient.log");
            File.Delete(log);
            NodeModeEx node = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "host-1" } };
            // OnHostLocation acts on this static current node; the finally block resets it so
            // later tests do not see it.
            Utils.oCureNodeModeEx = node;
            try
            {
                Ui.Run(() =>
                {
                    using (UC_GisMain gis = new UC_GisMain())
                    {
                        // Longitude comes first here, latitude second.
                        gis.OnHostLocation(114.3, 30.5);
                    }
                });
            }
            finally
            {
                Utils.oCureNodeModeEx = null;
            }
            // The log must hold exactly one tab-separated line: field 2 is the command and field 3
            // the JSON it sent.
            string[] line = Assert.Single(File.ReadAllLines(log)).Split('\t');
            Assert.Equal("gpsUpload", line[2]);
            GPSModel sent = JsonHelper.JsonToObject<GPSModel>(line[3]);
            Assert.Equal(("host-1", 114.3, 30.5), (sent.devId, sent.lng, sent.lat));
            Assert.Equal((114.3, 30.5), (node.oGPSVehicleModel.nMapJingDu, node.oGPSVehicleModel.nMapWeiDu));
            // The node's GPS time is set to the moment of the call.
            Assert.True((DateTime.Now - node.oGPSVehicleModel.GpsTime).TotalMinutes < 1);
        }
    }
}
