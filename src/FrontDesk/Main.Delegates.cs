using System;
using System.Windows.Forms;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class Main : Form
    {
        #region 消息循环和消息处理

        // 窗口消息处理方法
        public delegate IntPtr NewWndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        static int SYS_CLOSE = 0;
        // 退出系统
        private static bool systemShutdown = false;
        #endregion

        // 设置代理
        private delegate void PacketReceivedDelegate(string data);
        private delegate int DelegateFunction(string TeleNo, string time, string DevID);
        private delegate void DisonnectedDelegate();
    }
}
