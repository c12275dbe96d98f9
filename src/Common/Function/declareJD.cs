/*
 * Declares the entry points of a native device library, with enums for channel values. The entry
 * points set the port, find and open the controller, register key-press and caller-ID callbacks,
 * go on or off hook, dial, and read a channel's line state.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 声明外部DLL文件
    /// </summary>
    public class declareJD
    {


        /// <summary>
        /// The DLL calls these delegates from native code. Managed code must keep a registered
        /// instance referenced for as long as the DLL may call it, or the garbage collector can
        /// free it.
        /// </summary>
        public delegate void JDOnKeyPress(string key, string devid);//按键代理
        public delegate int funcTelReadNo(String TeleNo, String time, String DevID);//来电显示代理


        [DllImport("JD2000DLL.dll", EntryPoint = "SetKeyPress", CallingConvention = CallingConvention.StdCall)]   //模式调用//引用dll
        public static extern void dllOnKeyPress(JDOnKeyPress GetKeyPress); //功能为获取按键函数的声明

        // 以下为总控器函数的声明
        [DllImport("JD2000DLL.dll", EntryPoint = "SetPort")] //引用dll
        public static extern bool SetPort();//设置端口（启始端口号）

        [DllImport("JD2000DLL.dll", EntryPoint = "FindJDDevs", CallingConvention = CallingConvention.StdCall)]   //模式调用
        public static extern bool dllFindJDDevs(ref string strPorts);//寻找总控器

        [DllImport("JD2000DLL.dll", EntryPoint = "OpenDevice", CharSet = CharSet.Auto)]//引用dll
        public static extern int OpenDevice();//打开与总控器的连接

        [DllImport("JD2000DLL.dll", EntryPoint = "Closedev", CharSet = CharSet.Auto)]//引用dll
        public static extern int Closedev();//关闭文件句柄


        [DllImport("JD2000DLL.dll", EntryPoint = "SetReadNo")]  //引用dll
        public static extern int dllSetReadNo(funcTelReadNo CID);//功能为设置来电显示函数的声明

        [DllImport("JD2000DLL.dll", EntryPoint = "LineStatusChanl", CharSet = CharSet.Auto)] //引用dll
        public static extern int LineStatusChanl(int chanl);//判断通道是否为拨号ch_tone_s 拨号音，0为拨号

        [DllImport("JD2000DLL.dll", EntryPoint = "SetHandup", CharSet = CharSet.Auto)] //引用dll
        public static extern int SetHandup(int ishandup, int chanl);//（0：摘机1：挂机）--摘机，通道

        [DllImport("JD2000DLL.dll", EntryPoint = "DialupChanl")] //引用dll 
        public static extern int DialupChanl(string TelNo, int Chanl); //拨号（电话号码，通道）



        //JD2000-CT设备控制器通道状态
        public enum JDSetChanelStatus
        {
            /// <summary>
            /// 挂机
            /// </summary>
            HandUp = 0,
            /// <summary>
            /// 接通
            /// </summary>
            HandOn = 1,
        }


        //JD2000-CT设备控制器通道状态
        public enum JDchanelStatus
        {
            /// <summary>
            /// 有拨号音
            /// </summary>
            DialTone = 0,
            /// <summary>
            /// 无拨号音
            /// </summary>
            Other = 255,
        }
    }
}
