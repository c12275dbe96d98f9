/*
 * Declares a configuration section with one required string attribute, jdControl, which is read
 * and written through the base class indexer.
 */
using System.Configuration;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 节点信息
    /// </summary>
    public sealed class ControlAttrConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("jdControl", IsRequired = true)]
        public string JDControl
        {
            get
            {
                return (string)this["jdControl"];
            }
            set
            {
                this["jdControl"] = value;
            }
        }
    }
}
