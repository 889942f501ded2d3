using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Runs calls on a connection's server session: reads, updates and the server's other calls.
    /// </summary>
    public class DataManager
    {
        private readonly GarvanexConnection _connection;

        internal DataManager(GarvanexConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Raised after an update was applied, with the request and the server's answer.
        /// </summary>
        public event Action<UpdateRequest, UpdateResult> Updated;

        /// <summary>
        /// Runs a call on the server session; throws NotConnected when the connection is not open.
        /// </summary>
        public TResult Do<TResult>(Func<AdminSession, TResult> func)
        {
            return func(_connection.GetAdminSession());
        }

        public Task<TResult> DoAsync<TResult>(Func<AdminSession, TResult> func, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() => Do(func), cancellationToken);
        }

        /// <summary>
        /// The requested resources as stored, with the objects of the requested types.
        /// </summary>
        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return Do(x => x.GetObjects(request));
        }

        /// <summary>
        /// One object as stored, or null when there is none of that class with that id.
        /// </summary>
        public T LoadObjectEx<T>(int id) where T : class, ICSObject, new()
        {
            var request = new ObjectRequestEx { Resources = { new T { Id = id } } };
            return GetObjects(request).GetCsObjects<T>().FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Applies the changes as one step. The answer maps the temporary ids of added objects to
        /// their stored ids.
        /// </summary>
        public UpdateResult Update(UpdateRequest request)
        {
            UpdateResult result = Do(x => x.Update(request));
            Updated?.Invoke(request, result);
            return result;
        }

        /// <summary>
        /// Runs a call that answers nothing on the server session.
        /// </summary>
        public void Do(Action<AdminSession> action)
        {
            action(_connection.GetAdminSession());
        }
    }
}
