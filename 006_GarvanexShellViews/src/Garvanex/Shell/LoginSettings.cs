using System.Collections.Generic;
using System.Configuration;
using Garvanex.Infrastructure.Settings;
using Garvanex.Serialization.Serializable;

namespace Garvanex.Shell
{
    /// <summary>
    /// What the login keeps between runs, in the shared settings file: the saved connections of
    /// the advanced login, the last used first. Passwords are not saved.
    /// </summary>
    [SettingsProvider(typeof(SharedSettingsFileProvider))]
    public sealed class LoginSettings : ApplicationSettingsBase
    {
        public LoginSettings()
        {
        }

        /// <summary>
        /// Reads and writes the given file instead of the shared one.
        /// </summary>
        public LoginSettings(string filename)
        {
            var provider = new CustomLocalFileSettingsProvider { Filename = filename };
            provider.Initialize(null, null);
            Providers.Clear();
            Providers.Add(provider);
            foreach (SettingsProperty property in Properties)
            {
                property.Provider = provider;
            }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<ArrayOfConnectionData />")]
        public List<ConnectionData> Connections
        {
            get => (List<ConnectionData>)this[nameof(Connections)];
            set => this[nameof(Connections)] = value;
        }

        /// <summary>
        /// The list is changed in place, which the settings don't see: it is set again so that it
        /// is written.
        /// </summary>
        public override void Save()
        {
            Connections = Connections;
            base.Save();
        }
    }
}
