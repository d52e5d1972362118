/*
 * Replays a recorded list of GPS fixes on the embedded map control by calling named JavaScript
 * functions on it, keyed by trackId. PlayBack filters the fixes by accuracy, adds start and end
 * markers and one info-bearing track point per fix with running mileage and elapsed time, then
 * starts the map's own playback and flies to the middle fix. Play runs on a background task and
 * either places one static marker or draws the whole line and moves a vehicle marker one fix per
 * timer tick. UpdatePoint and the tick handler share CureGPSModel and isEnd. Callers fill
 * GpsModelList first.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.GIS.model;
using Client.DataPool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm.VideoEnum;

namespace Client.GIS
{
    public partial class UC_GisPlayer : UserControl
    {
        /// <summary>
        /// Every map object made here is keyed by trackId; PlayBack replaces it with
        /// Utils.GetUserData() on each run that has fixes.
        /// </summary>
        int trackId = 123456;
        /// <summary>
        /// Identifies the moving vehicle inside the track for trackInsertVehicle and
        /// trackUpdateVehicle.
        /// </summary>
        int nVehiId = 654321;

        /// <summary>
        /// Set by the caller; PlayBack, Play and the tick handler all read it, and PlayBack and
        /// Play also replace it with filtered or sorted copies.
        /// </summary>
        public List<GPSModel> GpsModelList = null;
        public NodeModeEx oCureNodeModeEx = null;

        /// <summary>
        /// The fix the vehicle marker currently shows; the tick handler finds it by reference to
        /// choose the next one.
        /// </summary>
        private GPSModel CureGPSModel = null;
        /// <summary>
        /// Chosen by Play from the configured map type and passed to Utils.GetCorrect by Play and
        /// UpdatePoint.
        /// </summary>
        private int surfaceIndex = 1;

        public UC_GisPlayer()
        {
            InitializeComponent();
            // The inner map reads these in its own Load, which runs before this control's Load.
            uC_GisMain1.isPlayback = true;
            uC_GisMain1.MapPageType = MapPageType.Play;
        }

        /// <summary>
        /// Set once the last fix has been shown, so later ticks do nothing until Play resets it.
        /// </summary>
        private bool isEnd = false;

        /// <summary>
        /// 加载控件初始框架
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_GisPlayer_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fixes at exactly 0 latitude or longitude, or with accuracy above the argument, are
        /// dropped; with accuracy 50 a fix of 50 stays and one of 51 goes. The filtered list
        /// replaces GpsModelList, so a later Play sees only these fixes.
        /// </summary>
        public void PlayBack(int accuracy)
        {
            UISync.Execute(() =>
            {
                ClearMapTrack();
            });
            if (GpsModelList != null && GpsModelList.Count > 0)
            {
                trackId = Utils.GetUserData();
                double sum = 0;

                GpsModelList = GpsModelList.Where(x => x.lat != 0 && x.lng != 0 && x.accuracy <= accuracy).ToList();
                if (GpsModelList == null || GpsModelList.Count == 0)
                {
                    return;
                }

                GPSModel preModel = null;
                // Fixes are used in the given order here, not sorted, so the start is whatever fix
                // comes first.
                GPSModel startModel = GpsModelList[0];

                foreach (GPSModel item in GpsModelList)
                {
                    double[] rel = Utils.GetCorrect(item.lat, item.lng, 2);
                    long gisTime = Utils.GetTimeStamp(item.gpsTime);
                    // For example 123456789000 becomes 123456789 before it goes to AddTrackPoint.
                    gisTime /= 1000;

                    var displayList = new List<KeyValue>();
                    KeyValue keyValue = new KeyValue();   //初始化类
                    keyValue.key = LanguageParse.GetContentByKey("26020");
                    keyValue.value = item.gpsTime.ToString();
                    displayList.Add(keyValue);

                    string totalTime = "";
                    string mileageDisplay = "0";
                    // The first fix gets only a start marker and its time entry, with mileage "0"
                    // and no elapsed time.
                    if (item == startModel)
                    {
                        MarkerModel startMarkerModel = GetMarkerModel(rel[0], rel[1], "star", "#ffffff", false, "0", "0", item);
                        startMarkerModel.devId = "s_" + trackId.ToString();
                        uC_GisMain1.RunJavaScript("addMarker", JsonHelper.ObjectToJson(startMarkerModel));
                    }
                    else
                    {
                        //总停车时间
                        KeyValue totalTimeKeyValue = new KeyValue();   //初始化类
                        totalTimeKeyValue.key = LanguageParse.GetContentByKey("27090") + ":"; //"总停车时间：";
                        // The elapsed time runs from the start fix to this fix, not from the
                        // previous one.
                        totalTime = Utils.ExecDateDiff(item.gpsTime, startModel.gpsTime);
                        totalTimeKeyValue.value = totalTime;
                        displayList.Add(totalTimeKeyValue);

                        KeyValue mileageKeyValue = new KeyValue();   //初始化类
                        mileageKeyValue.key = LanguageParse.GetContentByKey("39631") + ":"; //"行驶里程";
                        // preModel is still null only at the second fix, so the first leg is
                        // measured from the start fix.
                        if (preModel == null)
                        {
                            preModel = startModel;
                        }
                        var distance = Utils.GetDistance(item.lat, item.lng, preModel.lat, preModel.lng);
                        sum = sum + distance;

                        // Sums below 1 are shown times 1000 with the "69510" unit, so 0.4567 shows
                        // as "456.70"; otherwise 2.5 shows as "2.50" with the "39037" unit.
                        if (sum < 1)
                        {
                            mileageDisplay = (sum * 1000.0).ToString("0.00") + " " + LanguageParse.GetContentByKey("69510");
                        }
                        else
                        {
                            mileageDisplay = sum.ToString("0.00") + " " + LanguageParse.GetContentByKey("39037");
                        }

                        mileageKeyValue.value = mileageDisplay;
                        displayList.Add(mileageKeyValue);
                        preModel = item;
                    }
                    // With a single fix it is both start and last, so it gets both markers, and
                    // the end marker shows mileage "0" and an empty time.
                    if (item == GpsModelList.Last())
                    {
                        MarkerModel endMarkerModel = GetMarkerModel(rel[0], rel[1], MarkerModel.icon.flag, "#ffffff", true, mileageDisplay, totalTime, item);
                        endMarkerModel.devId = "e_" + trackId.ToString();
                        uC_GisMain1.RunJavaScript("addMarker", JsonHelper.ObjectToJson(endMarkerModel));
                    }

                    uC_GisMain1.RunJavaScript("AddTrackPoint", trackId, rel[0], rel[1], gisTime, JsonHelper.ObjectToJson(displayList));
                }

                // Runs only after every point has been sent; the pan target is index Count / 2, so
                // index 2 for both 4 and 5 fixes.
                UISync.Execute(() =>
                {
                    uC_GisMain1.RunJavaScript("GpsPlay", trackId);
                    int mid = GpsModelList.Count / 2;
                    panModel panModel = new panModel();
                    panModel.isfly = true;
                    var c = Utils.GetCorrect(GpsModelList[mid].lat, GpsModelList[mid].lng, 2);

                    panModel.lat = c[0];
                    panModel.lng = c[1];
                    panModel.level = 16;

                    uC_GisMain1.RunJavaScript("pan", JsonHelper.ObjectToJson(panModel));
                });
            }
        }

        /// <summary>
        /// Returns null when no fix is given. The popup is an HTML fragment with device name and
        /// GPS time; end markers add mileage and total time and turn red.
        /// </summary>
        private MarkerModel GetMarkerModel(double lat, double lng, string icon, string icoColor, bool isEnd, string mileage, string totalTime, GPSModel oGpsModel)
        {
            if (oGpsModel == null) return null;
            string devID = oGpsModel.devId;
            MarkerModel markerModel = new MarkerModel();
            markerModel.lat = lat;
            markerModel.lng = lng;
            markerModel.devId = devID;
            string devName = TreeNodeDataPool.GetDevName(devID);
            markerModel.devName = devName;
            markerModel.ico = icon;
            markerModel.spin = false;
            markerModel.icoColor = "#ffffff";
            markerModel.permanent = true;
            markerModel.tipText = devName;
            markerModel.mColor = "blue";
            string popupText = "<div class=\"leaflet-measure-resultpopup\"><h3>" + devName + "</h3>";
            popupText += "<p>" + LanguageParse.GetContentByKey("1007") + ":" + oGpsModel.gpsTime.ToString() + "</p>";	//"GPS时间:" 
            if (isEnd)
            {
                popupText += "<p>" + LanguageParse.GetContentByKey("39631") + ":" + mileage + "</p>";	//"行驶里程" 
                popupText += "<p>" + LanguageParse.GetContentByKey("27090") + ":" + totalTime + "</p>";	//"总停车时间" 
                markerModel.mColor = "red";
            }
            markerModel.popuText = popupText;
            return markerModel;
        }

        /// <summary>
        /// The value is the WinForms timer interval in milliseconds, 500 by default from the
        /// designer; a value of zero or less is rejected by Timer.Interval.
        /// </summary>
        public void SetPlayTime(int speed)
        {
            timer_GpsRun.Interval = speed;
        }

        public void Play()
        {
            if (GpsModelList != null && GpsModelList.Count > 0)
            {
                Task task = new Task(
                    () =>
            {
                surfaceIndex = 1;
                switch (LocalConfig.RunConfig.MapType)
                {
                    case MapType.download_map:
                        surfaceIndex = 1;
                        break;
                    case MapType.kingstonDigital:
                        surfaceIndex = 2;
                        break;
                }

                // A single fix gets only a static marker and no timer; if no DVS node is found for
                // its device, nothing is shown.
                if (GpsModelList.Count == 1)
                {
                    GPSModel tempGPSModel = GpsModelList[0];
                    if (oCureNodeModeEx == null)
                    {
                        oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DVS, tempGPSModel.devId);
                    }
                    if (oCureNodeModeEx != null)
                    {
                        NodeModeEx model = new NodeModeEx();
                        // The marker is built from a cloned DVS model with nOnline set to 0 plus
                        // the fix's position and time.
                        model.oDvsModel = oCureNodeModeEx.oDvsModel.Clone() as DvsModel;
                        model.oDvsModel.nOnline = 0;
                        model.oGPSVehicleModel = new GPSVehicleModel();
                        model.oGPSVehicleModel.nJingDu = tempGPSModel.lng;
                        model.oGPSVehicleModel.nWeiDu = tempGPSModel.lat;
                        model.oGPSVehicleModel.GpsTime = tempGPSModel.gpsTime;
                        uC_GisMain1.addExtMarker(model, true);
                    }
                }
                else
                {
                    // Deletes and re-creates the track and its vehicle, so repeated calls do not
                    // stack lines.
                    InitTraceLine();
                    GpsModelList = GpsModelList.OrderBy(m => m.gpsTime).ToList();

                    List<GPSModel> shows = new List<GPSModel>();
                    foreach (GPSModel m in GpsModelList)
                    {
                        // Longitudes whose text is in exponent form, such as 1E-05, are left out
                        // of both the drawn line and the stepping list, so the two stay the same
                        // length.
                        if (m.lng.ToString().Contains("E-"))
                        {
                            //这些居然有的时候是这种，不知道怎么回事
                        }
                        else
                        {
                            double[] rel = Utils.GetCorrect(m.lat, m.lng, surfaceIndex);
                            double lat = rel[0];
                            double lng = rel[1];
                            // The fix keeps its coordinates; UpdatePoint corrects them the same
                            // way, so it sends the position that the line was drawn with.
                            uC_GisMain1.RunJavaScript("trackPushPoint", trackId, lng, lat);
                            shows.Add(m);
                        }
                    }

                    GpsModelList = shows;
                    uC_GisMain1.RunJavaScript("trackDrawPoint", trackId);

                    // Cleared before the first UpdatePoint so the tick handler runs again after an
                    // earlier replay ended.
                    isEnd = false;

                    // Showing the first fix sets CureGPSModel, which the tick handler needs before
                    // it can advance.
                    UpdatePoint(GpsModelList[0]);
                    UISync.Execute(() =>
                    {
                        // The WinForms timer is started through UISync rather than from the
                        // background task.
                        timer_GpsRun.Start();
                    });
                }
            });
                task.Start();
            }
        }

        public void ClearMapTrack()
        {
            uC_GisMain1.RunJavaScript("trackDeleteTrack", trackId);
            uC_GisMain1.RunJavaScript("deleteVehicle", trackId);
            uC_GisMain1.RunJavaScript("GpsStop", trackId);
        }

        private void InitTraceLine()
        {
            uC_GisMain1.RunJavaScript("trackDeleteTrack", trackId);
            uC_GisMain1.RunJavaScript("trackInsertTrack", trackId);
            int type = 3;
            uC_GisMain1.RunJavaScript("trackInsertVehicle", trackId, nVehiId, type);
        }

        /// <summary>
        /// Needs more than one fix, a current fix and a replay not yet ended. With 3 fixes and the
        /// current at index 1, the tick shows index 2; the next tick finds index 2 equal to Count -
        /// 1 and stops. If the current fix is no longer in the list, FindIndex gives -1 and the
        /// replay restarts at index 0.
        /// </summary>
        private void timer_GpsRun_Tick(object sender, EventArgs e)
        {
            if (GpsModelList != null && GpsModelList.Count > 1 && CureGPSModel != null && !isEnd)
            {
                int index = GpsModelList.FindIndex(m => m == CureGPSModel);
                if (index < GpsModelList.Count - 1)
                {
                    UpdatePoint(GpsModelList[index + 1]);
                }
                else
                {
                    isEnd = true;
                    timer_GpsRun.Stop();
                }
            }
        }

        /// <summary>
        /// The device name comes from the cached node when there is one, else the raw devId. The
        /// node is looked up only while oCureNodeModeEx is null, so once set it is reused for later
        /// fixes.
        /// </summary>
        private void UpdatePoint(GPSModel model)
        {
            if (model == null) return;
            CureGPSModel = model;
            string desc = TxtParse.GetVehilePlayBackContent(model);
            string devName = model.devId;
            if (oCureNodeModeEx == null)
            {
                oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DVS, model.devId);
            }
            if (oCureNodeModeEx != null)
            {
                devName = oCureNodeModeEx.oDvsModel.szName;
            }
            double[] rel = Utils.GetCorrect(model.lat, model.lng, surfaceIndex);
            // Longitude is passed before latitude, the same order trackPushPoint gets in Play.
            uC_GisMain1.RunJavaScript("trackUpdateVehicle", trackId, nVehiId, devName, rel[1], rel[0], model.direct, 1, devName, desc, true);
        }

        class testModel
        {
            public double lat { get; set; }
            public double lng { get; set; }
            public long time { get; set; }
            public int dir { get; set; }
        }

        /// <summary>
        /// Serialized as a list of key/value objects to fill the per-point info sent with
        /// AddTrackPoint.
        /// </summary>
        class KeyValue  //声明一个自定义类，用于存储key-value对
        {
            public string key;
            public string value;
        }

        /// <summary>
        /// Serialized as the argument of the map's "pan" call; isfly and level 16 are set in
        /// PlayBack.
        /// </summary>
        class panModel
        {
            public bool isfly { get; set; }
            public double lat { get; set; }
            public double lng { get; set; }
            public int level { get; set; }
        }
    }
}
