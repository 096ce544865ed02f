/*
 * Defines an appSettings entry element that keeps the key and value from
 * KeyValueConfigurationElement and adds an optional description attribute, empty by default.
 */
using System.Configuration;

namespace ZensaTec
{
    /// <summary>
    /// 对于appSettings节点,代码的写法(嗯ConfigAppNode是自已定义的一个配置节点类)
    /// </summary>
    public class AppSettingNode : KeyValueConfigurationElement
    {
        public AppSettingNode(string key, string value) : base(key, value) { }

        private ConfigurationPropertyCollection properties;

        /// <summary>
        /// The base class lists only key and value, so description is added to a copy of its list.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new ConfigurationPropertyCollection();
                    foreach (ConfigurationProperty property in base.Properties) properties.Add(property);
                    properties.Add(new ConfigurationProperty("description", typeof(string), ""));
                }
                return properties;
            }
        }
        /// <summary>
        /// 描述信息
        /// </summary>
        [System.Configuration.ConfigurationProperty("description", DefaultValue = "", IsRequired = false)]
        public string Description
        {
            // Reads the attribute through the element's property bag, where Properties registers
            // it under "description".
            get { return (string)this["description"]; }
            set { this["description"] = value; }
        }
    }
}
