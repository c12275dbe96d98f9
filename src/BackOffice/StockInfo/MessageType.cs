/*
 * Four named integer codes, 1 to 4; values 1 to 3 overlap MessType under other names.
 */
namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class MessageType
    {
        public const int Error = 1;
        public const int Question = 2;
        public const int Information = 3;
        public const int Stop = 4;
    }
}
