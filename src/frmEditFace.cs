/*
 * Dialog that asks for a fence name. The caller sets oFaceModel before showing it, Load shows that
 * fence's point count and current name, and OK writes the trimmed name back into the same object
 * and sets isOK, which the caller reads once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;

namespace Client.GIS
{
    /// <summary>
    /// 编辑围栏
    /// </summary>
    public partial class frmEditFace : WinForm.UI.Forms.BaseForm
    {
        /// <summary>
        /// 当前围栏
        /// </summary>
        public FaceModel oFaceModel;

        /// <summary>
        /// 是否确定
        /// </summary>
        public bool isOK = false;

        public frmEditFace()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the text of controls that call
            // creates.
            InitLanguage();
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("97005");
            lblPointCount.Text = LanguageParse.GetContentByKey("97003") + ":0";
            lblFaceName.Text = LanguageParse.GetContentByKey("97002");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
            btnCancel.Text = LanguageParse.GetContentByKey("10002");
        }

        private void frmEditFace_Load(object sender, EventArgs e)
        {
            // Runs on Load, so oFaceModel and its pointList must already be set; a null in either
            // throws here.
            lblPointCount.Text = LanguageParse.GetContentByKey("97003") + ":" + oFaceModel.pointList.Count;
            txtFaceName.Text = oFaceModel.FaceName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtFaceName.Text.Trim();
            // A blank or all-space name keeps the dialog open with focus on the box, so isOK stays
            // false.
            if (name == "")
            {
                txtFaceName.Focus();
                return;
            }
            oFaceModel.FaceName = name;
            // A FaceId of 0 marks a new fence, which gets its id from Utils.GetUserData; an
            // existing id is kept.
            if (oFaceModel.FaceId == 0)
            {
                oFaceModel.FaceId = Utils.GetUserData();
            }
            isOK = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isOK = false;
            Close();
        }
    }
}
