/*
 * Checks that the map-content settings dialog shows the saved flags, and that OK writes
 * RunConfig.json both when flags exist and when GisContentModel is null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Xunit;

namespace Client.GIS.Tests
{
    public class ContentConfigTests
    {
        [Fact]
        public void Dialog_ShowsTheSavedFlags_OkWritesTheSettingsFile_EvenWithNoSavedFlags()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunConfig.json");
            // With the file deleted first, anything read back later must have been written by the
            // OK click.
            File.Delete(path);
            LocalConfig.RunConfig.GisContentModel = new GisContentModel { DeviceId = false, Speed = true };
            Ui.Run(() =>
            {
                using (frmGisContentConfig frm = new frmGisContentConfig())
                {
                    frm.Show();
                    Application.DoEvents();
                    CheckBox deviceId = Ui.Find<CheckBox>(frm, "cbkDeviceId"), speed = Ui.Find<CheckBox>(frm, "cbkSpeed");
                    Assert.False(deviceId.Checked);
                    Assert.True(speed.Checked);
                    deviceId.Checked = true;
                    speed.Checked = false;
                    Ui.Find<Button>(frm, "btnOK").PerformClick();
                }
            });
            RunConfigModel saved = JsonHelper.JsonToObject<RunConfigModel>(File.ReadAllText(path));
            Assert.True(saved.GisContentModel.DeviceId);
            Assert.False(saved.GisContentModel.Speed);
            // Comparing the whole saved config with the one in memory shows that OK also updates
            // LocalConfig.RunConfig itself.
            Assert.Equal(JsonHelper.ObjectToJson(LocalConfig.RunConfig), JsonHelper.ObjectToJson(saved));

            // A null model must not break the dialog: it still opens, takes a checked box, and
            // closes on OK.
            LocalConfig.RunConfig.GisContentModel = null;
            Ui.Run(() =>
            {
                using (frmGisContentConfig frm = new frmGisContentConfig())
                {
                    frm.Show();
                    Application.DoEvents();
                    Ui.Find<CheckBox>(frm, "cbkSpeed").Checked = true;
                    Ui.Find<Button>(frm, "btnOK").PerformClick();
                    // Hidden after OK means the dialog closed itself.
                    Assert.False(frm.Visible);
                }
            });
            Assert.True(JsonHelper.JsonToObject<RunConfigModel>(File.ReadAllText(path)).GisContentModel.Speed);
        }
    }
}
