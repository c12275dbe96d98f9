namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class strMessgeFlag
    {
        public const int Default = 1;
    }
}
