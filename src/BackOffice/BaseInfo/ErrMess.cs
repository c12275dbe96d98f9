/*
 * Names six message numbers with integer constants 1 to 6; nothing in this class reads or checks
 * them.
 */
namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class ErrMess
    {
        public const int Msg_Error1 = 1;
        public const int Msg_Integrated2 = 2;
        public const int Msg_Integrated3 = 3;
        public const int Msg_Error4 = 4;
        public const int Msg_Error5 = 5;
        public const int Msg_Hit6 = 6;
    }
}
