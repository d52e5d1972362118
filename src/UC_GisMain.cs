/*
 * Hosts a web map page in an embedded browser and links it to the rest of the client. C# calls
 * named script functions through RunJavaScript, and because this control is the browser's
 * scripting object, page script can call back into its public methods such as OnDrawCircle,
 * OnAddMapFence, OnClickMenu and OnHostLocation. Device positions from the device tree and GPS
 * updates go through an optional coordinate correction into a MarkerModel, which carries an HTML
 * popup and is sent as JSON to addMarker or updateMarker. MonitorVehicleDataPool records which
 * devices already have a marker, so showDev2Map adds each device only once and DelVechile clears
 * that record. Fence polygons drawn on the map are named in a dialog and kept in the side face
 * panel, whose events drive the matching script calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using Client.Comm;
using Client.Comm.Model;
using Client.DataPool;
using Client.GIS.model;
using DevComponents.DotNetBar;
using Client.CommUI;
using Client.Comm.Language;
using VideoEnum = Client.Comm.VideoEnum;
namespace Client.GIS
{
    [ComVisible(true)]
    public partial class UC_GisMain : UserControl
    {
        /// <summary>
        /// Raised by OnClickMenu when a popup button asks for video, talk or listen on a device;
        /// subscribers receive the event type, device id and channel.
        /// </summary>
        public event ResposeMapOptTypeDelegate OnResposeMapOptType = null;
        /// <summary>
        /// Raised on the UI thread with the devices found inside a circle drawn on the map; it is
        /// not raised when no device falls inside.
        /// </summary>
        public event DrawCircleDelegate OnDrawCircleResponse = null;
        public bool isPlayback = false;
        /// <summary>
        /// Read once in UC_GisMain_Load to choose the page URL, so it must be set before the
        /// control is first loaded; changing it later does not reload the map.
        /// </summary>
        public VideoEnum.MapPageType MapPageType = VideoEnum.MapPageType.Default;

        public UC_GisMain()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Loads the map page and wires the fence panel's events. Because the page is only
        /// requested here, script calls made before the document has loaded have no functions to
        /// reach.
        /// </summary>
        private void UC_GisMain_Load(object sender, EventArgs e)
        {
            string mapUrl = Utils.GetMapUrl(this.MapPageType);
            webBrowser1.Url = new Uri(mapUrl);
            webBrowser1.ScriptErrorsSuppressed = true;
            // Exposing this control as ObjectForScripting is why the class carries
            // ComVisible(true): page script reaches its public methods through window.external.
            webBrowser1.ObjectForScripting = this; //允许JS访问
            this.Cursor = Cursors.Default;
            UCFace.OnCreateFace += new EventHandler<MouseEventArgs>(UCFace_OnCreateFace);
            UCFace.OnDeleteFace += new UC_FaceManage.DeleteFaceDelegate(UCFace_OnDeleteFace);
            UCFace.OnClickFace += new UC_FaceManage.ClickFaceDelegate(UCFace_OnClickFace);
        }
        /// <summary>
        /// Holds the result of the last script call that ran on the UI thread. It is shared by
        /// every call, so a call that does not invoke script returns whatever an earlier call left
        /// here.
        /// </summary>
        object ResultObject = null;

        /// <summary>
        /// 运行JS
        /// </summary>
        /// <param name="method"></param>
        public object RunJavaScript(string sFunctionName, params object[] inputParams )
        {
            try
            {
                // The browser may only be touched on its own thread. A call from another thread
                // queues the same call with BeginInvoke and returns at once, without waiting, so
                // its return value is the previous ResultObject and not the result of this call.
                if (webBrowser1.InvokeRequired)
                {
                    TheadHandle handle = new TheadHandle(RunJavaScript);
                    this.webBrowser1.BeginInvoke(handle, new object[] { sFunctionName, inputParams });
                }
                else
                {
                    // A null parameter array invokes the function with no arguments. A non-null
                    // but empty array invokes nothing and leaves ResultObject unchanged.
                    if (inputParams != null)
                    {
                        if (inputParams.Length != 0)
                        {
                            ResultObject = webBrowser1.Document.InvokeScript(sFunctionName, inputParams);
                        }
                    }
                    else
                    {
                        ResultObject = webBrowser1.Document.InvokeScript(sFunctionName);
                    }

                }
            }
            catch (Exception ee)
            {
                // Script failures, such as a missing function or a document that has not loaded,
                // are logged and swallowed; the caller gets the last stored result.
                LogManager.WriteErrorLog(ee.Message);
            }
            return ResultObject;
        }

        /// <summary>
        /// 添加车辆
        /// </summary>
        /// <param name="sMarkerModel"></param>
        private void DoAddExtMarker(NodeModeEx oNodeModeEx, bool isPanTo)
        {
            // Runs on a thread-pool thread through addExtMarker, so each script call below is
            // marshalled back to the browser thread by RunJavaScript.
            if (oNodeModeEx == null || oNodeModeEx.oGPSVehicleModel == null)
                return;
            double Lat = oNodeModeEx.oGPSVehicleModel.nWeiDu;
            double Lng = oNodeModeEx.oGPSVehicleModel.nJingDu;
            // Positions inside the zone tested by PolygonIsInCnZone are converted with
            // Utils.GetCorrect mode 2, which returns latitude at index 0 and longitude at index 1.
            // The same step is repeated in the UpdateVechile overloads and in SetVechileAlarm so
            // that every marker uses the same coordinate frame.
            if (PointConvert.PolygonIsInCnZone(Lat,Lng))
            {
                double[] result = Utils.GetCorrect(Lat, Lng, 2);
                Lat = result[0];
                Lng = result[1];
            }
            MarkerModel oMarkerModel = GetMarkerModel(Lat, Lng, oNodeModeEx);
            string scrObject = JsonHelper.ObjectToJson(oMarkerModel, false);
            // A zero latitude or longitude after correction is treated as having no fix, and no
            // marker is drawn. Panning only follows a marker that was actually added.
            if (Lat != 0 && Lng != 0)
            {
                RunJavaScript("addMarker", new object[] { scrObject });
                if (isPanTo==true)
                {
                    PanToVechile(oNodeModeEx);
                }
            }
        }
        /// <summary>
        /// Builds the JSON payload for one marker. Colour and icon come from nOnline: 1 gives a
        /// blue marker, 0 gives light gray, and any other value, such as the 3 set by
        /// SetVechileAlarm, gives a red spinning warning icon. Returns null when the node is null.
        /// </summary>
        private Client.GIS.model.MarkerModel GetMarkerModel(double lat,double lng,NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx == null)
                return null;
            MarkerModel oMarkerModel = new MarkerModel();
            oMarkerModel.lat = lat;
            oMarkerModel.lng = lng;
            oMarkerModel.devId = oNodeModeEx.oDvsModel.szIDNO;
            oMarkerModel.devName = oNodeModeEx.oDvsModel.szName;
            oMarkerModel.ico = MarkerModel.icon.user;
            oMarkerModel.spin = false;
            oMarkerModel.icoColor = "#ffffff";
            oMarkerModel.permanent = true;
            oMarkerModel.tipText = oNodeModeEx.oDvsModel.szName;
            // The popup HTML is built from the device node itself, so the latitude and longitude
            // shown in it are the raw GPS values and not the corrected lat and lng passed in.
            oMarkerModel.popuText = GetVehileContent(lat, lng,oNodeModeEx);
            if (oNodeModeEx.oDvsModel.nOnline == 1)
            {
                oMarkerModel.mColor = "blue";
            }
            else if (oNodeModeEx.oDvsModel.nOnline == 0)
            {
                oMarkerModel.mColor = "lightgray";
            }
            else
            {
                oMarkerModel.icoColor = "#ffffff";
                oMarkerModel.mColor = "red";
                oMarkerModel.spin = true;
                oMarkerModel.ico = MarkerModel.icon.warning;
            }
            return oMarkerModel;
        }
        /// <summary>
        /// Starts DoAddExtMarker asynchronously through the delegate's BeginInvoke and returns at
        /// once. With no callback, the marker may appear after this method has returned, and an
        /// exception thrown there is not seen by the caller.
        /// </summary>
        public void addExtMarker(NodeModeEx oNodeModeEx, bool isPanTo)
        {
            addExtMarkerDelegate handle = new addExtMarkerDelegate(DoAddExtMarker);
            handle.BeginInvoke(oNodeModeEx, isPanTo, null, null);

        }

        /// <summary>
        /// 删除车辆
        /// </summary>
        /// <param name="sDeviceId"></param>
        public void DelVechile(NodeModeEx oNodeModeEx)
        {
            // Removes the marker and also forgets the device in MonitorVehicleDataPool, so a later
            // showDev2Map call will add it again.
            string DeviceId = oNodeModeEx.oDvsModel.szIDNO;
            RunJavaScript("delMarker", new object[] { DeviceId });
            MonitorVehicleDataPool.Remove(DeviceId);

        }
        /// <summary>
        /// 定位到车辆
        /// </summary>
        public void PanToVechile(NodeModeEx oNodeModeEx)
        {
            string DeviceId = oNodeModeEx.oDvsModel.szIDNO;
            // Centres the map on the device's marker at a fixed zoom level of 13.
            int zoom = 13;
            RunJavaScript("markerPan", new object[] { DeviceId, zoom });

        }
        /// <summary>
        /// 从GPS服务器接收最新的坐标点更新Marker
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        public void UpdateVechile(GPSVehicleModel oGPSVehicleModel)
        {
            if (oGPSVehicleModel != null)
            {
                // The GPS message carries only a device id, so the tree node is looked up to
                // supply name, status and popup fields. If no node is found, GetMarkerModel
                // returns null and the null check below skips the update.
                NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.mediaDevice, oGPSVehicleModel.DeviceId);
              
                double Lat = oGPSVehicleModel.nWeiDu;
                double Lng = oGPSVehicleModel.nJingDu;
                if (PointConvert.PolygonIsInCnZone(Lat, Lng))
                {
                    double[] result = Utils.GetCorrect(Lat, Lng, 2);
                    Lat = result[0];
                    Lng = result[1];
                }
                MarkerModel oMarkerModel = GetMarkerModel(Lat, Lng, oNodeModeEx);
                string scrObject = JsonHelper.ObjectToJson(oMarkerModel, false);
                if (oMarkerModel != null && Lat != 0 && Lng != 0)
                {
                    RunJavaScript("updateMarker", new object[] { scrObject });
                }
                
            }
        }
        /// <summary>
        /// 从设备树更新坐标点
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        public void UpdateVechile(NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx != null)
            {
                // This overload takes its position from the device record in the tree instead of
                // from a GPS message, so the marker reflects the last position known to the tree.
                double Lat = oNodeModeEx.oDvsModel.nWeiDu;
                double Lng = oNodeModeEx.oDvsModel.nJingDu;
                if (PointConvert.PolygonIsInCnZone(Lat, Lng))
                {
                    double[] result = Utils.GetCorrect(Lat, Lng, 2);
                    Lat = result[0];
                    Lng = result[1];
                }
                MarkerModel oMarkerModel = GetMarkerModel(Lat, Lng, oNodeModeEx);

                string scrObject = JsonHelper.ObjectToJson(oMarkerModel, false);
                if (Lat != 0 && Lng != 0)
                {
                    RunJavaScript("updateMarker", new object[] { scrObject });
                }

            }
        }
        /// <summary>
        /// 设置报警
        /// </summary>
        /// <param name="oAlarmModel"></param>
        public void SetVechileAlarm(DevAlarmModel oAlarmModel)
        {
            // Looks up the device for the alarm. Alarms for unknown devices are ignored.
            NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.mediaDevice, oAlarmModel.DeviceId);
            if (oNodeModeEx != null)
            {
                double Lat = oAlarmModel.GPSVehicleModel.nWeiDu;
                double Lng = oAlarmModel.GPSVehicleModel.nJingDu;
                if (PointConvert.PolygonIsInCnZone(Lat, Lng))
                {
                    double[] result = Utils.GetCorrect(Lat, Lng, 2);
                    Lat = result[0];
                    Lng = result[1];
                }
                // Setting nOnline to 3 on the shared node makes GetMarkerModel draw the red
                // warning marker. Because the node object is shared, later marker builds for this
                // device stay in alarm style until other code changes nOnline.
                oNodeModeEx.oDvsModel.nOnline = 3;
                MarkerModel oMarkerModel = GetMarkerModel(Lat, Lng, oNodeModeEx);
                string scrObject = JsonHelper.ObjectToJson(oMarkerModel, false);
                if (Lat != 0 && Lng != 0)
                {
                    RunJavaScript("updateMarker", new object[] { scrObject });
                }

            }
        }
        /// <summary>
        /// 添加用户自定义标记
        /// </summary>
        int markerId = 0;
        /// <summary>
        /// Asks the page to start placing a user marker, tagged with the id returned by
        /// Utils.GetUserData. The same markerId field is reused by DrawCircle.
        /// </summary>
        public void AddUserMarker()
        {
            markerId = Utils.GetUserData();
            RunJavaScript("addUserMarker", new object[] { markerId });
        }

        /// <summary>
        /// Called from page script with a JSON description of the placed user marker; input that
        /// does not deserialize is ignored.
        /// </summary>
        public void OnAddUserMarker(string strModel)
        {
            UserMarkerModel oUserMarkerModel = JsonHelper.JsonToObject<UserMarkerModel>(strModel);
            if (oUserMarkerModel != null)
            {
                locationModel oLocationModel = new locationModel();
                oLocationModel.lat = oUserMarkerModel.lat;
                oLocationModel.lng = oUserMarkerModel.lng;
            }
        }
        #region 画圆
        /// <summary>
        /// 画圆
        /// </summary>
        public void DrawCircle()
        {
            markerId = Utils.GetUserData();
            RunJavaScript("DrawCircle", new object[] { markerId });
        }
        /// <summary>
        /// Called from page script when a circle is finished, with its centre and radius. The scan
        /// of every media device runs on a Task so the browser thread is not blocked. A device is
        /// selected when Utils.Distance from the centre (passed longitude first) is below the
        /// radius; devices with no device info or GPS model are skipped.
        /// </summary>
        public void OnDrawCircle(double lat, double lng, double radius)
        {
            Task taskMarker = new Task(() =>
            {
                List<NodeModeEx> NodeModeExList =TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.mediaDevice);
                List<NodeModeEx> selecList = new List<NodeModeEx>();
                foreach (NodeModeEx node in NodeModeExList)
                {
                    if (node.oDeviceInfoModel != null && node.oGPSVehicleModel != null)
                    {
                        double nWeiDu = node.oGPSVehicleModel.nWeiDu;
                        double nJingDu = node.oGPSVehicleModel.nJingDu;
                        if (PointConvert.PolygonIsInCnZone(lat, lng))
                        {
                            double[] result = Utils.GetCorrect(nWeiDu, nJingDu, 2);
                            nWeiDu = result[0];
                            nJingDu = result[1];
                        }
                        double distance = Utils.Distance(lng, lat, nJingDu, nWeiDu);
                        if (distance < radius)
                        {
                            selecList.Add(node);
                        }
                    }
                }
                if (selecList.Count > 0 && OnDrawCircleResponse != null)
                {
                    // The handler is raised through UISync.Execute so that subscribers can update
                    // controls even though the scan ran on a worker thread.
                    UISync.Execute(() =>
                    {
                        OnDrawCircleResponse(selecList);
                    });
                }

                
            });
            taskMarker.Start();
        }
        #endregion
        /// <summary>
        /// 测距
        /// </summary>
        public void Distance()
        {
            RunJavaScript("onDistance", null);
        }

        /// <summary>
        /// Expanding the right splitter shows UCFace, its ExpandableControl. Each call flips the
        /// state, and collapsing it also clears the polygon drawn on the map.
        /// </summary>
        public void AddMapFence()
        {
            this.spRight.Expanded = !this.spRight.Expanded;
            if (this.spRight.Expanded == false)
            {
                RunJavaScript("ClearPolygon", null);
            }
           
        }
        /// <summary>
        /// In real-video mode the fence splitter is hidden and collapsed, so the fence panel cannot
        /// be opened there; otherwise only visibility is restored and the expanded state is left as
        /// it is.
        /// </summary>
        public void DisplayMapFeance(bool isRealVideo)
        {
            if (isRealVideo)
            {
                this.spRight.Visible = false;
                this.spRight.Expanded = false;
            }
            else
            {
                this.spRight.Visible = true;
            }
        }
        /// <summary>
        /// Called from page script with a JSON array of [lat, lng] pairs. Null or empty input, or
        /// JSON that deserializes to null, does nothing; a pair with fewer than two numbers throws.
        /// </summary>
        public void OnAddMapFence(string strPoints)
        {
            if (strPoints != null && strPoints != "")
            {
                List<double[]> pointArray = JsonHelper.JsonToObject<List<double[]>>(strPoints);//反序列化
                if (pointArray != null)
                {
                    List<Client.Comm.Model.locationModel> pointList = new List<Client.Comm.Model.locationModel>();
                    foreach (double[] point in pointArray)
                    {
                        Client.Comm.Model.locationModel oPoint = new Client.Comm.Model.locationModel();
                        oPoint.lat = point[0];
                        oPoint.lng = point[1];
                        pointList.Add(oPoint);
                    }

                    FaceModel oFaceModel = new FaceModel();
                    oFaceModel.pointList = pointList;
                    frmEditFace oFrmEditFace = new frmEditFace();
                    oFrmEditFace.oFaceModel = oFaceModel;
                    // The dialog is modal, so the fence is added to the panel only after the user
                    // confirms it and isOK is true; cancelling discards the drawn points.
                    oFrmEditFace.ShowDialog();
                    if (oFrmEditFace.isOK == true)
                    {
                        this.UCFace.Add(oFrmEditFace.oFaceModel);
                    }
                }
            }
        }

        //新增地图围栏
        private void UCFace_OnCreateFace(object sender, MouseEventArgs e)
        {
            RunJavaScript("addLayerLines", null);
        }
        //显示地图围栏
        private void UCFace_OnClickFace(UC_FaceItem ucFaceItem)
        {
            // Converts the stored points back into [lat, lng] pairs, the same order OnAddMapFence
            // reads. Clearing before AddPolygon means only one fence is shown at a time.
            if (ucFaceItem.oCureFaceModel != null && ucFaceItem.oCureFaceModel.pointList != null)
            {
                List<double[]> pointArray = new List<double[]>();
                foreach (locationModel point in ucFaceItem.oCureFaceModel.pointList)
                {
                    pointArray.Add(new double[] { point.lat, point.lng });
                }
                RunJavaScript("ClearPolygon", null);
                string strPoints = JsonHelper.ObjectToJson(pointArray, false);
                RunJavaScript("AddPolygon", new object[] { ucFaceItem.oCureFaceModel.FaceId, strPoints });
            }
        }
        //删除地图围栏
        private void UCFace_OnDeleteFace(FaceModel oFaceModel)
        {
            // Removes the polygon from the map first, then requests DeleteFace for the same FaceId
            // through Utils.GetList.
            RunJavaScript("DelPolygon", new object[] { oFaceModel.FaceId });
            Utils.GetList(@"DeleteFace?FaceId=" + oFaceModel.FaceId);
        }


        private void btnCreateFace_Click(object sender, EventArgs e)
        {
            RunJavaScript("addLayerLines", null);
        }

        /// <summary>
        /// 地图图标操作
        /// </summary>
        /// <param name="_MarkerType"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="param"></param>
        public void OnMapMarker(int _MarkerType, string lng, string lat, string param)
        {

        }
/// <summary>
/// 菜单操作
/// </summary>
/// <param name="MenuNumber">0:远程监视，1：语音对讲，2：语音监听，3：远程抓拍</param>
/// <param name="DeviceId"></param>
        public void OnClickMenu(string DeviceId,int MenuNumber, int ChannelId )
        {
            UC_DeviceTree.EventType MapOptType = UC_DeviceTree.EventType.None;
            switch (MenuNumber)
            {
                case 0:
                    MapOptType = UC_DeviceTree.EventType.RealVideo;
                    break;
                case 1:
                    MapOptType = UC_DeviceTree.EventType.Talk;
                    break;
                case 2:
                    MapOptType = UC_DeviceTree.EventType.ListenIn;
                    break;
                case 3:
                    break;

            }
            if (OnResposeMapOptType != null)
            {
                OnResposeMapOptType(MapOptType, DeviceId, ChannelId);
            }
        }
        /// <summary>
        /// 定位定时回调
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        public void OnHostLocation(double lng, double lat)
        {
            try
            {
                
                GPSModel oGpsModel = new GPSModel();
                oGpsModel.lng = lng;
                oGpsModel.lat = lat;
                oGpsModel.netWorkType = 0;
                oGpsModel.gpsTime = DateTime.Now;
                oGpsModel.speed = 0;
                
                // The device id comes from the selected node if there is one, otherwise from the
                // connection info; if neither exists the message is sent without a device id.
                if (Utils.oCureNodeModeEx != null)
                {
                    oGpsModel.devId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                }
                else if (Utils.oConnecteInfo != null)
                {
                    oGpsModel.devId = Utils.oConnecteInfo.devid;
                }
                Devices.Interface.DataAccess.INetClient.SendMsg2Server("", "gpsUpload", oGpsModel, 0);
                if (Utils.oCureNodeModeEx != null)
                {
                    // Creates the GPS record on first use so the map position can be stored. Only
                    // the map longitude and latitude fields and the time are set, not the raw GPS
                    // fields.
                    if (Utils.oCureNodeModeEx.oGPSVehicleModel == null)
                    {
                        Utils.oCureNodeModeEx.oGPSVehicleModel = new GPSVehicleModel();
                    }
                    Utils.oCureNodeModeEx.oGPSVehicleModel.nMapJingDu = lng;
                    Utils.oCureNodeModeEx.oGPSVehicleModel.nMapWeiDu = lat;
                    Utils.oCureNodeModeEx.oGPSVehicleModel.GpsTime = oGpsModel.gpsTime;
                    PanToVechile(Utils.oCureNodeModeEx);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// Opens the dialog for the popup field settings; GetVehileContent reads those settings
        /// from RunConfig.GisContentModel each time it builds a popup.
        /// </summary>
        private void tsmiSetGisContent_Click(object sender, EventArgs e)
        {
            frmGisContentConfig frm = new frmGisContentConfig();
            frm.ShowDialog();
        }

        public void ShowTraffic(bool isShow)
        {
            RunJavaScript("ShowTraffic", new object[] { isShow });
        }


        bool isZoomBig = false;
        /// <summary>
        /// Each map tool button calls its script function, flips its own flag and then passes the
        /// tool type and flag to SetMapTag.
        /// </summary>
        private void tsbtnZoomBig_Click(object sender, EventArgs e)
        {
            RunJavaScript("onZoomIn", null);
            isZoomBig = !isZoomBig;
            SetMapTag(MapTagType.ZoomBig, isZoomBig);

        }

        bool isZoomOut = false;
        private void tsbtnZoomSmall_Click(object sender, EventArgs e)
        {
            RunJavaScript("onZoomOut", null);
            isZoomOut = !isZoomOut;
            SetMapTag(MapTagType.ZoomSmall, isZoomOut);
        }

        private void tsbtnDistance_Click(object sender, EventArgs e)
        {
            RunJavaScript("onDistance", null);
            SetMapTag(MapTagType.none, false);
        }

        bool isAddPoint = false;
        private void tsbtnAddPoint_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerPoint", null);
            isAddPoint = !isAddPoint;
            SetMapTag(MapTagType.Point, isAddPoint);

        }
        bool isAddCircle = false;
        private void tsbtnAddCircle_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerCircle", null);
            isAddCircle = !isAddCircle;
            SetMapTag(MapTagType.Circle, isAddCircle);
        }
        bool isAddRectangle = false;
        private void tsbtnAddRectangle_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerRectangle", null);
            isAddRectangle = !isAddRectangle;
            SetMapTag(MapTagType.Rectangle, isAddRectangle);


        }
        bool isAddPolygon = false;
        private void tsbtnAddPolygon_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerPolygon", null);
            isAddPolygon = !isAddPolygon;
            SetMapTag(MapTagType.Polygon, isAddPolygon);
        }
        bool isAddLine = false;
        private void tsbtnAddLine_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerLine", null);
            isAddLine = !isAddLine;
            SetMapTag(MapTagType.Line, isAddLine);
        }
        /// <summary>
        /// Names the map tools handled by SetMapTag; none is passed by the distance tool.
        /// </summary>
        public enum MapTagType
        {
            none,
            ZoomBig,
            ZoomSmall,
            Point,
            Circle,
            Rectangle,
            Polygon,
            Line
        };
        /// <summary>
        /// Sets all seven tool flags to false.
        /// </summary>
        private void SetMapTag(MapTagType bMapTagType, bool isAdd)
        {
            isZoomBig = false;
            isZoomOut = false;
            isAddPoint = false;
            isAddCircle = false;
            isAddRectangle = false;
            isAddLine = false;
            isAddPolygon = false;

        }

        /// <summary>
        /// Marker中想显示的内容
        /// </summary>
        /// <returns></returns>
        public string GetVehileContent(double lat,double lng,NodeModeEx oNodeModeEx)
        {
            GisContentModel oGisContentModel = Client.Comm.LocalConfig.RunConfig.GisContentModel ?? new GisContentModel();
            string content = "<div class=\"leaflet-measure-resultpopup\">"+
                             "<h3>" +WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szName)+"</h3>";
           
            if (oGisContentModel.LastGpsTime)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("1007") + ":" + oNodeModeEx.oGPSVehicleModel.GpsTime.ToString() + "</p>";
                }
            }
            if (oGisContentModel.Mileage)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    Double uiLiCheng= oNodeModeEx.oGPSVehicleModel.uiLiCheng;
                    content = content + "<p>" + LanguageParse.GetContentByKey("39631") + ":" + uiLiCheng.ToString() + "km" + "</p>";
                }
            }
            if (oGisContentModel.Speed)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    string direction = Utils.GetDirection(oNodeModeEx.oGPSVehicleModel.uiHangXiang);
                    double speed = oNodeModeEx.oGPSVehicleModel.uiSpeed;
                    content = content + "<p>" + LanguageParse.GetContentByKey("20007") + ":" + speed.ToString() + "km/h" + " (" + direction + ")" + "</p>";
                }
            }
            if (oGisContentModel.NetWork)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    string NetWorkType = TxtParse.GetNetWorkType(oNodeModeEx.oGPSVehicleModel.uiNetWorkType);
                    content = content + "<p>" + LanguageParse.GetContentByKey("27112") + ":" + WebUtility.HtmlEncode(NetWorkType) + "</p>";
                }
            }
            if (oGisContentModel.DeviceId)
            {
                content = content + "<p>" + LanguageParse.GetContentByKey("61004") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szIDNO) + "</p>";
            }
            if (oGisContentModel.DeviceName)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("39907") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szName) + "</p>";
                }
            }
            if (oGisContentModel.Plate)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("84302") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.VehiPlate) + "</p>";
                }
            }
            if (oGisContentModel.VechileType)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("1000") + LanguageParse.GetContentByKey("16111") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiType) + "</p>";
                }
            }
            if (oGisContentModel.Driver)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("26019") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverName) + "</p>";
                }
            }
            if (oGisContentModel.JobNo)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("20052") + ":" + "</p>";
                }
            }
            if (oGisContentModel.Sex)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" +LanguageParse.GetContentByKey("20054") + ":" + "</p>";
                }
            }
            if (oGisContentModel.Tel)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("39791") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverTele) + "</p>";
                }
            }
            if (oGisContentModel.Company)
            {
                if (oNodeModeEx != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("10129") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiCampany) + "</p>";
                }
            }
            if (oGisContentModel.LngLat)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    content = content + "<p>" + LanguageParse.GetContentByKey("34021") + ":" + oNodeModeEx.oGPSVehicleModel.nJingDu.ToString() + " , " + oNodeModeEx.oGPSVehicleModel.nWeiDu.ToString() + "</p>";
                }
            }
            if (oGisContentModel.Status)
            {
                // The first size figure is totalSize divided by 1024 twice, and the second is
                // totalSize minus useSize divided the same way. For example, a totalSize of
                // 33554432 prints as 32.00, and a useSize of 8388608 leaves 24.00.
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    string status = LanguageParse.GetContentByKey("96125") + ":" + oNodeModeEx.oGPSVehicleModel.battery.ToString() + "%";//剩余电量
                    double totalGb = oNodeModeEx.oGPSVehicleModel.totalSize / 1024.0 / 1024.0;
                    double useGb = (oNodeModeEx.oGPSVehicleModel.totalSize - oNodeModeEx.oGPSVehicleModel.useSize) / 1024.0 / 1024.0;
                    status = status + "，" + LanguageParse.GetContentByKey("96126") + ":" + totalGb.ToString("0.00") + "GB";//总容量
                    status = status + "，" + LanguageParse.GetContentByKey("96127") + ":" + useGb.ToString("0.00") + "GB";//剩余可用

                    content = content + "<p>" + status + "</p>";
                }
            }
            if (oGisContentModel.Location)
            {
                if (oNodeModeEx.oGPSVehicleModel != null)
                {
                    // The address is looked up with the raw GPS coordinates, passed as strings in
                    // latitude, longitude order.
                    string Location = Utils.GetAddress(1, oNodeModeEx.oGPSVehicleModel.nWeiDu.ToString(), oNodeModeEx.oGPSVehicleModel.nJingDu.ToString());//位置
                    content = content + "<p>" + LanguageParse.GetContentByKey("80005") + ":" + WebUtility.HtmlEncode(Location) + "</p>";
                }
            }
            // The accuracy row is always added when GPS data exists, whatever the settings say.
            // The source reads GNSS unless uiMapType is above zero, in which case it uses the same
            // label text as the network row (key 27112).
            if (oNodeModeEx.oGPSVehicleModel != null)
            {
                string positionInfo = "GNSS ";//定位来源
                if (oNodeModeEx.oGPSVehicleModel.uiMapType > 0)
                {
                    positionInfo = LanguageParse.GetContentByKey("27112");
                }
                content = content + "<p>" + LanguageParse.GetContentByKey("96136") + ":" + oNodeModeEx.oGPSVehicleModel.accuracy.ToString() + "【" + positionInfo + " " + LanguageParse.GetContentByKey("70222") + "】</p>";//精度
            }
            //按钮设置
            if (oNodeModeEx.oDvsModel !=null && oNodeModeEx.oDvsModel.nDevType != VideoEnum.DeviceType.virtualDev)
            {
                int ChannelId = 0;
                // The device id is placed inside a single-quoted script string within an HTML
                // attribute, so it is escaped by JsStringContent instead of HTML-encoded.
                string DeviceId = JsStringContent(oNodeModeEx.oDvsModel.szIDNO);
                string VideoText = LanguageParse.GetContentByKey("39516");
                string TalkText = LanguageParse.GetContentByKey("96043");
                string ListenText = LanguageParse.GetContentByKey("96044");
                content += "<div class=\"btn-group\">";
                bool hasRole = Utils.GetUserRole("VIDEOMONITOR");
                if (hasRole) { hasRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableVideo; }
                if (hasRole)
                {
                        content = content + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + DeviceId + "',0,0)\" >" + VideoText + "</button>";
                }
                hasRole = Utils.GetUserRole("AUDIOCALL");
                if (hasRole) { hasRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableAudioCall; }
                if (hasRole)
                {
                        content = content + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + DeviceId + "',1,0)\" >" + TalkText + "</button>";
                }
                hasRole = Utils.GetUserRole("AUDIOMONITOR");
                if (hasRole) { hasRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableAudio; }
                if (hasRole)
                {
                        content = content + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + DeviceId + "',2,0)\" >" + ListenText + "</button>";
                    
                }

                content += "</div>";
            }
            return content;
        }

        private static string JsStringContent(string value)
        {
            if (value == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                    sb.Append(c);
                else
                    sb.Append("\\u").Append(((int)c).ToString("X4"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 显示设备到地图
        /// </summary>
        /// <param name="isAllDev2Map">是否所有设备区显示</param>
        public void showDev2Map(bool isAllDev2Map)
        {
            Task taskMarker = new Task(() =>
            {
                List<NodeModeEx> oNodeModeExList = null;
                if (isAllDev2Map)
                {
                    oNodeModeExList=TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.mediaDevice);
                }
                else
                {
                    oNodeModeExList = TreeNodeDataPool.GetDevOnlineList(true);
                    List<NodeModeEx> oNodeModeExOfflineList = TreeNodeDataPool.GetDevOnlineList(false);
                    if (oNodeModeExOfflineList != null)
                    {
                        foreach (NodeModeEx oNodeModeEx in oNodeModeExOfflineList)
                        {
                            DelVechile(oNodeModeEx);
                        }
                    }
                }
                if (oNodeModeExList != null)
                {
                    foreach (NodeModeEx oNodeModeEx in oNodeModeExList)
                    {
                        if (oNodeModeEx.oGPSVehicleModel != null)
                        {
                            // Devices already recorded in MonitorVehicleDataPool are skipped, so
                            // calling this again does not draw duplicate markers. Devices with a
                            // zero longitude or latitude are neither drawn nor recorded.
                            if (MonitorVehicleDataPool.DeviceIdExis(oNodeModeEx.oGPSVehicleModel.DeviceId) == false)
                            {
                                if (oNodeModeEx.oGPSVehicleModel != null)
                                {
                                    if (oNodeModeEx.oGPSVehicleModel.nJingDu != 0 && oNodeModeEx.oGPSVehicleModel.nWeiDu != 0)
                                    {
                                        // Each add is spaced 50 ms apart. addExtMarker returns at
                                        // once, so without a pause all additions would reach the
                                        // browser thread together.
                                        Thread.Sleep(50);
                                        addExtMarker(oNodeModeEx, false);
                                        // The device is recorded as soon as its asynchronous add
                                        // is started, not when the marker is actually drawn.
                                        MonitorVehicleDataPool.Add(oNodeModeEx);
                                    }
                                }
                            }
                        }
                    }
                }
                
            });
            taskMarker.Start();
        }

        /// <summary>
        /// Signature of OnDrawCircleResponse; the list holds only devices found inside the circle
        /// and is never empty when raised.
        /// </summary>
        public delegate void DrawCircleDelegate(List<NodeModeEx> SelectNodeModeExList);

        /// <summary>
        /// Numbered operation codes for map actions, from 0 for None up to 6 for DeviceInfo.
        /// </summary>
        public enum MapOptType
        {
            None = 0,
            RealVideo = 1,
            Talk = 2,
            ListenIn = 3,
            Capture = 4,
            DeviceUpgrade = 5,
            DeviceInfo = 6,
        }

        /// <summary>
        /// Signature of OnResposeMapOptType; it carries a device tree event type rather than
        /// MapOptType.
        /// </summary>
        public delegate void ResposeMapOptTypeDelegate(UC_DeviceTree.EventType bMapOptType, string DeviceId, int ChannelId);

        /// <summary>
        /// Matches RunJavaScript so the call can be queued onto the browser thread with
        /// BeginInvoke.
        /// </summary>
        private delegate object TheadHandle(string sFunctionName, object[] inputParams);

        /// <summary>
        /// Matches DoAddExtMarker so addExtMarker can start it asynchronously with BeginInvoke.
        /// </summary>
        private delegate void addExtMarkerDelegate(NodeModeEx oNodeModeEx, bool isPanTo);
    }
}
