/*
 * Reads and rewrites the running program's own .exe configuration file. The two update methods
 * work as an upsert: they remove any entry with the same name, add a fresh one, and save only the
 * modified parts. They then refresh the cached section so that later ConfigurationManager reads in
 * the same process see the new value. GetAppConfig reads that cached AppSettings view, so it
 * reflects an update only after the refresh step has run.
 */
using System.Collections.Generic;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 类型(当前与应用程序配置)
    /// </summary>
    public class ConfigurationDispose
    {
        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigurationDispose() { }
        #endregion
        #region 自身方法
        /// <summary>
        /// 修改配置App.config文件
        /// </summary>
        /// <param name="newName">连接字符新名称</param>
        /// <param name="newConString">连接字符串</param>
        /// <param name="newProviderName">源名称</param>
        public static void UpdateConnectionStringsConfig(string newName, string newConString, string newProviderName)
        {
            // Existence is checked against the cached ConfigurationManager view, while the edit
            // below goes through a separately opened Configuration object for the same exe config
            // file.
            bool exist = false;
            if (System.Configuration.ConfigurationManager.ConnectionStrings[newName] != null)
            {
                exist = true;
            }
            System.Configuration.ConnectionStringSettings mySettings = new System.Configuration.ConnectionStringSettings(newName, newConString, newProviderName);
            System.Configuration.Configuration myConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // Removing first makes the call replace an existing connection string, so Add never
            // meets a name that is already in the collection.
            if (exist)
            {
                myConfiguration.ConnectionStrings.ConnectionStrings.Remove(newName);
            }
            myConfiguration.ConnectionStrings.ConnectionStrings.Add(mySettings);
            myConfiguration.Save(System.Configuration.ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.ConnectionStrings would keep returning
            // the cached old value in this process even though the file on disk has changed.
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        }
        /// <summary>
        /// 获取配置App.config文件中指定节点的信息
        /// </summary>
        /// <param name="strKey">匹配字符串</param>
        public static string GetAppConfig(string strKey)
        {
            // Keys are compared with case-sensitive ==, and null is returned when no key matches;
            // a matching key with an empty value returns that empty value.
            foreach (string key in System.Configuration.ConfigurationManager.AppSettings)
            {
                if (key == strKey)
                {
                    return System.Configuration.ConfigurationManager.AppSettings[strKey];
                }
            }
            return null;
        }
        /// <summary>
        /// 修改配置App.config文件
        /// </summary>
        /// <param name="newKey">属性名</param>
        /// <param name="newValue">属性值</param>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            bool exist = false;
            // The loop does not stop at the first match; it only records whether newKey is
            // present.
            foreach (string key in System.Configuration.ConfigurationManager.AppSettings)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (exist)
            {
                // Removing the old entry first means the key ends up holding only newValue once
                // Add runs.
                config.AppSettings.Settings.Remove(newKey);
            }
            config.AppSettings.Settings.Add(newKey, newValue);
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            // Refreshes appSettings so that GetAppConfig returns newValue straight away.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }
        #endregion
    }
}
