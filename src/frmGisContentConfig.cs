/*
 * Runs a small settings dialog with fourteen checkboxes, one per boolean flag on the shared
 * LocalConfig.RunConfig.GisContentModel object. The constructor builds the controls and then fills
 * in their localized labels. On Load, the checkboxes are set from the model when one exists, and
 * the form takes its colors and button style from the UI style settings. On OK, the dialog creates
 * the model if needed, copies every checkbox back into it, saves the whole RunConfig through
 * LocalConfig.UpdateLocalParaObject, and closes.
 */
using Client.Comm;
using Client.Comm.Language;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client.GIS
{
	public class frmGisContentConfig : WinForm.UI.Forms.BaseForm
	{
		private System.Windows.Forms.Panel panel1;
		private MaterialSkin.Controls.MaterialCheckBox cbkLocation;
		private MaterialSkin.Controls.MaterialCheckBox cbkLastDateTime;
		private MaterialSkin.Controls.MaterialCheckBox cbkStatus;
		private MaterialSkin.Controls.MaterialCheckBox cbkLngLat;
		private MaterialSkin.Controls.MaterialCheckBox cbkNetwork;
		/// <summary>
		/// The six checkboxes from here through cbkPlate, plus cbkMileage, are hidden in the
		/// designer and sit outside panel1. They are still loaded and saved like the visible ones,
		/// so their flags pass through unchanged.
		/// </summary>
		private MaterialSkin.Controls.MaterialCheckBox cbkCompany;
		private MaterialSkin.Controls.MaterialCheckBox cbkTel;
		private MaterialSkin.Controls.MaterialCheckBox cbkDriver;
		private MaterialSkin.Controls.MaterialCheckBox cbkVechileType;
		private MaterialSkin.Controls.MaterialCheckBox cbkPlate;
		private MaterialSkin.Controls.MaterialCheckBox cbkMileage;
		private MaterialSkin.Controls.MaterialCheckBox cbkSpeed;
		private MaterialSkin.Controls.MaterialCheckBox cbkDeviceId;
		private MaterialSkin.Controls.MaterialCheckBox cbkDeviceName;

		private CxFlatUI.CxFlatRoundButton btnOK;

		private System.ComponentModel.IContainer components = null;

		public frmGisContentConfig()
		{
			InitializeComponent();
			// Must run after InitializeComponent, since the controls have to exist; it replaces
			// the designer's fixed labels with text looked up by key.
			InitLanguage();
		}

		public void InitLanguage()
		{
			cbkDeviceName.Text = LanguageParse.GetContentByKey("39907");
			cbkDeviceId.Text = LanguageParse.GetContentByKey("61004");
			cbkSpeed.Text = LanguageParse.GetContentByKey("20007");
			cbkMileage.Text = LanguageParse.GetContentByKey("39631");
			btnOK.Text = LanguageParse.GetContentByKey("10001");
			cbkPlate.Text = LanguageParse.GetContentByKey("39784");
			// This label joins two looked-up strings directly, with no separator between them.
			cbkVechileType.Text = LanguageParse.GetContentByKey("1000") + LanguageParse.GetContentByKey("69102");
			cbkDriver.Text = LanguageParse.GetContentByKey("26019");
			cbkTel.Text = LanguageParse.GetContentByKey("39791");
			cbkCompany.Text = LanguageParse.GetContentByKey("10129");
			cbkNetwork.Text = LanguageParse.GetContentByKey("27112");
			cbkLngLat.Text = LanguageParse.GetContentByKey("34021");
			cbkStatus.Text = LanguageParse.GetContentByKey("39909");
			cbkLastDateTime.Text = LanguageParse.GetContentByKey("20010");
			cbkLocation.Text = LanguageParse.GetContentByKey("27020");
		}

		#region 事件
		private void frmGisContentConfig_Load(object sender, EventArgs e)
		{
			// With no saved model, every checkbox keeps its designer state, which sets no Checked
			// value.
			if (LocalConfig.RunConfig.GisContentModel != null)
			{
				cbkCompany.Checked = LocalConfig.RunConfig.GisContentModel.Company;
				cbkDeviceId.Checked = LocalConfig.RunConfig.GisContentModel.DeviceId;
				cbkDeviceName.Checked = LocalConfig.RunConfig.GisContentModel.DeviceName;
				cbkDriver.Checked = LocalConfig.RunConfig.GisContentModel.Driver;
				cbkLastDateTime.Checked = LocalConfig.RunConfig.GisContentModel.LastGpsTime;
				cbkLngLat.Checked = LocalConfig.RunConfig.GisContentModel.LngLat;
				cbkLocation.Checked = LocalConfig.RunConfig.GisContentModel.Location;
				cbkMileage.Checked = LocalConfig.RunConfig.GisContentModel.Mileage;
				cbkNetwork.Checked = LocalConfig.RunConfig.GisContentModel.NetWork;
				cbkPlate.Checked = LocalConfig.RunConfig.GisContentModel.Plate;
				cbkSpeed.Checked = LocalConfig.RunConfig.GisContentModel.Speed;
				cbkStatus.Checked = LocalConfig.RunConfig.GisContentModel.Status;
				cbkTel.Checked = LocalConfig.RunConfig.GisContentModel.Tel;
				cbkVechileType.Checked = LocalConfig.RunConfig.GisContentModel.VechileType;
			}

			// Runs on every load and overrides the designer's fixed colors, giving the body and
			// the title bar the same banner color.
			var color = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
			BackColor = color;
			TitleBackColor = color;

			// The stored number is cast straight to ButtonType, so it needs to match one of that
			// enum's values.
			btnOK.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no saved model, a new one takes the choices.
			if (LocalConfig.RunConfig.GisContentModel == null)
			{
				LocalConfig.RunConfig.GisContentModel = new Client.Comm.Model.GisContentModel();
			}
			// Every flag is overwritten here, hidden ones included; this is why Load must have run
			// first, or the hidden flags would be reset to their unchecked state.
			LocalConfig.RunConfig.GisContentModel.Company = cbkCompany.Checked;
			LocalConfig.RunConfig.GisContentModel.DeviceId = cbkDeviceId.Checked;
			LocalConfig.RunConfig.GisContentModel.DeviceName = cbkDeviceName.Checked;
			LocalConfig.RunConfig.GisContentModel.Driver = cbkDriver.Checked;
			LocalConfig.RunConfig.GisContentModel.LastGpsTime = cbkLastDateTime.Checked;
			LocalConfig.RunConfig.GisContentModel.LngLat = cbkLngLat.Checked;
			LocalConfig.RunConfig.GisContentModel.Location = cbkLocation.Checked;
			LocalConfig.RunConfig.GisContentModel.Mileage = cbkMileage.Checked;
			LocalConfig.RunConfig.GisContentModel.NetWork = cbkNetwork.Checked;
			LocalConfig.RunConfig.GisContentModel.Plate = cbkPlate.Checked;
			LocalConfig.RunConfig.GisContentModel.Speed = cbkSpeed.Checked;
			LocalConfig.RunConfig.GisContentModel.Status = cbkStatus.Checked;
			LocalConfig.RunConfig.GisContentModel.Tel = cbkTel.Checked;
			LocalConfig.RunConfig.GisContentModel.VechileType = cbkVechileType.Checked;
			// The whole RunConfig is written at once, after all fields are set, and the dialog
			// closes only after this call returns.
			LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
			Close();
		}
		#endregion

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and this branch is
			// skipped.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new CxFlatUI.CxFlatRoundButton();
            this.cbkLocation = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkSpeed = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkLastDateTime = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkStatus = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkLngLat = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkNetwork = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkDeviceId = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkDeviceName = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCompany = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkTel = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkDriver = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkVechileType = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkPlate = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkMileage = new MaterialSkin.Controls.MaterialCheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.cbkLocation);
            this.panel1.Controls.Add(this.cbkSpeed);
            this.panel1.Controls.Add(this.cbkLastDateTime);
            this.panel1.Controls.Add(this.cbkStatus);
            this.panel1.Controls.Add(this.cbkLngLat);
            this.panel1.Controls.Add(this.cbkNetwork);
            this.panel1.Controls.Add(this.cbkDeviceId);
            this.panel1.Controls.Add(this.cbkDeviceName);
            this.panel1.Location = new System.Drawing.Point(2, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 190);
            this.panel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.排序;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(380, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 25);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbkLocation
            // 
            this.cbkLocation.Depth = 0;
            this.cbkLocation.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkLocation.Location = new System.Drawing.Point(21, 120);
            this.cbkLocation.Margin = new System.Windows.Forms.Padding(0);
            this.cbkLocation.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkLocation.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkLocation.Name = "cbkLocation";
            this.cbkLocation.Ripple = true;
            this.cbkLocation.Size = new System.Drawing.Size(229, 25);
            this.cbkLocation.TabIndex = 1;
            this.cbkLocation.Text = "当前位置";
            this.cbkLocation.UseVisualStyleBackColor = true;
            // 
            // cbkSpeed
            // 
            this.cbkSpeed.Depth = 0;
            this.cbkSpeed.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkSpeed.Location = new System.Drawing.Point(289, 120);
            this.cbkSpeed.Margin = new System.Windows.Forms.Padding(0);
            this.cbkSpeed.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkSpeed.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkSpeed.Name = "cbkSpeed";
            this.cbkSpeed.Ripple = true;
            this.cbkSpeed.Size = new System.Drawing.Size(212, 25);
            this.cbkSpeed.TabIndex = 1;
            this.cbkSpeed.Text = "速度";
            this.cbkSpeed.UseVisualStyleBackColor = true;
            // 
            // cbkLastDateTime
            // 
            this.cbkLastDateTime.Depth = 0;
            this.cbkLastDateTime.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkLastDateTime.Location = new System.Drawing.Point(21, 81);
            this.cbkLastDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.cbkLastDateTime.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkLastDateTime.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkLastDateTime.Name = "cbkLastDateTime";
            this.cbkLastDateTime.Ripple = true;
            this.cbkLastDateTime.Size = new System.Drawing.Size(212, 25);
            this.cbkLastDateTime.TabIndex = 1;
            this.cbkLastDateTime.Text = "最后更新时间";
            this.cbkLastDateTime.UseVisualStyleBackColor = true;
            // 
            // cbkStatus
            // 
            this.cbkStatus.Depth = 0;
            this.cbkStatus.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkStatus.Location = new System.Drawing.Point(289, 81);
            this.cbkStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cbkStatus.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkStatus.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkStatus.Name = "cbkStatus";
            this.cbkStatus.Ripple = true;
            this.cbkStatus.Size = new System.Drawing.Size(229, 25);
            this.cbkStatus.TabIndex = 1;
            this.cbkStatus.Text = "状态";
            this.cbkStatus.UseVisualStyleBackColor = true;
            // 
            // cbkLngLat
            // 
            this.cbkLngLat.Depth = 0;
            this.cbkLngLat.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkLngLat.Location = new System.Drawing.Point(21, 44);
            this.cbkLngLat.Margin = new System.Windows.Forms.Padding(0);
            this.cbkLngLat.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkLngLat.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkLngLat.Name = "cbkLngLat";
            this.cbkLngLat.Ripple = true;
            this.cbkLngLat.Size = new System.Drawing.Size(212, 25);
            this.cbkLngLat.TabIndex = 1;
            this.cbkLngLat.Text = "经纬度";
            this.cbkLngLat.UseVisualStyleBackColor = true;
            // 
            // cbkNetwork
            // 
            this.cbkNetwork.Depth = 0;
            this.cbkNetwork.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkNetwork.Location = new System.Drawing.Point(289, 44);
            this.cbkNetwork.Margin = new System.Windows.Forms.Padding(0);
            this.cbkNetwork.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkNetwork.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkNetwork.Name = "cbkNetwork";
            this.cbkNetwork.Ripple = true;
            this.cbkNetwork.Size = new System.Drawing.Size(229, 25);
            this.cbkNetwork.TabIndex = 1;
            this.cbkNetwork.Text = "网络";
            this.cbkNetwork.UseVisualStyleBackColor = true;
            // 
            // cbkDeviceId
            // 
            this.cbkDeviceId.Depth = 0;
            this.cbkDeviceId.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkDeviceId.Location = new System.Drawing.Point(289, 10);
            this.cbkDeviceId.Margin = new System.Windows.Forms.Padding(0);
            this.cbkDeviceId.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkDeviceId.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkDeviceId.Name = "cbkDeviceId";
            this.cbkDeviceId.Ripple = true;
            this.cbkDeviceId.Size = new System.Drawing.Size(229, 25);
            this.cbkDeviceId.TabIndex = 1;
            this.cbkDeviceId.Text = "设备ID";
            this.cbkDeviceId.UseVisualStyleBackColor = true;
            // 
            // cbkDeviceName
            // 
            this.cbkDeviceName.Depth = 0;
            this.cbkDeviceName.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkDeviceName.Location = new System.Drawing.Point(21, 10);
            this.cbkDeviceName.Margin = new System.Windows.Forms.Padding(0);
            this.cbkDeviceName.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkDeviceName.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkDeviceName.Name = "cbkDeviceName";
            this.cbkDeviceName.Ripple = true;
            this.cbkDeviceName.Size = new System.Drawing.Size(212, 25);
            this.cbkDeviceName.TabIndex = 1;
            this.cbkDeviceName.Text = "设备名称";
            this.cbkDeviceName.UseVisualStyleBackColor = true;
            // 
            // cbkCompany
            // 
            this.cbkCompany.Depth = 0;
            this.cbkCompany.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCompany.Location = new System.Drawing.Point(101, 413);
            this.cbkCompany.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCompany.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCompany.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCompany.Name = "cbkCompany";
            this.cbkCompany.Ripple = true;
            this.cbkCompany.Size = new System.Drawing.Size(212, 25);
            this.cbkCompany.TabIndex = 1;
            this.cbkCompany.Text = "公司";
            this.cbkCompany.UseVisualStyleBackColor = true;
            this.cbkCompany.Visible = false;
            // 
            // cbkTel
            // 
            this.cbkTel.Depth = 0;
            this.cbkTel.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkTel.Location = new System.Drawing.Point(344, 374);
            this.cbkTel.Margin = new System.Windows.Forms.Padding(0);
            this.cbkTel.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkTel.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkTel.Name = "cbkTel";
            this.cbkTel.Ripple = true;
            this.cbkTel.Size = new System.Drawing.Size(229, 25);
            this.cbkTel.TabIndex = 1;
            this.cbkTel.Text = "电话";
            this.cbkTel.UseVisualStyleBackColor = true;
            this.cbkTel.Visible = false;
            // 
            // cbkDriver
            // 
            this.cbkDriver.Depth = 0;
            this.cbkDriver.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkDriver.Location = new System.Drawing.Point(101, 374);
            this.cbkDriver.Margin = new System.Windows.Forms.Padding(0);
            this.cbkDriver.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkDriver.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkDriver.Name = "cbkDriver";
            this.cbkDriver.Ripple = true;
            this.cbkDriver.Size = new System.Drawing.Size(212, 25);
            this.cbkDriver.TabIndex = 1;
            this.cbkDriver.Text = "司机";
            this.cbkDriver.UseVisualStyleBackColor = true;
            this.cbkDriver.Visible = false;
            // 
            // cbkVechileType
            // 
            this.cbkVechileType.Depth = 0;
            this.cbkVechileType.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkVechileType.Location = new System.Drawing.Point(344, 331);
            this.cbkVechileType.Margin = new System.Windows.Forms.Padding(0);
            this.cbkVechileType.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkVechileType.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkVechileType.Name = "cbkVechileType";
            this.cbkVechileType.Ripple = true;
            this.cbkVechileType.Size = new System.Drawing.Size(229, 25);
            this.cbkVechileType.TabIndex = 1;
            this.cbkVechileType.Text = "车辆类型";
            this.cbkVechileType.UseVisualStyleBackColor = true;
            this.cbkVechileType.Visible = false;
            // 
            // cbkPlate
            // 
            this.cbkPlate.Depth = 0;
            this.cbkPlate.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkPlate.Location = new System.Drawing.Point(101, 331);
            this.cbkPlate.Margin = new System.Windows.Forms.Padding(0);
            this.cbkPlate.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkPlate.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkPlate.Name = "cbkPlate";
            this.cbkPlate.Ripple = true;
            this.cbkPlate.Size = new System.Drawing.Size(212, 25);
            this.cbkPlate.TabIndex = 1;
            this.cbkPlate.Text = "车牌";
            this.cbkPlate.UseVisualStyleBackColor = true;
            this.cbkPlate.Visible = false;
            // 
            // cbkMileage
            // 
            this.cbkMileage.Depth = 0;
            this.cbkMileage.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkMileage.Location = new System.Drawing.Point(344, 287);
            this.cbkMileage.Margin = new System.Windows.Forms.Padding(0);
            this.cbkMileage.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkMileage.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkMileage.Name = "cbkMileage";
            this.cbkMileage.Ripple = true;
            this.cbkMileage.Size = new System.Drawing.Size(229, 25);
            this.cbkMileage.TabIndex = 1;
            this.cbkMileage.Text = "里程";
            this.cbkMileage.UseVisualStyleBackColor = true;
            this.cbkMileage.Visible = false;
            // 
            // frmGisContentConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(531, 228);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbkPlate);
            this.Controls.Add(this.cbkMileage);
            this.Controls.Add(this.cbkVechileType);
            this.Controls.Add(this.cbkDriver);
            this.Controls.Add(this.cbkCompany);
            this.Controls.Add(this.cbkTel);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmGisContentConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.Load += new System.EventHandler(this.frmGisContentConfig_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
