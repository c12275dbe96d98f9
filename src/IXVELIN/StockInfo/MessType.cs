namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class MessType
    {
        public const int Warning = 2;
        public const int Info = 3;
        public const int Ask = 4;
    }
}
