/*
 * Holds process-wide settings as static strings that any code can read or overwrite; all but
 * LANGUAGE_FLAG and ISUSEPOS start empty and stay so until other code assigns them.
 */
namespace TortaVo.Common.Function
{
    /// <summary>
    /// 全局参数 (登录用户、部门、系统设置)
    /// </summary>
    public static class ParamInfo
    {
        //语言 0:中文 1:外文
        public static string LANGUAGE_FLAG = "0";
        public static string ADDRESS = "";
        public static string ADD_MEMO = "";
        public static string BACK_NUM = "";
        public static string COOKPRINTWIDTH = "";
        public static string COUNTERPRINTWIDTH = "";
        public static string COUNTER_ID = "";
        public static string ISCOUPON = "";
        public static string ISDIRECTLY = "";
        public static string ISPOINT = "";
        public static string ISPOINTSETTLE = "";
        public static string ISPRINTSEND = "";
        public static string ISROUNDING = "";
        //Main 的构造函数在登录前读取: 启动时取系统参数的值
        public static string ISUSEPOS = System.Convert.ToString(SqlHelper.ExecuteScalar(System.Data.CommandType.Text, "SELECT IsUsePos FROM TBSystemConfig"));
        public static string ISUSETOUCH = "";
        public static string LANGUAGE_IMG = "";
        public static string PHONE = "";
        public static string PLACE_ID = "";
        public static string PRINTBACK = "";
        public static string PRINTCOOK = "";
        public static string PRINTNUMTYPE = "";
        public static string PRINTPAGE0 = "";
        public static string PRINTPAGE1 = "";
        public static string PRINTTAG = "";
        public static string PRINTTYPE1 = "";
        public static string PRINTTYPE2 = "";
        public static string SHOP_ID = "";
        public static string SHOP_NM = "";
        public static string STOCKSALE = "";
        public static string STR_COM = "";
        public static string SYS_DATE = "";
        public static string SYS_IMG = "";
        public static string USER_ID = "";
        public static string USER_NAME = "";
        public static string WRITECARDID = "";
    }
}
