/*
 * Keeps a top-down, scrolling list of fence rows and forwards their events to its owner. Add
 * builds one UC_FaceItem per model, sizes it to the panel and subscribes to its events. The create
 * button's mouse click passes on as OnCreateFace with the original mouse arguments. A row's click
 * is re-raised as OnClickFace with the row itself. A delete removes and disposes the row first and
 * then raises OnDeleteFace with that row's model.
 */
using System;
using System.Windows.Forms;
using Client.Comm.Language;
using Client.Comm.Model;

namespace Client.GIS
{
    /// <summary>
    /// 电子围栏列表
    /// </summary>
    public partial class UC_FaceManage : UserControl
    {
        public delegate void DeleteFaceDelegate(FaceModel oFaceModel);
        public delegate void ClickFaceDelegate(UC_FaceItem ucFaceItem);

        /// <summary>
        /// 新建围栏
        /// </summary>
        public event EventHandler<MouseEventArgs> OnCreateFace;

        /// <summary>
        /// 删除围栏
        /// </summary>
        public event DeleteFaceDelegate OnDeleteFace;

        /// <summary>
        /// 点击围栏
        /// </summary>
        public event ClickFaceDelegate OnClickFace;

        public UC_FaceManage()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        public void InitLanguage()
        {
            lblTitle.Text = LanguageParse.GetContentByKey("97006");
            btnCreateFace.Text = LanguageParse.GetContentByKey("97001");
        }

        /// <summary>
        /// 添加围栏
        /// </summary>
        public void Add(FaceModel oFaceModel)
        {
            UC_FaceItem ucFaceItem = new UC_FaceItem();
            ucFaceItem.oCureFaceModel = oFaceModel;
            // The row is narrowed by its left and right margins so it fits without horizontal
            // scrolling, e.g. a 267-pixel client width with 3-pixel margins gives 261.
            ucFaceItem.Width = flpFaceList.ClientSize.Width - ucFaceItem.Margin.Horizontal;
            ucFaceItem.OnClickFace += new EventHandler(ucFaceItem_OnClickFace);
            ucFaceItem.OnDeleteFace += new EventHandler(ucFaceItem_OnDeleteFace);
            flpFaceList.Controls.Add(ucFaceItem);
        }

        private void btnCreateFace_MouseClick(object sender, MouseEventArgs e)
        {
            OnCreateFace?.Invoke(this, e);
        }

        private void ucFaceItem_OnClickFace(object sender, EventArgs e)
        {
            OnClickFace?.Invoke((UC_FaceItem)sender);
        }

        private void ucFaceItem_OnDeleteFace(object sender, EventArgs e)
        {
            UC_FaceItem ucFaceItem = (UC_FaceItem)sender;
            flpFaceList.Controls.Remove(ucFaceItem);
            ucFaceItem.Dispose();
            OnDeleteFace?.Invoke(ucFaceItem.oCureFaceModel);
        }
    }
}
