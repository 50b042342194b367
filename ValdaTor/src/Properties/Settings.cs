/*
 * Exposes the database connection string through one synchronized shared instance. As an
 * application-scoped setting it has no setter, and it falls back to "data source=dbtax.db" when
 * configuration supplies none.
 */
namespace ValdaTor.Properties
{
    /// <summary>
    /// 应用程序设置：dbtax.db 的连接串（eti_form_itemTableAdapter 的默认连接；etiDataModel 另设连接）。
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValue("data source=dbtax.db")]
        public string dbtaxConnectionString
        {
            get { return (string)this["dbtaxConnectionString"]; }
        }
    }
}
