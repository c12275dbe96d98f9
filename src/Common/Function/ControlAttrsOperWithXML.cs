/*
 * Defines a configuration section that holds a ControlAttrConfigurationSection as a required child
 * element. It writes a given section into the executable's config file under a chosen name,
 * replacing any earlier section with that name.
 */
using System.Collections.Generic;
using System.Configuration;

namespace TortaVo.Common.Function
{
    public class ControlAttrsOperWithXML : ConfigurationSection//这个类用来操作节点。
    {
        public ControlAttrsOperWithXML(ControlAttrConfigurationSection section)
        {
        }

        #region Properties


        [ConfigurationProperty("controlAttrSection", IsRequired = true)]
        public ControlAttrConfigurationSection ControlAttrSection
        {
            get
            {
                return (ControlAttrConfigurationSection)this["controlAttrSection"];
            }
            set
            {
                this["controlAttrSection"] = value;
            }
        }
        #endregion Properties
        /// <summary>
        /// 保存服务组件状态
        /// </summary>
        /// <param name="controlAttssection">服务组件节点内容</param>
        /// <param name="sectionName">服务组件的节点名称</param>
        public void SaveWindowsElemnetState(ControlAttrConfigurationSection controlAttssection, string sectionName)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            #region 操作配置文件
            // Removing the old section first lets Add succeed when a section with this name
            // already exists, because Add rejects a duplicate name.
            config.Sections.Remove(sectionName);
            config.Sections.Add(sectionName, controlAttssection);//添加节点配置信息。

            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, later reads through ConfigurationManager in this process would
            // still return the cached old section.
            ConfigurationManager.RefreshSection(sectionName);
            #endregion
        }

    }
}
