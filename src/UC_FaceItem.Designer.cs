namespace Client.GIS
{
    partial class UC_FaceItem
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
            this.lblFaceName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFaceName
            // 
            this.lblFaceName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFaceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFaceName.Location = new System.Drawing.Point(0, 0);
            this.lblFaceName.Name = "lblFaceName";
            this.lblFaceName.Size = new System.Drawing.Size(180, 32);
            this.lblFaceName.TabIndex = 0;
            this.lblFaceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFaceName.Click += new System.EventHandler(this.UC_FaceItem_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.Location = new System.Drawing.Point(180, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 32);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // UC_FaceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFaceName);
            this.Controls.Add(this.btnDelete);
            this.Name = "UC_FaceItem";
            this.Size = new System.Drawing.Size(240, 32);
            this.Click += new System.EventHandler(this.UC_FaceItem_Click);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblFaceName;
        private System.Windows.Forms.Button btnDelete;
    }
}
