namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class MsgType
    {
        public const int Warning = 2;
        public const int Msg = 3;
        public const int Question = 4;
        public const int Success = 5;
    }
}
