namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public class InfoFlag
    {
        public const int WARNING = 4;
    }
}
