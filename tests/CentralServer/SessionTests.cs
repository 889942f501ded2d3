/*
 * Logs into a GarvanexSession as admin and checks what the session exposes, then sends
 * UpdateRequests through its DataManager and reads the results back. New objects carry temporary
 * ids, taken from IdGenerator or set by hand as negatives. The UpdateResult maps those to stored
 * ids through GetId, and later loads and deletes must use the stored ids. The tests also cover a
 * rejected request, the reader's cache and the encoded data of a scheduled event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Xunit;

namespace Garvanex.Tests.CentralServer
{
    /// <summary>
    /// The client's session over the central server stand-in: login, reads, and updates.
    /// </summary>
    public class SessionTests
    {
        // Each test reaches its own server through a host name of its own.
        private readonly string _host = "test-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Only the default password logs in: the wrong-password test below fails with any other.
        /// </summary>
        private GarvanexSession Login(string password = "garvanex")
        {
            return GarvanexSession.Open(new GarvanexConnection(_host, "admin", password));
        }

        [Fact]
        public void LoginWithTheRightPasswordOpensTheSession()
        {
            GarvanexSession session = Login();

            Assert.Equal("admin", session.User.Title);
            // The signed-in server is the built-in central one, so folders are allowed and a
            // default folder exists.
            Assert.Equal(SystemId.BuiltInCentralServerId, session.Server.Id);
            Assert.True(session.Server.IsCentral());
            Assert.True(session.IsFoldersAllowed);
            Assert.Equal(SystemId.DefaultFolderId, session.DefaultFolderId);
        }

        [Fact]
        public void LoginWithAWrongPasswordFails()
        {
            var exception = Assert.Throws<CSException>(() => Login("wrong"));

            // A rejected login throws CSException with LoginFailed as its code, not a session with
            // an empty user.
            Assert.Equal(Error.LoginFailed, exception.ErrorCode);
        }

        [Fact]
        public void AddedObjectsGetStoredIdsAndAreFoundWithTheirFields()
        {
            GarvanexSession session = Login();
            var folder = new Folder { Id = session.IdGenerator.GetNextId(), Title = "Cameras", FolderId = session.DefaultFolderId };
            // The event sits in the new folder: its FolderId holds the folder's temporary id.
            var ev = new Event { Id = session.IdGenerator.GetNextId(), Title = "Night", EventType = EventTypes.Schedule, FolderId = folder.Id };
            var request = new UpdateRequest { UpdateRequestObjects = { folder.ToUpdateRequestObject(), ev.ToUpdateRequestObject() } };

            UpdateResult result = session.DataManager.Update(request);

            // GetId takes the temporary id a client gave and returns the id the server stored. The
            // check expects positive ids that are distinct.
            int folderId = result.GetId(folder.Id);
            int eventId = result.GetId(ev.Id);
            Assert.True(folderId > 0 && eventId > 0 && folderId != eventId);
            ObjectResult stored = session.DataManager.GetObjects(new ObjectRequestEx { Resources = { new Folder { Id = folderId }, new Event { Id = eventId } } });
            Assert.Equal("Cameras", stored.GetCsObjects<Folder>().Single().Title);
            Event storedEvent = stored.GetCsObjects<Event>().Single();
            Assert.Equal("Night", storedEvent.Title);
            Assert.Equal(EventTypes.Schedule, storedEvent.EventType);
            // The event's FolderId comes back as the folder's stored id, not the temporary one it
            // was sent with.
            Assert.Equal(folderId, storedEvent.FolderId);
        }

        [Fact]
        public void AnUpdateAndADeleteAreApplied()
        {
            GarvanexSession session = Login();
            // Hand-picked ids -1 and -2 work as temporary ids as well, and each maps to its own
            // stored id.
            UpdateResult added = session.DataManager.Update(new UpdateRequest
            {
                UpdateRequestObjects =
                {
                    new Folder { Id = -1, Title = "Old" }.ToUpdateRequestObject(),
                    new Folder { Id = -2, Title = "Gone" }.ToUpdateRequestObject(),
                },
            });
            Folder kept = session.DataManager.LoadObjectEx<Folder>(added.GetId(-1));
            Folder deleted = session.DataManager.LoadObjectEx<Folder>(added.GetId(-2));
            kept.Title = "New";

            // An update and a delete travel in one request and are both applied.
            session.DataManager.Update(new UpdateRequest { UpdateRequestObjects = { kept.ToUpdateRequestObject(), deleted.ToDeleteRequestObject() } });

            Assert.Equal("New", session.DataManager.LoadObjectEx<Folder>(kept.Id).Title);
            // After the delete, LoadObjectEx returns null rather than throwing.
            Assert.Null(session.DataManager.LoadObjectEx<Folder>(deleted.Id));
        }

        [Fact]
        public void AFailingRequestChangesNothing()
        {
            GarvanexSession session = Login();
            // The system folder is read from the cache so that a delete request can be built for
            // it.
            Folder systemFolder = session.DataReader.GetCachedItem<Folder>(SystemId.SystemFolderId);
            var request = new UpdateRequest
            {
                UpdateRequestObjects =
                {
                    new Folder { Id = -1, Title = "Added" }.ToUpdateRequestObject(),
                    systemFolder.ToDeleteRequestObject(),
                },
            };

            // Deleting a system object fails with SystemObject and rejects the whole request.
            var exception = Assert.Throws<CSException>(() => session.DataManager.Update(request));

            Assert.Equal(Error.SystemObject, exception.ErrorCode);
            // The folder added in the same request is not stored, and the system folder survives.
            Assert.DoesNotContain(session.DataReader.GetData<Folder>().Values, x => x.Title == "Added");
            Assert.NotNull(session.DataManager.LoadObjectEx<Folder>(SystemId.SystemFolderId));
        }

        [Fact]
        public void TheCacheShowsObjectsAnUpdateAdded()
        {
            GarvanexSession session = Login();
            // The count is taken before the update, so the check shows the cache grew by exactly
            // one.
            int before = session.DataReader.GetCache<Folder>().Count;

            session.DataManager.Update(new UpdateRequest { UpdateRequestObjects = { new Folder { Id = -1, Title = "Added" }.ToUpdateRequestObject() } });

            Assert.Equal(before + 1, session.DataReader.GetCache<Folder>().Count);
            // The new folder also appears in the cache's map of Resource entities, not only in the
            // Folder cache.
            Assert.Contains(session.DataReader.Cache.GetReadOnlyEntityMap<Resource>().Values, x => x.Title == "Added");
        }

        [Fact]
        public void AScheduledEventsDataComesBackAsSaved()
        {
            GarvanexSession session = Login();
            var ev = new Event { Id = session.IdGenerator.GetNextId(), Title = "Weekly", EventType = EventTypes.Schedule };
            // Encode writes the ScheduledEventData into the event itself before it is sent.
            ParameterHelper.Encode(new ScheduledEventData { Times = new List<int> { 3600, 90000 }, RepeatTimeSec = 900 }, ev);
            int id = session.DataManager.Update(new UpdateRequest { UpdateRequestObjects = { ev.ToUpdateRequestObject() } }).GetId(ev.Id);

            // Decoding the reloaded event shows the data went through storage and came back
            // unchanged.
            ScheduledEventData data = ParameterHelper.DecodeAsScheduledEventData(session.DataManager.LoadObjectEx<Event>(id));

            Assert.Equal(new[] { 3600, 90000 }, data.Times);
            Assert.Equal(900, data.RepeatTimeSec);
        }
    }
}
