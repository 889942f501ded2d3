using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell
{
    /// <summary>
    /// What the whole shell shares.
    /// </summary>
    public static class Globals
    {
        private static readonly ISet<CSObjectTypes> NoObjectTypes = new HashSet<CSObjectTypes>();
        private static readonly ISet<Feature> NoFeatures = new HashSet<Feature>();

        /// <summary>
        /// The logged-in session, or null before login.
        /// </summary>
        public static GarvanexSession CurrentSession { get; set; }

        /// <summary>
        /// The shell's formatters, set when the program starts.
        /// </summary>
        public static FormatterCollection Formatters { get; set; }

        /// <summary>
        /// The shell's events: refresh and view change requests, and view changes.
        /// </summary>
        public static Events Events { get; } = new Events();

        /// <summary>
        /// The security rules passwords set in the shell must follow.
        /// </summary>
        public static Garvanex.Views.Passwords.CyberSecuritySettings CurrentCyberSecuritySettings { get; set; } = new Garvanex.Views.Passwords.CyberSecuritySettings();

        /// <summary>
        /// The features the licence enables; none before login.
        /// </summary>
        public static ISet<Feature> Features
        {
            get { return CurrentSession?.Features ?? NoFeatures; }
        }

        /// <summary>
        /// True before login and after the session was closed.
        /// </summary>
        public static bool IsSessionClosed
        {
            get { return CurrentSession == null || CurrentSession.IsClosed; }
        }

        /// <summary>
        /// The object types the server stores; none before login.
        /// </summary>
        public static ISet<CSObjectTypes> AllowedObjectTypes
        {
            get { return CurrentSession?.AllowedObjectTypes ?? NoObjectTypes; }
        }

        /// <summary>
        /// The connection that reaches a server of the installation.
        /// </summary>
        public static GarvanexConnection GetConnection(int serverId)
        {
            return CurrentSession.GetConnection(serverId);
        }

        public static Task<GarvanexConnection> GetConnectionAsync(int serverId)
        {
            GarvanexSession session = CurrentSession;
            return Task.Run(() => session.GetConnection(serverId));
        }

        /// <summary>
        /// The open main window, or null before it opens and after it closes.
        /// </summary>
        public static MainView GetMainView()
        {
            return Application.OpenForms.OfType<MainView>().FirstOrDefault();
        }

        /// <summary>
        /// The lists the shell's lookups offer.
        /// </summary>
        public static Lookups Lookups { get; } = new Lookups();
    }
}
