/*
 * Keeps one on/off flag for dynamic assembly updates in an XML file through
 * AppDomainUtils.ApplicationData. Get loads it, and Persist saves it and then passes the new
 * settings to the shared GLOBAL_STATE instance. Any read failure, or a result that is missing or
 * of another type, gives a new instance whose flag is false.
 */
using ObveVex.Utilities;

namespace ObveVex.Revit.FramingExtensions4D.Classes.WorkShop.Managers
{
    public class AssembliesDynamicUpateSettings
    {
        private static readonly string _fileName = @"AssembliesDynamicUpateSettings.xml";

        private bool _enableDynamicUpdate;

        public bool EnableDynamicUpdate
        {
            get => _enableDynamicUpdate;
            set => _enableDynamicUpdate = value;
        }

        public static AssembliesDynamicUpateSettings Get()
        {
            try
            {
                var stored = AppDomainUtils
                        .ApplicationData
                        .DeserializeXml(typeof(AssembliesDynamicUpateSettings), _fileName)
                    as AssembliesDynamicUpateSettings;
                if (stored != null) return stored;
            }
            catch
            {
                // ignore
            }

            return new AssembliesDynamicUpateSettings();
        }

        public void Persist()
        {
            try
            {
                AppDomainUtils
                    .ApplicationData
                    .SerializeXml(this, _fileName);

                // This call runs only after the write succeeds. If serialization throws, the call
                // is skipped, and the catch hides the error from callers.
                if (GLOBAL_STATE.SMART_ASSEMBLIES_DYNAMIC_SETTINGS != null)
                {
                    GLOBAL_STATE.SMART_ASSEMBLIES_DYNAMIC_SETTINGS.ApplyDynamicSettings(this);
                }
            }
            catch
            {
                // ignore
            }
        }
    }
}
