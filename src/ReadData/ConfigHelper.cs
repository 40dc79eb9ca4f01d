/*
 * Forces the next AppSettings read to reload the configuration file by clearing a private field
 * through reflection.
 */
using System.Configuration;
using System.Reflection;

namespace ReadData
{
    public static class ConfigHelper
    {
        /// <summary>
        /// Mono 的 ConfigurationManager.RefreshSection 不做任何事，程序一直读到启动时缓存的配置；
        /// 丢弃该缓存，下次读取 AppSettings 时重新加载配置文件。其他运行时上没有此字段，不做任何事。
        /// </summary>
        public static void RefreshAppSettings()
        {
            // configSystem is static on ConfigurationManager, while cfg is an instance field of
            // the object it holds, hence the two sets of binding flags.
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);
        }
    }
}
