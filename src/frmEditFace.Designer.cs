namespace Client.GIS
{
    partial class frmEditFace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPointCount = new System.Windows.Forms.Label();
            this.lblFaceName = new System.Windows.Forms.Label();
            this.txtFaceName = new System.Windows.Forms.TextBox();
            this.btnOK = new CxFlatUI.CxFlatRoundButton();
            this.btnCancel = new CxFlatUI.CxFlatRoundButton();
            this.SuspendLayout();
            // 
            // lblPointCount
            // 
            this.lblPointCount.AutoSize = true;
            this.lblPointCount.Location = new System.Drawing.Point(20, 50);
            this.lblPointCount.Name = "lblPointCount";
            this.lblPointCount.Size = new System.Drawing.Size(65, 12);
            this.lblPointCount.TabIndex = 0;
            this.lblPointCount.Text = "围栏点数:0";
            // 
            // lblFaceName
            // 
            this.lblFaceName.AutoSize = true;
            this.lblFaceName.Location = new System.Drawing.Point(20, 84);
            this.lblFaceName.Name = "lblFaceName";
            this.lblFaceName.Size = new System.Drawing.Size(53, 12);
            this.lblFaceName.TabIndex = 1;
            this.lblFaceName.Text = "围栏名称";
            // 
            // txtFaceName
            // 
            this.txtFaceName.Location = new System.Drawing.Point(100, 80);
            this.txtFaceName.Name = "txtFaceName";
            this.txtFaceName.Size = new System.Drawing.Size(240, 21);
            this.txtFaceName.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.排序;
            this.btnOK.Location = new System.Drawing.Point(140, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonType = CxFlatUI.ButtonType.排序;
            this.btnCancel.Location = new System.Drawing.Point(250, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEditFace
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFaceName);
            this.Controls.Add(this.lblFaceName);
            this.Controls.Add(this.lblPointCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑围栏";
            this.Load += new System.EventHandler(this.frmEditFace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblPointCount;
        private System.Windows.Forms.Label lblFaceName;
        private System.Windows.Forms.TextBox txtFaceName;
        private CxFlatUI.CxFlatRoundButton btnOK;
        private CxFlatUI.CxFlatRoundButton btnCancel;
    }
}
