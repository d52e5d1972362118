using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Comm.VideoEnum;
using Client.DataPool;

namespace Client.GIS.Example
{
    /// <summary>
    /// 示例：主程序的部分（设备池、权限、窗口和菜单）
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            AddDevice("10001", "在线设备", 1, 39.9087, 116.3975);
            AddDevice("10002", "离线设备", 0, 39.9150, 116.4040);
            AddDevice("10003", "无定位设备", 1, 0, 0);
            Utils.UserRoles.AddRange(new[] { "VIDEOMONITOR", "AUDIOCALL", "AUDIOMONITOR" });
            Application.Run(CreateMainForm());
        }

        static void AddDevice(string devId, string name, int nOnline, double lat, double lng)
        {
            NodeModeEx node = new NodeModeEx();
            node.oDvsModel = new DvsModel { szIDNO = devId, szName = name, nOnline = nOnline, nWeiDu = lat, nJingDu = lng };
            node.oGPSVehicleModel = new GPSVehicleModel { DeviceId = devId, nWeiDu = lat, nJingDu = lng, GpsTime = DateTime.Now, uiSpeed = 36, uiNetWorkType = 4, battery = 80 };
            node.oDeviceInfoModel = nOnline != 0 ? new DeviceInfoModel() : null;
            TreeNodeDataPool.Add(NodeType.mediaDevice, node);
        }

        static Form CreateMainForm()
        {
            Form form = new Form { Text = "Client.GIS", Width = 1000, Height = 600 };
            UC_GisMain gisMain = new UC_GisMain { Dock = DockStyle.Fill };
            gisMain.OnDrawCircleResponse += list => Console.WriteLine("DrawCircle: " + list.Count);
            gisMain.OnResposeMapOptType += (type, devId, channel) => Console.WriteLine(type + " " + devId + " " + channel);
            bool isTraffic = false;
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(LanguageParse.GetContentByKey("37001"), null, (s, e) => gisMain.showDev2Map(true));
            menu.Items.Add(LanguageParse.GetContentByKey("37002"), null, (s, e) => gisMain.showDev2Map(false));
            menu.Items.Add(LanguageParse.GetContentByKey("97006"), null, (s, e) => gisMain.AddMapFence());
            menu.Items.Add(LanguageParse.GetContentByKey("37003"), null, (s, e) => gisMain.DrawCircle());
            menu.Items.Add(LanguageParse.GetContentByKey("37004"), null, (s, e) => gisMain.Distance());
            menu.Items.Add(LanguageParse.GetContentByKey("37005"), null, (s, e) => gisMain.ShowTraffic(isTraffic = !isTraffic));
            menu.Items.Add(LanguageParse.GetContentByKey("37006"), null, (s, e) => new frmGisContentConfig().ShowDialog());
            menu.Items.Add(LanguageParse.GetContentByKey("37007"), null, (s, e) => CreatePlayerForm().Show());
            form.Controls.Add(gisMain);
            form.Controls.Add(menu);
            form.MainMenuStrip = menu;
            return form;
        }

        static Form CreatePlayerForm()
        {
            Form form = new Form { Text = LanguageParse.GetContentByKey("37007"), Width = 900, Height = 560 };
            UC_GisPlayer player = new UC_GisPlayer { Dock = DockStyle.Fill };
            player.oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.mediaDevice, "10001");
            form.Controls.Add(player);
            form.Shown += (s, e) =>
            {
                List<GPSModel> track = new List<GPSModel>();
                DateTime start = DateTime.Now.AddMinutes(-10);
                for (int i = 0; i < 6; i++)
                {
                    track.Add(new GPSModel { devId = "10001", lat = 39.9087 + i * 0.001, lng = 116.3975 + i * 0.0015, gpsTime = start.AddMinutes(i), speed = 30, direct = 45, accuracy = 10 });
                }
                player.GpsModelList = track;
                player.PlayBack(50);
                player.Play();
            };
            return form;
        }
    }
}
