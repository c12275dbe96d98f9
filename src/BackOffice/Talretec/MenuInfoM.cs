/*
 * Reads dish classes and active dishes from the local database, packs them into one delimited
 * string and hands it to subscribers of SendMenuInfo inside a MenuInfosSYN message. The whole job
 * runs in btnOK_Click on the UI thread: pick the class threshold, read classes, read dishes and
 * the parts of class-2 dishes, join the text, raise the event, then report success. Fields in a
 * record are split by ≡, records by ⊥, and ≌ closes the class section before the dish section
 * starts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Chart_Library.Protocol;
using System.Diagnostics;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Talretec
{
    public partial class MenuInfoM : System.Windows.Forms.Form
    {
        public MenuInfoM()
        {
            InitializeComponent();
        }

        public delegate void SendMsgEventHandler(Element e);

        /// <summary>
        /// Receives the finished message; with no subscriber nothing is sent, yet the success box
        /// still appears.
        /// </summary>
        public event SendMsgEventHandler SendMenuInfo;

        /// <summary>
        /// Starts Internet Explorer with a fixed address literal; the label's own Text is not read.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://www.ybmsw.com");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Chart_Library.Protocol.Message Msgs = new Chart_Library.Protocol.Message();
            Msgs.MessageType = Chart_Library.Enmu.MessageType.MenuInfosSYN;
            Msgs.from = ParamInfo.SHOP_ID;
            Msgs.to = ParamInfo.SHOP_ID;//接收消息对象的ID
            Msgs.room = ParamInfo.SHOP_ID;//群组ID
            Msgs.roomID = "1";//发布菜单

            string menuCls = "";
            //菜单类别 成分:ID=2;家常:ID=1;
            string dataMenu = "";
            // Only classes with a ClassID above pubCls are sent. It stays 2 when class 2 has no
            // active, shown, on-sale dish, giving ClassID>2. Any such dish switches it to 1, so
            // class 2 is included.
            string pubCls = "2";
            //如果有自定义的菜单类则不发布延边菜
            if (SqlHelper.ExecuteTables(CommandType.Text, " select MenuID,MenuName0,ClassID, SPrice,IsCompo,OrderID FROM TBMenuList where IsShowClient=1 and IsSale=1 AND IsStop=0 AND UseYn=0 and ClassID=" + pubCls).Rows.Count > 0)
            {
                pubCls = "1";
            }
            string strCom = "SELECT ClassID,ClassName0, OrderID FROM TBMenuClass where ClassID>" + pubCls;
            DataTable dt = new DataTable();
            DataTable dtc = new DataTable();
            dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
            // Each class becomes "ClassID≡ClassName0≡OrderID⊥".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                menuCls += dt.Rows[i]["ClassID"].ToString().Trim() + "≡";
                menuCls += dt.Rows[i]["ClassName0"].ToString().Trim() + "≡";
                menuCls += dt.Rows[i]["OrderID"].ToString().Trim() + "⊥";
            }
            // The final ⊥ is swapped for ≌. For example "3≡Soup≡1⊥4≡Fish≡2⊥" becomes
            // "3≡Soup≡1⊥4≡Fish≡2≌". An empty class list stops here, before any dish query or
            // event.
            if (menuCls.Length > 0)
            {
                menuCls = menuCls.Substring(0, menuCls.Length - 1) + "≌";
            }
            else
            {
                MessageBox.Show("请正确选择菜谱，菜谱同步失败！");
                return;
            }

            //菜谱基本信息
            strCom = "select MenuID,MenuName0,ClassID, SPrice,IsCompo,OrderID FROM TBMenuList where IsShowClient=1 and IsSale=1 AND IsStop=0 AND UseYn=0 ";
            // This query has no ClassID filter, so every active dish is listed whatever pubCls is.
            dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
            string str = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataMenu += dt.Rows[i]["MenuID"].ToString().Trim() + "≡";
                dataMenu += dt.Rows[i]["MenuName0"].ToString().Trim() + "≡";
                dataMenu += dt.Rows[i]["ClassID"].ToString().Trim() + "≡";
                dataMenu += dt.Rows[i]["SPrice"].ToString().Trim() + "≡";
                // Class 2 dishes always report "True" in the IsCompo slot; other dishes copy the
                // column.
                if (dt.Rows[i]["ClassID"].ToString().Trim() == "2")
                    dataMenu += "True≡";
                else
                    dataMenu += dt.Rows[i]["IsCompo"].ToString().Trim() + "≡";
                dataMenu += dt.Rows[i]["OrderID"].ToString().Trim() + "≡";
                // The seventh field holds the parts of a class-2 dish as "name=count, " pairs and
                // is empty for other dishes. For example "10≡Set≡2≡30≡True≡5≡A=1, B=2, ⊥".
                if (dt.Rows[i]["ClassID"].ToString().Trim() == "2")
                {
                    str = "select (select MenuName0 from TBMenuList where MenuID=SubMenuID) SubMenuNM,Nums from TBMenuCompose where MenuID=" + dt.Rows[i]["MenuID"].ToString().Trim();
                    dtc = SqlHelper.ExecuteTables(CommandType.Text, str);
                    string composeText = "";
                    for (int j = 0; j < dtc.Rows.Count; j++)
                    {
                        composeText += dtc.Rows[j]["SubMenuNM"].ToString().Trim() + "=" + dtc.Rows[j]["Nums"].ToString().Trim() + ", ";
                    }
                    dataMenu += composeText + "⊥";
                }
                else
                {
                    dataMenu += "⊥";
                }
            }
            // Only the last ⊥ is dropped, so the dish section ends without a terminator. With no
            // dishes the user is warned and nothing is sent.
            if (dataMenu.Length > 0)
            {
                dataMenu = dataMenu.Substring(0, dataMenu.Length - 1);
            }
            else
            {
                MessageBox.Show("请正确选择菜谱，菜谱同步失败！");
                return;
            }
            Msgs.Content = menuCls + dataMenu;
            if (SendMenuInfo != null)
                SendMenuInfo(Msgs);
            MessageBox.Show("美食网发布菜谱信息成功！");
        }
    }
}
