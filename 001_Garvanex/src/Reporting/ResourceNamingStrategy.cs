using System.Globalization;

namespace Garvanex.Reporting
{
    /// <summary>
    /// Titles a taken title by numbering it: "Camera" becomes "Camera (2)", then "Camera (3)".
    /// </summary>
    public class ResourceNamingStrategy : IUniquenessStrategy<string>
    {
        public string GetCandidate(string proposed, int attempt)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", proposed, attempt + 1);
        }
    }
}
