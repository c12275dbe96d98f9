/*
 * Names the integers 1 to 4 as message kinds: plain message, question, success and warning.
 */
namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class MsgType
    {
        public const int Msg = 1;
        public const int Question = 2;
        public const int Success = 3;
        public const int Warning = 4;
    }
}
