using System;
using System.Windows.Forms;

namespace Client.Comm
{
    /// <summary>
    /// 在界面线程执行
    /// </summary>
    public static class UISync
    {
        /// <summary>
        /// 在界面线程执行；已在界面线程或没有打开的窗体时立即执行
        /// </summary>
        public static void Execute(Action action)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
            {
                form.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
