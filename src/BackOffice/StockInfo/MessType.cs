/*
 * Three named integer codes, 1 to 3, for prompt messages.
 */
namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class MessType
    {
        public const int Warning = 1;
        public const int Ask = 2;
        public const int Info = 3;
    }
}
