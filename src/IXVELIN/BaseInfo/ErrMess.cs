namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class ErrMess
    {
        public const int Msg_Error1 = 11;
        public const int Msg_Error4 = 14;
        public const int Msg_Error5 = 15;
        public const int Msg_Hit6 = 26;
        public const int Msg_Integrated2 = 32;
        public const int Msg_Integrated3 = 33;
    }
}
