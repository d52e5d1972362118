namespace Client.GIS
{
    partial class UC_FaceManage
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCreateFace = new System.Windows.Forms.Button();
            this.flpFaceList = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(267, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "电子围栏";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCreateFace
            // 
            this.btnCreateFace.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCreateFace.Location = new System.Drawing.Point(0, 30);
            this.btnCreateFace.Name = "btnCreateFace";
            this.btnCreateFace.Size = new System.Drawing.Size(267, 30);
            this.btnCreateFace.TabIndex = 1;
            this.btnCreateFace.Text = "新建围栏";
            this.btnCreateFace.UseVisualStyleBackColor = true;
            this.btnCreateFace.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCreateFace_MouseClick);
            // 
            // flpFaceList
            // 
            this.flpFaceList.AutoScroll = true;
            this.flpFaceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFaceList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFaceList.Location = new System.Drawing.Point(0, 60);
            this.flpFaceList.Name = "flpFaceList";
            this.flpFaceList.Size = new System.Drawing.Size(267, 407);
            this.flpFaceList.TabIndex = 2;
            this.flpFaceList.WrapContents = false;
            // 
            // UC_FaceManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpFaceList);
            this.Controls.Add(this.btnCreateFace);
            this.Controls.Add(this.lblTitle);
            this.Name = "UC_FaceManage";
            this.Size = new System.Drawing.Size(267, 467);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnCreateFace;
        private System.Windows.Forms.FlowLayoutPanel flpFaceList;
    }
}
