/*
 * Writes one value into the appSettings of the executable's own config file, then reloads that
 * section so later reads see it. Any failure, including a key not already present, is shown in a
 * message box rather than thrown.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    public class AppStatesSet
    {
        public AppStatesSet()
        {
        }

        public void SavePropertyGrid(string _SettingKey, string _Value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);//打开exe文件的配置


                config.AppSettings.Settings[_SettingKey].Value = _Value;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }  
        }

    }

}
