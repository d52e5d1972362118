/*
 * A list row for one fence model. It shows the model's name in a label and re-raises its own click
 * as OnClickFace and its delete button's click as OnDeleteFace, in each case with itself as sender
 * and empty arguments, so the owner reads oCureFaceModel from the sender to know which fence was
 * meant.
 */
using System;
using System.Windows.Forms;
using Client.Comm.Language;
using Client.Comm.Model;

namespace Client.GIS
{
    /// <summary>
    /// 电子围栏列表项
    /// </summary>
    public partial class UC_FaceItem : UserControl
    {
        private FaceModel _oCureFaceModel;

        /// <summary>
        /// 点击围栏
        /// </summary>
        public event EventHandler OnClickFace;

        /// <summary>
        /// 删除围栏
        /// </summary>
        public event EventHandler OnDeleteFace;

        /// <summary>
        /// 当前围栏
        /// </summary>
        public FaceModel oCureFaceModel
        {
            get { return _oCureFaceModel; }
            set
            {
                _oCureFaceModel = value;
                // A null model clears the label instead of throwing, so a row can be reset by
                // assigning null.
                lblFaceName.Text = value == null ? "" : value.FaceName;
            }
        }

        public UC_FaceItem()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        public void InitLanguage()
        {
            btnDelete.Text = LanguageParse.GetContentByKey("97004");
        }

        private void UC_FaceItem_Click(object sender, EventArgs e)
        {
            OnClickFace?.Invoke(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            OnDeleteFace?.Invoke(this, EventArgs.Empty);
        }
    }
}
