using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The logged-in user's session on the central server: the connection, the cached objects,
    /// the id generator for new objects, and what the server told at login (licence, policies,
    /// the server itself).
    /// </summary>
    public class GarvanexSession
    {
        private GarvanexSession(GarvanexConnection connection)
        {
            Connection = connection;
            DataReader = new DataReader(connection.DataManager);
            IdGenerator = new IdGenerator();

            Policies policies = DataReader.GetCache<Policies>().Values.FirstOrDefault();
            IsFoldersAllowed = policies?.IsFoldersAllowed ?? false;
            DefaultFolderId = policies?.DefaultFolderId ?? 0;

            License = DataManager.Do(x => x.GetLicense());
            var features = new HashSet<Feature>();
            foreach (string name in License.Features)
            {
                Feature feature;
                if (Enum.TryParse(name, out feature))
                {
                    features.Add(feature);
                }
            }

            Features = features;
            AllowedObjectTypes = new HashSet<CSObjectTypes>(DataManager.Do(x => x.GetAllowedObjectTypes()));
            Server = DataReader.GetCachedItem<Server>(DataManager.Do(x => x.ServerId));
            User = DataReader.GetCachedItem<User>(DataManager.Do(x => x.UserId));
            AdminPermissions = DataManager.Do(x => x.AdminPermissions);
            ActionTypeMap = DataManager.Do(x => x.GetActionTypeMap())
                .ToDictionary(x => x.Key, x => (ISet<ResourceType>)new HashSet<ResourceType>(x.Value));
        }

        public GarvanexConnection Connection { get; }

        public DataManager DataManager
        {
            get { return Connection.DataManager; }
        }

        public DataReader DataReader { get; }

        public IdGenerator IdGenerator { get; }

        /// <summary>
        /// The server the session is on.
        /// </summary>
        public Server Server { get; }

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public User User { get; }

        /// <summary>
        /// What the logged-in user may administer.
        /// </summary>
        public AdminPermissions AdminPermissions { get; }

        public License License { get; }

        /// <summary>
        /// The licensed features.
        /// </summary>
        public ISet<Feature> Features { get; }

        /// <summary>
        /// The object types the server stores.
        /// </summary>
        public ISet<CSObjectTypes> AllowedObjectTypes { get; }

        /// <summary>
        /// Whether resources are sorted into folders.
        /// </summary>
        public bool IsFoldersAllowed { get; }

        /// <summary>
        /// The folder new resources go into.
        /// </summary>
        public int DefaultFolderId { get; }

        /// <summary>
        /// The resource types each action type accepts as its target, as the server gives them.
        /// </summary>
        public IReadOnlyDictionary<ActionTypes, ISet<ResourceType>> ActionTypeMap { get; }

        public bool IsClosed { get; private set; }

        /// <summary>
        /// Logs in over the connection and reads what the session needs; a wrong user name or
        /// password throws a <see cref="CSException"/> with <see cref="Error.LoginFailed"/>.
        /// </summary>
        public static GarvanexSession Open(GarvanexConnection connection)
        {
            connection.EnsureConnection();
            return new GarvanexSession(connection);
        }

        /// <summary>
        /// How many devices or clients of each model the licence allows.
        /// </summary>
        public IReadOnlyDictionary<ModelLicenses, int> GetModelLicenses()
        {
            return License.ModelLicenses;
        }

        /// <summary>
        /// Whether the licence leaves room for count more objects of the model.
        /// </summary>
        public bool CanAddLicense(ModelLicenses modelLicense, int count)
        {
            return DataManager.Do(x => x.CanAddLicense(modelLicense, count));
        }

        /// <summary>
        /// The connection that reaches a server of the installation: the stand-in answers for
        /// every server on the session's own connection.
        /// </summary>
        public GarvanexConnection GetConnection(int serverId)
        {
            if (DataReader.GetCachedItem<Server>(serverId) == null)
            {
                throw new CSException(Error.ObjectNotFound, "No server has the id " + serverId + ".");
            }

            return Connection;
        }

        /// <summary>
        /// Logs out.
        /// </summary>
        public void Close()
        {
            IsClosed = true;
            Connection.Close();
        }
    }
}
