/*
 * The platform (network) login that Main.ReadyLogin shows. It is the local Login with a cancel
 * button: Login checks the place, loads TBSystemConfig into ParamInfo and checks the user's
 * password, and only then closes with OK. On that OK this form builds the Auth that Main sends to
 * the platform server, whose answer decides whether the program may be used. Cancel ends the
 * program (Main does that on DialogResult.Cancel).
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Chart_Library.Protocol;
using Chart_Library.Enmu;

namespace TortaVo.FrontDesk
{
    public partial class WebLogin : TortaVo.Login
    {
        /// <summary>
        /// The login request for the platform server; set only when the dialog closes with OK.
        /// </summary>
        public Auth auth = null;

        public WebLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the Auth once Login has accepted the password. UserID is the shop (the platform's
        /// account, also the sender of every message) and UserName the operator who signed in.
        /// </summary>
        private void WebLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;
            auth = new Auth();
            auth.type = type.Auth;
            auth.UserID = ParamInfo.SHOP_ID;
            auth.UserName = ParamInfo.USER_NAME;
        }
    }
}
