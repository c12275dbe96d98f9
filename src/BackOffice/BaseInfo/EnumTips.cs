namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 提示信息编号 (TBMessageBox.ID)
    /// </summary>
    public enum EnumTips
    {
        Warning = 5,
        Completed = 6
    }
}
