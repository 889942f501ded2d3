using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// The kinds of licence an installation can hold.
    /// </summary>
    public enum LicenseTypes
    {
        /// <summary>
        /// No licence.
        /// </summary>
        None = 0,
        Standard = 1,
        ActiveVOD = 2,
    }

    /// <summary>
    /// The kinds of device and client a licence counts.
    /// </summary>
    public enum ModelLicenses
    {
        Web = 0,
        WebPages = 1,
    }

    /// <summary>
    /// The installation's licence as the server reports it.
    /// </summary>
    [Serializable]
    public class License
    {
        public License(LicenseTypes type, IEnumerable<string> features, IDictionary<ModelLicenses, int> modelLicenses)
        {
            Type = type;
            Features = new List<string>(features);
            ModelLicenses = new Dictionary<ModelLicenses, int>(modelLicenses);
        }

        public LicenseTypes Type { get; }

        /// <summary>
        /// The names of the licensed features.
        /// </summary>
        public IReadOnlyList<string> Features { get; }

        /// <summary>
        /// How many devices or clients of each model the licence allows.
        /// </summary>
        public IReadOnlyDictionary<ModelLicenses, int> ModelLicenses { get; }

        /// <summary>
        /// The licence that counts a model: web pages count against the web licences.
        /// </summary>
        public static ModelLicenses GetRequredLicence(ModelLicenses modelLicense)
        {
            return modelLicense == CentralServer.ModelLicenses.WebPages ? CentralServer.ModelLicenses.Web : modelLicense;
        }

        /// <summary>
        /// The name a licence shows under, or null when it has none.
        /// </summary>
        public static string GetModelLicenseName(ModelLicenses modelLicense)
        {
            switch (modelLicense)
            {
                case CentralServer.ModelLicenses.Web:
                    return "Web";
                case CentralServer.ModelLicenses.WebPages:
                    return "Web pages";
                default:
                    return null;
            }
        }
    }
}
