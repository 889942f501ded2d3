/*
 * Builds the program's icon bitmaps and the searchable descriptions that go with them.
 * LoadImages16 and LoadImages32 map ImageType values to bitmaps, mostly taken from the Images
 * resources, with some recoloured or generated. LoadBitmaps16, LoadBitmaps1632 and LoadBitmaps32
 * copy those bitmaps into a string-keyed cache supplied by the caller, using ids from GetId, and
 * then add the map-icon bitmaps embedded as manifest resources under their file names. A private
 * loader fills a static table, once, that pairs the same ids with a name, keywords and a
 * selectable flag; GetIconDescription and IsUiSelectable read it. Cache keys and table keys share
 * one scheme, "_" plus the enum number or a "mapicon_16_..." file name, so an id means the same
 * icon in both places.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Garvanex.Infrastructure.Utililities;
using DevExpress.Utils.Drawing;
using Size = System.Drawing.Size;

namespace Garvanex
{
    /// <summary>
    /// Базовые методы для работы с изображениями.
    /// </summary>
    public static class ImageHelpers
    {
        /// <summary>
        /// Public pass-through to ImageColorizer.GetColoredImage, the same call LoadImages16 and
        /// LoadImages32 use for the black, orange and red variants. It adds no checks of its own
        /// and does not dispose the input image.
        /// </summary>
        public static Image GetColoredImage(Image image, Color color)
        {
            return ImageColorizer.GetColoredImage(image, color);
        }

        /// <summary>
        /// Built once, when ImageHelpers is first initialised, by running the ImageInfoLoader
        /// constructor. Only the loader's dictionary is kept, and it is seen here only through the
        /// read-only interface. An exception thrown while it is being built would surface as a
        /// TypeInitializationException on any later use of ImageHelpers.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, IconInfo> IconsDescriptions = new ImageInfoLoader().IconDescriptions;

        /// <summary>
        /// Looks up the entry registered by ImageInfoLoader under an id such as one made by GetId
        /// or "mapicon_16_map_flag_1". An unknown id returns the default IconInfo value instead of
        /// throwing. A null id throws ArgumentNullException from the underlying dictionary lookup.
        /// </summary>
        public static IconInfo GetIconDescription(string id)
        {
            return IconsDescriptions.GetValueOrDefault(id);
        }

        /// <summary>
        /// Makes the string key shared by the bitmap caches and the description table: an
        /// underscore followed by the enum's underlying integer, so a member whose value is 42
        /// becomes "_42". The key depends on the number and not on the member name, so renumbering
        /// the enum changes every id. Because of the leading underscore, these keys can never equal
        /// the "mapicon_..." file-name keys.
        /// </summary>
        public static string GetId(this ImageType imageType)
        {
            return "_" + (int) imageType;
        }

        /// <summary>
        /// Decides whether an icon may be offered for selection. Any id that begins with "mapicon"
        /// is accepted without checking the table, so every embedded map icon counts as selectable
        /// even if it has no description. Other ids use their entry's IsSelectable flag, and ids
        /// with no entry return false. The comparison is the default culture-sensitive,
        /// case-sensitive StartsWith, and a null id throws NullReferenceException.
        /// </summary>
        public static bool IsUiSelectable(string id)
        {
            if (id.StartsWith("mapicon"))
                return true;
            // Entries registered with false, such as EventsActions or Separator, are found here
            // and return false.
            if (IconsDescriptions.TryGetValue(id, out var iconInfo))
                return iconInfo.IsSelectable;
            return false;
        }

        #region "16"

        /// <summary>
        /// Fills the caller's cache with 16-pixel bitmaps in two passes: first the ImageType icons
        /// from LoadImages16 under GetId keys, then the embedded "mapicon_16" resources under their
        /// file names. The first pass calls Add with no existence check, so the cache must not
        /// already contain any "_N" id it produces; a Dictionary would throw ArgumentException
        /// partway through. The second pass skips keys that are already present.
        /// </summary>
        public static void LoadBitmaps16(IDictionary<string, Bitmap> bitmapCache)
        {
            // Scratch store that exists only for this call. Its bitmaps are copied out and then
            // disposed, so none of the objects LoadImages16 placed in it reach the caller.
            var bitmapBigCache = new Dictionary<ImageType, Bitmap>();
            LoadImages16(bitmapBigCache);

            // Null values are skipped, so an ImageType whose resource came back null gets no
            // entry, and lookups of its id will miss.
            foreach (var kv in bitmapBigCache)
                if (kv.Value != null)
                {
                    // Cache key, for example "_42" for a member whose value is 42.
                    // GetIconDescription uses the same id for that type.
                    var id = GetId(kv.Key);
                    // The cache receives its own copy of the bitmap, and from then on the caller
                    // owns and disposes that copy.
                    var cloneBitmap = (Bitmap) kv.Value.Clone();
                    bitmapCache.Add(id, cloneBitmap);

                    kv.Value.Dispose(); // Обязательно clone перед Dispose.
                }

            // Second pass. Every manifest resource of this assembly is scanned, and only names
            // under the "Garvanex.MapIcons." prefix are used. The match is case-sensitive, so a
            // resource whose namespace differs only in case is ignored.
            string[] manifestResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string name in manifestResourceNames)
                if (name.StartsWith("Garvanex.MapIcons."))
                {
                    // "Garvanex.MapIcons.mapicon_16_map_flag_1.png" becomes
                    // "mapicon_16_map_flag_1.png", and the extension is removed below. The result
                    // matches the ids in ImageInfoLoader.
                    string shortname = name.Substring("Garvanex.MapIcons.".Length);
                    // Only the 16-pixel variants are taken here. A "mapicon_32_..." resource fails
                    // this test and is left to LoadBitmaps32 or LoadBitmaps1632.
                    if (shortname.StartsWith("mapicon_16"))
                    {
                        string bitmapCacheKey = Path.GetFileNameWithoutExtension(shortname);
                        // An existing key wins: a map icon whose file name is already in the cache
                        // is not reloaded. This guard covers only this second pass; the first pass
                        // has no such check.
                        if (!bitmapCache.ContainsKey(bitmapCacheKey))
                        {
                            // A null stream means the named resource could not be opened; that
                            // icon is skipped without an error.
                            Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                            if (null != myStream)
                            {
                                // The Bitmap is built directly from the resource stream and stored
                                // without cloning, so there is no temporary object to dispose as
                                // in the first pass.
                                var bm = new Bitmap(myStream);
                                bitmapCache.Add(bitmapCacheKey, bm);
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Produces a 16-pixel cache from the 32-pixel artwork. Every non-null image from
        /// LoadImages32 and every embedded "mapicon_32" resource is passed through
        /// BitmapTools.ResizeImage at 16 by 16. Keys match LoadBitmaps16: "_N" from GetId and
        /// "mapicon_16_..." for map icons, so code that looks icons up by id works with either
        /// cache. Every insert uses Add with no ContainsKey check, so the cache must start without
        /// any of these keys.
        /// </summary>
        public static void LoadBitmaps1632(IDictionary<string, Bitmap> bitmapCache)
        {
            // Scratch store of 32-pixel images. Only the ResizeImage results go into the cache,
            // never these bitmaps themselves.
            var bitmapBigCache = new Dictionary<ImageType, Bitmap>();
            LoadImages32(bitmapBigCache);

            foreach (var kv in bitmapBigCache)
            {
                // Null images are skipped, and that ImageType gets no entry.
                if (kv.Value == null)
                    continue;

                var id = GetId(kv.Key);
                // The cache stores whatever ResizeImage returns for width 16 and height 16. The
                // source bitmap stays in the scratch store.
                var bm = BitmapTools.ResizeImage(kv.Value, 16, 16);
                // Plain Add: with a Dictionary, a second call on the same cache, or a cache
                // already filled by LoadBitmaps16, throws on the first repeated id.
                bitmapCache.Add(id, bm);
            }

            // Same prefix filter as LoadBitmaps16, but it keeps the 32-pixel map icons instead of
            // the 16-pixel ones.
            var assembly = Assembly.GetExecutingAssembly();
            foreach (var name in assembly.GetManifestResourceNames())
            {
                if (!name.StartsWith("Garvanex.MapIcons.")) 
                    continue;

                // Strips the namespace prefix, leaving the file name, for example
                // "mapicon_32_map_road.png".
                var shortname = name.Substring("Garvanex.MapIcons.".Length);
                if (!shortname.StartsWith("mapicon_32")) 
                    continue;

                var bitmapCacheKey = Path.GetFileNameWithoutExtension(shortname);
                // Renames the key to the 16-pixel form by dropping the ten characters of
                // "mapicon_32". For example, "mapicon_32_camera_1" gives "_camera_1" and then
                // "mapicon_16_camera_1". This keeps the keys aligned with the "mapicon_16_..." ids
                // in ImageInfoLoader. The StartsWith check above ensures the name is at least ten
                // characters long.
                bitmapCacheKey = "mapicon_16" + bitmapCacheKey.Substring(10);

                // A resource that cannot be opened is skipped, with no entry and no error.
                var myStream = assembly.GetManifestResourceStream(name);
                if (null == myStream)
                    continue;

                // The full-size Bitmap read from the stream is only an input to ResizeImage; the
                // cache holds the resized result.
                var bitmap = BitmapTools.ResizeImage(new Bitmap(myStream), 16, 16);
                // Also unguarded: with a Dictionary, a map icon whose renamed key is already in
                // the cache makes this Add throw.
                bitmapCache.Add(bitmapCacheKey, bitmap);
            }
        }

        #endregion

        #region "32"

        /// <summary>
        /// Fills the cache with full-size 32-pixel bitmaps in the same two passes as LoadBitmaps16.
        /// First come the ImageType icons from LoadImages32 under "_N" ids, cloned with the
        /// originals disposed; then the embedded "mapicon_32" resources. Map icons are stored under
        /// "mapicon_16_..." keys even though they are 32 pixels, so one id names the same icon in
        /// every cache and matches the description table. Nothing is resized here.
        /// </summary>
        public static void LoadBitmaps32(IDictionary<string, Bitmap> bitmapCache)
        {
            // Scratch store. As in LoadBitmaps16, its bitmaps are cloned into the cache and then
            // disposed.
            var bitmapBigCache = new Dictionary<ImageType, Bitmap>();
            LoadImages32(bitmapBigCache);

            // Null entries are skipped and get no id in the cache.
            foreach (var kv in bitmapBigCache)
                if (kv.Value != null)
                {
                    var id = GetId(kv.Key);
                    var cloneBitmap = (Bitmap) kv.Value.Clone();
                    // The clone goes in under its "_N" id with a plain Add, so with a Dictionary a
                    // cache that already holds that id throws here.
                    bitmapCache.Add(id, cloneBitmap);

                    kv.Value.Dispose(); // Обязательно clone перед Dispose.
                }

            // Scans the manifest resources for 32-pixel map icons under the "Garvanex.MapIcons."
            // prefix.
            string[] manifestResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string name in manifestResourceNames)
                if (name.StartsWith("Garvanex.MapIcons."))
                {
                    string shortname = name.Substring("Garvanex.MapIcons.".Length);
                    if (shortname.StartsWith("mapicon_32"))
                    {
                        // Drops the extension: "mapicon_32_map_pin_1.png" becomes
                        // "mapicon_32_map_pin_1" before the rename below.
                        string bitmapCacheKey = Path.GetFileNameWithoutExtension(shortname);
                        // Same rename as in LoadBitmaps1632, so "mapicon_32_map_pin_1" becomes
                        // "mapicon_16_map_pin_1". The ContainsKey check below tests this renamed
                        // key, so an entry already stored under the 16-pixel name blocks this
                        // 32-pixel image.
                        bitmapCacheKey = "mapicon_16" + bitmapCacheKey.Substring(10);
                        if (!bitmapCache.ContainsKey(bitmapCacheKey))
                        {
                            // A resource that cannot be opened returns null and is skipped.
                            Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                            if (null != myStream)
                            {
                                // Stored at its native size, without cloning or resizing.
                                var bm = new Bitmap(myStream);
                                bitmapCache.Add(bitmapCacheKey, bm);
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Holds the description table for the icon ids: ImageType icons under "_N" ids and map
        /// icons under their "mapicon_16_..." file names. The constructor writes every entry.
        /// ImageHelpers creates one instance in a static initialiser and keeps only
        /// IconDescriptions.
        /// </summary>
        private class ImageInfoLoader
        {
            /// <summary>
            /// Keyed by id, and each IconInfo repeats its own key in Id. It is filled only through
            /// the private Add overloads, where the first registration of an id wins.
            /// </summary>
            public readonly Dictionary<string, IconInfo> IconDescriptions = new Dictionary<string, IconInfo>();

            /// <summary>
            /// Registrations run in order and each goes through TryAdd. If an id appeared twice,
            /// only the first line's name, keywords and flag would be kept, and the later one would
            /// be dropped without error. In each call, the first argument after the id is the
            /// selectable flag, the next is the display name, and any remaining strings become
            /// keywords.
            /// </summary>
            public ImageInfoLoader()
            {
                // ImageType entries. Each is stored under GetId(type), the same "_N" key the
                // bitmap loaders use, so a cached icon and its description share one id.
                Add(ImageType.Organization, true, "Building", "Organization", "Facility");
                Add(ImageType.Server, true, "Server", "Recording server", "Storage");
                Add(ImageType.CentralServer, true, "Central server", "Management server");
                Add(ImageType.FailoverServer, true, "Failover server", "Storage", "Recording");
                Add(ImageType.ServerGroup, true, "Server group", "Storage", "Recording server");
                Add(ImageType.ServerConnctions, true, "Server connections", "Network", "LAN");
                Add(ImageType.User, true, "Person", "User", "Detection");
                Add(ImageType.UserGroup, true, "Users", "Group");
                Add(ImageType.Device, true, "Devices", "Camera");
                Add(ImageType.DeviceGroup, true, "Device group", "Camera");
                Add(ImageType.Channel, true, "Channels", "Video streaming", "Recording");
                Add(ImageType.ChannelGroup, true, "Channel group", "Video streaming", "Recording");
                Add(ImageType.RecordingConfig, true, "Recording settings");
                Add(ImageType.RecordingProfile, true, "Recording profile");
                Add(ImageType.RecordingSchedule, true, "Recording schedule", "Timetable", "Clock");
                Add(ImageType.Map, true, "Map", "Geomap", "Internet");
                Add(ImageType.MapGroup, true, "Map group", "Maps");
                Add(ImageType.EventActionRule, true, "Event rules", "Automation");
                Add(ImageType.GlobalEvent, true, "Global event", "Notification", "Horn");
                Add(ImageType.EventCondition, true, "Power ", "Condition");
                Add(ImageType.EventSchedule, true, "Event schedule", "Timetable");
                Add(ImageType.Event, true, "Event");
                Add(ImageType.Action, true, "Action", "Arrow", "Right");
                Add(ImageType.Timer, true, "Timer");
                Add(ImageType.MailServer, true, "Mail server", "Email");
                Add(ImageType.FailoverCluster, true, "Failover cluster", "Server", "Recording");
                Add(ImageType.LayoutTemplate, true, "Layout template", "Empty layout");
                Add(ImageType.VisualGroup, true, "Visual group", "Eye");
                Add(ImageType.Configuration, true, "Control panel", "Configuration");
                Add(ImageType.Monitoring, true, "Monitoring", "Report");
                // Registered as not selectable, with no name and no keywords. The params array is
                // then empty rather than null, so Keywords is an empty array and Name is null.
                // IsUiSelectable returns false for this id because the entry exists with
                // IsSelectable false.
                Add(ImageType.EventsActions, false);
                Add(ImageType.Resources, true, "Resources", "Package");
                Add(ImageType.Permissions, true, "Permissions", "Extensions");
                Add(ImageType.Mememers, true, "Tree structure", "Members", "Group");
                Add(ImageType.Membership, true, "Tree structure", "Membership", "Group");
                Add(ImageType.Network, true, "Global network", "Cloud", "WAN");
                Add(ImageType.MotionDetector, true, "Motion detector", "Detection", "Analytics");
                Add(ImageType.MapMarking, true, "Map marker", "Placeholder", "Pin");
                Add(ImageType.Audit, true, "Audit journal", "Book", "Report");
                Add(ImageType.Assign, true, "Assign", "Arrow", "Right");
                Add(ImageType.Add, true, "Add", "Plus", "Cross");
                Add(ImageType.Delete, true, "Recycle bin", "Delete", "Remove");
                Add(ImageType.Details, true, "Details", "Edit", "Pencil");
                Add(ImageType.Discovery, true, "Target", "Object detection", "Discovery");
                Add(ImageType.Wizard, true, "Wizard");
                Add(ImageType.Info, true, "Information", "Note");
                Add(ImageType.Question, true, "Question", "Help", "Unknown");
                Add(ImageType.Watchdog, true, "Watchdog");
                Add(ImageType.Storage, true, "Storage", "Disk ", "Recording");
                Add(ImageType.YellowAlert, true, "Alert", "Alarm", "Warning");
                Add(ImageType.Directory, true, "Folder", "Directory", "Storage");
                Add(ImageType.Retention, true, "Retention", "Recycling", "Cycle");
                Add(ImageType.Statistics, true, "Statistics", "Report", "Diagram");
                Add(ImageType.Calendar, true, "Calendar", "Schedule");
                Add(ImageType.Key, true, "Key", "Lock", "Access control");
                Add(ImageType.Alert, true, "Alert notification", "Alarm", "Warning");
                Add(ImageType.Layout, true, "Layout", "Channel group", "Camera group");
                Add(ImageType.LayoutGroup, true, "Layout", "Channel group", "Camera group");
                Add(ImageType.VideoWall, true, "Video wall", "Control room", "Displays");
                Add(ImageType.VideoWallGroup, true, "Video wall ", "Group", "Displays");
                Add(ImageType.UserButton, true, "User button", "Action", "Click");
                Add(ImageType.UserButtonGroup, true, "User buttons", "Group", "Action");
                Add(ImageType.UserGroupLdap, true, "External users", "Group", "AD/LDAP");
                Add(ImageType.ExternalService, true, "External service", "Analytics", "Data exchange");
                Add(ImageType.ExternalServiceGroup, true, "Service group", "Analytics");
                Add(ImageType.Fallback, true, "Fallback", "Recovery");
                Add(ImageType.Track, true, "Video track", "Clip", "Playback");
                Add(ImageType.SecurityPolicy, true, "Security policy", "Access control", "Physical security");
                Add(ImageType.SharedChannel, true, "Shared channel", "Video", "Camera");
                Add(ImageType.Bookmark, true, "Bookmark", "Recording");
                Add(ImageType.Snapshot, true, "Snapshot", "Camera", "Image");
                Add(ImageType.ClientNotification, true, "Alarm notification", "Alert", "Bell");
                Add(ImageType.Audio, true, "Speaker", "Audio ", "Sound");
                Add(ImageType.DataSource, true, "Data source");
                Add(ImageType.DataSourceProfile, true, "Data source ");
                Add(ImageType.Dewarp, true, "Fisheye camera", "Dewarp", "Spacetime warp");
                Add(ImageType.GeoMap, true, "Geo map", "Globe", "Internet");
                // These non-selectable entries still have bitmaps in LoadImages16 and
                // LoadImages32. The flag only changes what IsUiSelectable and other readers of
                // IsSelectable report.
                Add(ImageType.AdministrationProfile, false);
                Add(ImageType.UserProfile, false);
                Add(ImageType.Stream, true, "Streams");
                Add(ImageType.File, true, "File", "Report");
                Add(ImageType.Counter, false);
                Add(ImageType.Report, true, "Report", "Diagram", "Forensics");
                // Keyword lists vary in length: this entry has four keywords after its name, and
                // others have none.
                Add(ImageType.AccessControl, true, "Access control", "Security item", "Intruder alarm system", "Fire alarm system");
                Add(ImageType.Door, true, "Door", "Access control");
                Add(ImageType.AccessControlConfig, true, "Access control server", "Configuration");
                Add(ImageType.DoorClosed, false);
                Add(ImageType.DoorOpen, true, "Opened door", "Access control");
                Add(ImageType.DoorUnknown, true, "Door with unknown status", "Access control");
                Add(ImageType.LockLocked, true, "Locked", "Access control", "Closed");
                Add(ImageType.LockUnlocked, true, "Lock state unlocked", "Access control");
                Add(ImageType.LockUnknown, true, "Lock state unknown", "Access control");
                Add(ImageType.Opc, true, "OPC", "IoT");
                Add(ImageType.OpcClient, true, "OPC client", "IoT");
                Add(ImageType.DigitalCertificate, true, "Digital certificate", "Star");
                Add(ImageType.Pos, true, "POS terminal", "Point-of-sale", "Data source");
                Add(ImageType.Disconnected, true, "Alert notification", "Alarm", "Trouble");
                Add(ImageType.Indicator, true, "Indicator flag", "Marker");
                Add(ImageType.Inputs, true, "Digital input", "Arrow", "Right");
                Add(ImageType.Outputs, true, "Digital output", "Arrow", "Right");
                Add(ImageType.ShevronDown, true, "Arrow", "Down");
                Add(ImageType.ShevronLeft, true, "Arrow ", "Left");
                Add(ImageType.ShevronRight, true, "Arrow", "Right");
                Add(ImageType.ShevronUp, true, "Arrow ", "Up");
                Add(ImageType.ColumnFreezeOn, true, "Grid", "Column freeze");
                Add(ImageType.ColumnFreezeOff, true, "Grid", "Columns");
                Add(ImageType.TableSettings, true, "Table settings", "Grid");
                Add(ImageType.VcaCounter, false);
                Add(ImageType.Variable, true, "Variable", "Digital data", "Counter");
                Add(ImageType.NtpServer, true, "NTP server");
                Add(ImageType.ExternalDatabase, true, "External database", "Storage", "Recording server");
                Add(ImageType.ExternalAudit, true, "Report", "Audit");
                Add(ImageType.Vca, true, "VCA", "Detection", "Analytics");
                Add(ImageType.Database, true, "Database", "Storage", "Recording");
                Add(ImageType.Polyline, true, "Detection line", "Analytics", "Polyline");
                Add(ImageType.Polygon, true, "Detection zone", "Analytics ", "Polygon");
                Add(ImageType.VerticalLine, true, "Line", "Analytics", "Detection");
                Add(ImageType.WebPage, true, "Internet", "Web object", "Cloud");
                Add(ImageType.HtmlSource, true, "Camera", "Video channel");
                Add(ImageType.Vnc, true, "Camera", "Video channel");
                Add(ImageType.Tag, true, "Tag");
                Add(ImageType.Subject, true, "Aim", "Detection", "Subject");
                Add(ImageType.LprSubject, true, "Car", "Detection", "LPR", "ANPR");
                Add(ImageType.FrSubject, true, "Person", "Face recognition", "Human detection");
                Add(ImageType.BlackSquare, true, "Black square");
                Add(ImageType.BlackAlert, true, "Alert notification", "Alarm", "Warning", "Black");
                Add(ImageType.OrangeAlert, true, "Alert notification", "Alarm", "Warning", "Orange");
                Add(ImageType.Shield, true, "Security", "Access control", "Shield");
                Add(ImageType.OrangeShield, true, "Security", "Access control", "Shield", "Orange");
                Add(ImageType.Cloud, true, "Cloud");
                Add(ImageType.Error, true, "Error", "Close", "Cross");
                // Refresh is registered as not selectable, although both image loaders give it a
                // bitmap.
                Add(ImageType.Refresh, false);
                Add(ImageType.Authentication, true, "Lock", "Access control", "Closed");
                Add(ImageType.GsmModem, true, "GSM modem", "WiFi station", "Wireless transmitter");
                Add(ImageType.MqttClient, true, "MQTT", "Message", "IoT");
                Add(ImageType.PushNotification, true, "Push notification", "Alert", "Alarm");
                // DataChannel and DataChannelGroup are not selectable; in the image loaders they
                // reuse the Pos and Directory artwork.
                Add(ImageType.DataChannel, false);
                Add(ImageType.DataChannelGroup, false);
                Add(ImageType.Shortcut, true, "Shortcut", "Arrow");
                Add(ImageType.ExternalUser, true, "Person", "User", "Face recognition");
                Add(ImageType.QuickAccess, true, "Quick access", "Arrow", "Right");
                Add(ImageType.Upgrade, true, "Upgrade", "Arrow", "Up");
                Add(ImageType.Hotfix, true, "Hotfix", "Fire");
                Add(ImageType.Rectangle, true, "Rectangle", "Analytics", "Detection zone");
                Add(ImageType.Clone, true, "Copy", "Clone item");
                Add(ImageType.Filter, true, "Filter");
                Add(ImageType.Replication, false);
                Add(ImageType.Modbus, true, "Modbus", "DI/DO", "IoT");
                Add(ImageType.Onvif, true, "Camera", "Video channel", "ONVIF");
                Add(ImageType.VideoSharing, true, "Video sharing", "Shortcut", "Arrow");
                Add(ImageType.SecurityZone, true, "Zone", "Access control", "Physical security");
                Add(ImageType.SecurityPartition, true, "Partition", "Access control", "Physical security");
                Add(ImageType.SecurityOutput, true, "Digital output", "Access control", "Physical security");
                Add(ImageType.Folder, true, "Folder", "Directory", "Group");
                Add(ImageType.Folders, true, "Folder", "Directory", "Group");
                Add(ImageType.FolderTree, true, "Folder tree", "Directory", "Group");
                Add(ImageType.DefaultFolder, true, "Default folder", "Directory", "Group");
                Add(ImageType.FolderOutline, true, "Shared folder", "Directory", "Group");
                // Separator is not selectable. Its bitmap in LoadImages16 and LoadImages32 is a
                // fully transparent square from CreateTransparentBitmap.
                Add(ImageType.Separator, false);
                Add(ImageType.ScheduledPermission, true, "Scheduled permission", "Timetable", "Clock");

                // Map icon entries are keyed directly by resource file name without extension.
                // They use the "mapicon_16_" form even for icons loaded from 32-pixel resources,
                // because LoadBitmaps32 and LoadBitmaps1632 rename "mapicon_32_..." keys to that
                // form. IsUiSelectable accepts any "mapicon" id without reading these entries, so
                // here they mainly supply names and keywords for GetIconDescription.
                Add("mapicon_16_button_barrier_1", true, "Barrier", "LPR", "ANPR");
                Add("mapicon_16_button_barrier_2", true, "Barrier", "LPR", "ANPR");
                Add("mapicon_16_button_bell", true, "Alarm notification", "Alert", "Bell");
                Add("mapicon_16_button_buzzer", true, "Buzzer");
                Add("mapicon_16_button_door_closed", true, "Closed door", "Access control");
                Add("mapicon_16_button_door_opened", true, "Opened door", "Access control");
                Add("mapicon_16_button_eye", true, "Eye", "Visual group");
                Add("mapicon_16_button_gates_closed", true, "Closed gate", "Garage");
                Add("mapicon_16_button_gates_opened", true, "Opened gate", "Garage");
                Add("mapicon_16_button_generic_1", true, "Analog button");
                Add("mapicon_16_button_generic_2", true, "Digital button", "Pause");
                Add("mapicon_16_button_horn", true, "Horn", "Announcement", "Audio");
                Add("mapicon_16_button_mail", true, "Mail", "Email", "Envelope");
                Add("mapicon_16_button_police", true, "Police", "Government", "Cap");
                Add("mapicon_16_button_power", true, "Power button");
                Add("mapicon_16_button_sound", true, "Sound", "Audio", "Alarm");
                Add("mapicon_16_button_start_recording", true, "Start recording", "Circle");
                Add("mapicon_16_camera_1", true, "Bullet camera");
                Add("mapicon_16_camera_10_left", true, "Camera", "Cinema", "Left");
                Add("mapicon_16_camera_10_right", true, "Camera", "Cinema", "Right");
                Add("mapicon_16_camera_11_left", true, "Camera", "Portable", "Left");
                Add("mapicon_16_camera_11_right", true, "Camera", "Portable", "Right");
                Add("mapicon_16_camera_12_left", true, "Camera", "Left", "Custom");
                Add("mapicon_16_camera_12_right", true, "Camera", "Right", "Custom");
                Add("mapicon_16_camera_13", true, "Web camera", "Babycam");
                Add("mapicon_16_camera_2", true, "Bullet camera", "No video", "Video lost");
                Add("mapicon_16_camera_3", true, "Dome camera", "Mini dome", "Motorized");
                Add("mapicon_16_camera_4", true, "Dome camera", "Mini dome", "Motorized");
                Add("mapicon_16_camera_5_left", true, "Bullet camera", "Left");
                Add("mapicon_16_camera_5_right", true, "Bullet camera", "Right");
                Add("mapicon_16_camera_6", true, "Speed dome", "Camera", "Top ", "PTZ");
                Add("mapicon_16_camera_7_left", true, "Speed dome", "Camera", "Left", "PTZ");
                Add("mapicon_16_camera_7_right", true, "Speed dome ", "Camera", "Right", "PTZ");
                Add("mapicon_16_camera_8", true, "Fixed dome", "Camera");
                Add("mapicon_16_camera_9", true, "Fixed dome", "Camera");
                Add("mapicon_16_map_arrow_1_left_bottom", true, "Arrow", "Bottom right");
                Add("mapicon_16_map_arrow_1_left_top", true, "Arrow", "Top right");
                Add("mapicon_16_map_arrow_1_right_bottom", true, "Arrow", "Bottom left");
                Add("mapicon_16_map_arrow_1_right_top", true, "Arrow", "Top left");
                Add("mapicon_16_map_arrow_2_left_bottom", true, "Arrow", "Bottom right");
                Add("mapicon_16_map_arrow_2_left_top", true, "Arrow", "Top right");
                Add("mapicon_16_map_arrow_2_right_bottom", true, "Arrow", "Bottom left");
                Add("mapicon_16_map_arrow_2_right_top", true, "Arrow", "Top left");
                Add("mapicon_16_map_arrow_3_bottom", true, "Arrow", "Bottom");
                Add("mapicon_16_map_arrow_3_left", true, "Arrow", "Left");
                Add("mapicon_16_map_arrow_3_right", true, "Arrow", "Right");
                Add("mapicon_16_map_arrow_3_top", true, "Arrow", "Top");
                Add("mapicon_16_map_arrow_4_bottom", true, "Arrow", "Bottom");
                Add("mapicon_16_map_arrow_4_left", true, "Arrow", "Left");
                Add("mapicon_16_map_arrow_4_right", true, "Arrow", "Right");
                Add("mapicon_16_map_arrow_4_top", true, "Arrow", "Top");
                Add("mapicon_16_map_basement", true, "Basement");
                Add("mapicon_16_map_building_1", true, "Building", "House");
                Add("mapicon_16_map_building_2", true, "Buildings", "Houses");
                Add("mapicon_16_map_building_3", true, "Building", "Government");
                Add("mapicon_16_map_building_4", true, "Building", "Government");
                Add("mapicon_16_map_building_5", true, "Building", "Government");
                Add("mapicon_16_map_building_6", true, "Building", "Government");
                Add("mapicon_16_map_building_7", true, "Buildings", "Houses");
                Add("mapicon_16_map_building_8", true, "Building", "Government");
                Add("mapicon_16_map_building_9", true, "Tower", "Lighthouse", "Building");
                Add("mapicon_16_map_downstairs", true, "Stairs", "Down");
                Add("mapicon_16_map_flag_1", true, "Flag");
                Add("mapicon_16_map_flag_2", true, "Flag");
                Add("mapicon_16_map_house", true, "House", "Building");
                Add("mapicon_16_map_pin_1", true, "Map pin", "Location", "Balloon");
                Add("mapicon_16_map_pin_2", true, "Map pin", "Location", "Balloon");
                Add("mapicon_16_map_road", true, "Road", "Highway", "Street");
                Add("mapicon_16_map_upstairs", true, "Stairs", "Up");
                Add("mapicon_16_aux", true, "Aux", "Contact", "DI/DO");
                Add("mapicon_16_acc", true, "Sensor", "Access control");
                Add("mapicon_16_connect", true, "Connect");
                Add("mapicon_16_ir", true, "Infrared", "Pole ");
                Add("mapicon_16_liftgate", true, "Lift barrier", "Gate");
                Add("mapicon_16_mangate", true, "Gate", "Fence");
                Add("mapicon_16_maxibus", true, "Maxibus");
                Add("mapicon_16_piramid", true, "Sensor");
                Add("mapicon_16_sbr", true, "SBR", "Fan", "Process");
                Add("mapicon_16_sensor", true, "Sensor");
                Add("mapicon_16_slidinggate", true, "Sliding gate");
                Add("mapicon_16_swinggate", true, "Swing gate");
                Add("mapicon_16_ug", true, "Sensor");
                Add("mapicon_16_urut", true, "Sensor");
                Add("mapicon_16_zone", true, "Zone", "Grid");
                Add("mapicon_16_blk", true, "Leica BLK", "Camera", "LiDAR");
                Add("mapicon_16_blk247", true, "Leica BLK247", "Camera", "LiDAR");
                Add("mapicon_16_container_detection", true, "Container detection");
                Add("mapicon_16_dial", true, "Dial", "Telephone");
                Add("mapicon_16_explosion", true, "Explosion", "Detection");
                Add("mapicon_16_face_deterction", true, "Face detection", "Face recognition");
                Add("mapicon_16_face_recognition", true, "Face detection", "Face recognition");
                Add("mapicon_16_fire", true, "Smoke and fire detection", "Fire");
                Add("mapicon_16_gun1", true, "Gun", "Detection");
                Add("mapicon_16_gun_detection", true, "Gun", "Detection");
                Add("mapicon_16_hardhat_detection", true, "Hard hat", "Detection", "PPE");
                Add("mapicon_16_hard_hat", true, "Hard hat", "Detection", "PPE");
                Add("mapicon_16_license_plate", true, "License plate", "Recognition", "ANPR", "LPR");
                Add("mapicon_16_lpr_detection", true, "Car", "Detection", "LPR", "ANPR");
                Add("mapicon_16_object_detection", true, "Object detection", "Aim");
                Add("mapicon_16_radar", true, "Radar", "Satellite");
                Add("mapicon_16_search", true, "Search", "Looking glass");
                Add("mapicon_16_smart_detection", true, "Smart detection", "Person", "Looking glass");
                Add("mapicon_16_smart_parking_detection", true, "Smart parking", "Detection");
                Add("mapicon_16_smart_tracking", true, "Smart tracking", "Detection");
                Add("mapicon_16_smoke", true, "Smoke", "Detection");
                Add("mapicon_16_smoke_and_fire_detection", true, "Smoke and fire detection");
                Add("mapicon_16_temperature", true, "Temperature", "Sensor");
                Add("mapicon_16_train", true, "Train", "Vehicle", "Wagon");
                Add("mapicon_16_water_tap", true, "Water tap");
                Add("mapicon_16_fire_extinguisher", true, "Fire extinguisher");
                Add("mapicon_16_fire_extinguisher2", true, "Fire extinguisher");
                Add("mapicon_16_vehicles_ambulance_side", true, "Ambulance", "Vehicle", "Detection");
                Add("mapicon_16_vehicles_car_front", true, "Car", "Object detection", "LPR", "ANPR");
                Add("mapicon_16_vehicles_car_side", true, "Car", "Object detection", "LPR", "ANPR");
                Add("mapicon_16_vehicles_fire_truck_side", true, "Fire truck", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_police_car_front", true, "Police car", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_police_car_side", true, "Police car", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_school_bus_front", true, "School bus", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_school_bus_side", true, "School bus", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_suv_front", true, "SUV car", "Object detection", "Vehicle");
                Add("mapicon_16_vehicles_suv_side", true, "SUV car", "Object detection", "Vehicle");
                Add("mapicon_16_smartaiconnect", true, "Smart AI connect");
                Add("mapicon_16_LANRINIX_Glass_Break", true, "Glass break sensor", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_Hold_Up", true, "Hold up sensor", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_Keypad", true, "Keypad", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_MC", true, "MC ", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_MC_Heavy_Duty", true, "Heavy duty MC", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_PIR_360", true, "360 degree PIR sensor", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_PIR_Sensor", true, "PIR sensor", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_Siren", true, "Siren", "Access control", "Intruder alarm system", "Fire alarm system");
                Add("mapicon_16_LANRINIX_VVS", true, "VVS", "Access control", "Intruder alarm system", "Fire alarm system");
            }

            /// <summary>
            /// ImageType overload. It converts the enum to its "_N" id through GetId and delegates,
            /// so both overloads fill the same dictionary under one key scheme. When only the flag
            /// is passed, name defaults to null and keywords is empty.
            /// </summary>
            private void Add(ImageType imageType, bool selectable, string name = null, params string[] keywords)
            {
                string id = GetId(imageType);
                Add(id, selectable, name, keywords);
            }

            /// <summary>
            /// Stores one IconInfo whose Id repeats the key. TryAdd returns false for an id that is
            /// already present, and that result is ignored, so a duplicate keeps the earlier entry.
            /// A null id would make TryAdd throw ArgumentNullException while the static table is
            /// being built.
            /// </summary>
            private void Add(string id, bool selectable, string name = null, params string[] keywords)
            {
                IconDescriptions.TryAdd(id, new IconInfo
                {
                    Id = id,
                    Name = name,
                    Keywords = keywords,
                    IsSelectable = selectable
                });
            }
        }

        #endregion

        /// <summary>
        /// Adds the 16-pixel bitmap for each listed ImageType to the store, mostly taken directly
        /// from the Images resources. Some members share one resource, a few are recoloured through
        /// ImageColorizer, and Separator gets a generated transparent bitmap. Add is used
        /// throughout, so the store must not already hold these keys. Some lines read back entries
        /// added earlier in this call, so their order matters.
        /// </summary>
        public static void LoadImages16(IDictionary<ImageType, Bitmap> imageStore)
        {
            // LoadBitmaps16 clones every value it receives from here and then disposes the value
            // itself.
            imageStore.Add(ImageType.Organization, Images.icon_16_organizations);
            imageStore.Add(ImageType.Server, Images.icon_16_servers);
            imageStore.Add(ImageType.CentralServer, Images.icon_16_central_server);
            imageStore.Add(ImageType.FailoverServer, Images.icon_16_failover_server);
            imageStore.Add(ImageType.ServerGroup, Images.icon_16_server_group);
            imageStore.Add(ImageType.ServerConnctions, Images.icon_16_server_connections);
            imageStore.Add(ImageType.User, Images.icon_16_users);
            imageStore.Add(ImageType.UserGroup, Images.icon_16_user_group);
            imageStore.Add(ImageType.Device, Images.icon_16_devices);
            imageStore.Add(ImageType.DeviceGroup, Images.icon_16_device_group);
            imageStore.Add(ImageType.Channel, Images.icon_16_channels);
            imageStore.Add(ImageType.ChannelGroup, Images.icon_16_channel_group);
            imageStore.Add(ImageType.RecordingConfig, Images.icon_16_recording_settings);
            imageStore.Add(ImageType.RecordingProfile, Images.icon_16_recording_profile);
            imageStore.Add(ImageType.RecordingSchedule, Images.icon_16_recording_schedule);
            imageStore.Add(ImageType.Map, Images.icon_16_maps);
            imageStore.Add(ImageType.MapGroup, Images.icon_16_map_group);
            imageStore.Add(ImageType.EventActionRule, Images.icon_16_rules);
            imageStore.Add(ImageType.GlobalEvent, Images.icon_16_global_event);
            imageStore.Add(ImageType.EventCondition, Images.icon_16_event_condition);
            imageStore.Add(ImageType.EventSchedule, Images.icon_16_event_schedule);
            imageStore.Add(ImageType.Event, Images.icon_16_events);
            imageStore.Add(ImageType.Action, Images.icon_16_action);
            imageStore.Add(ImageType.Timer, Images.icon_16_timer);
            imageStore.Add(ImageType.MailServer, Images.icon_16_mail_server);
            imageStore.Add(ImageType.FailoverCluster, Images.icon_16_failover_cluster_2);
            imageStore.Add(ImageType.LayoutTemplate, Images.icon_16_layout_templates);
            imageStore.Add(ImageType.VisualGroup, Images.icon_16_visual_group);
            imageStore.Add(ImageType.Configuration, Images.icon_16_configuration);
            imageStore.Add(ImageType.Monitoring, Images.icon_16_monitoring);
            // EventsActions reuses the Event artwork, icon_16_events, so both ids show the same
            // picture.
            imageStore.Add(ImageType.EventsActions, Images.icon_16_events);
            imageStore.Add(ImageType.Resources, Images.icon_16_resources);
            imageStore.Add(ImageType.Permissions, Images.icon_16_permissions);
            imageStore.Add(ImageType.Mememers, Images.icon_16_members);
            imageStore.Add(ImageType.Membership, Images.icon_16_membership);
            imageStore.Add(ImageType.Network, Images.icon_16_network);
            imageStore.Add(ImageType.MotionDetector, Images.icon_16_motion_detector);
            imageStore.Add(ImageType.MapMarking, Images.icon_16_map_marking);
            imageStore.Add(ImageType.Audit, Images.icon_16_audit_journal);
            imageStore.Add(ImageType.Assign, Images.icon_16_assign);
            imageStore.Add(ImageType.Add, Images.icon_16_add);
            imageStore.Add(ImageType.Delete, Images.icon_16_delete);
            imageStore.Add(ImageType.Details, Images.icon_16_details);
            imageStore.Add(ImageType.Discovery, Images.icon_16_discovery);
            imageStore.Add(ImageType.Wizard, Images.icon_16_wizard);
            imageStore.Add(ImageType.Info, Images.icon_16_info);
            imageStore.Add(ImageType.Question, Images.icon_16_question);
            imageStore.Add(ImageType.Watchdog, Images.icon_16_watchdog);
            imageStore.Add(ImageType.Storage, Images.icon_16_storage);
            imageStore.Add(ImageType.YellowAlert, Images.icon_16_yellow_alert);
            imageStore.Add(ImageType.Directory, Images.icon_16_directory);
            imageStore.Add(ImageType.Retention, Images.icon_16_retention);
            imageStore.Add(ImageType.Statistics, Images.icon_16_statistics);
            imageStore.Add(ImageType.Calendar, Images.icon_16_calendar);
            imageStore.Add(ImageType.Key, Images.icon_16_key);
            imageStore.Add(ImageType.Alert, Images.icon_16_alert);
            imageStore.Add(ImageType.Layout, Images.icon_16_layouts);
            imageStore.Add(ImageType.LayoutGroup, Images.icon_16_layouts_group);
            imageStore.Add(ImageType.VideoWall, Images.icon_16_video_walls);
            imageStore.Add(ImageType.VideoWallGroup, Images.icon_16_video_walls_group);
            imageStore.Add(ImageType.UserButton, Images.icon_16_user_button);
            imageStore.Add(ImageType.UserButtonGroup, Images.icon_16_user_button_group);
            imageStore.Add(ImageType.UserGroupLdap, Images.icon_16_user_group_ldap);
            imageStore.Add(ImageType.ExternalService, Images.icon_16_external_service);
            imageStore.Add(ImageType.ExternalServiceGroup, Images.icon_16_external_service_group);
            imageStore.Add(ImageType.Fallback, Images.icon_16_fallback);
            imageStore.Add(ImageType.Track, Images.icon_16_track);
            imageStore.Add(ImageType.SecurityPolicy, Images.icon_16_security_policy);
            imageStore.Add(ImageType.SharedChannel, Images.icon_16_shared_channel);
            imageStore.Add(ImageType.Bookmark, Images.icon_16_bookmark);
            imageStore.Add(ImageType.Snapshot, Images.icon_16_snapshot);
            imageStore.Add(ImageType.ClientNotification, Images.icon_16_client_notification);
            imageStore.Add(ImageType.Audio, Images.icon_16_audio_settings);
            imageStore.Add(ImageType.DataSource, Images.icon_16_data_source);
            imageStore.Add(ImageType.DataSourceProfile, Images.icon_16_data_source_profile);
            imageStore.Add(ImageType.Dewarp, Images.icon_16_dewarp);
            imageStore.Add(ImageType.GeoMap, Images.icon_16_geomaps);
            // AdministrationProfile and UserProfile both reuse the security policy artwork that
            // SecurityPolicy uses.
            imageStore.Add(ImageType.AdministrationProfile, Images.icon_16_security_policy);
            imageStore.Add(ImageType.UserProfile, Images.icon_16_security_policy);
            imageStore.Add(ImageType.Stream, Images.icon_16_stream);
            imageStore.Add(ImageType.File, Images.icon_16_file);
            imageStore.Add(ImageType.Counter, Images.icon_16_counter);
            imageStore.Add(ImageType.Report, Images.icon_16_report);
            imageStore.Add(ImageType.AccessControl, Images.icon_16_access_control);
            imageStore.Add(ImageType.Door, Images.icon_16_door);
            imageStore.Add(ImageType.AccessControlConfig, Images.icon_16_access_control_config);
            imageStore.Add(ImageType.DoorClosed, Images.icon_16_door_closed);
            imageStore.Add(ImageType.DoorOpen, Images.icon_16_door_opened);
            imageStore.Add(ImageType.DoorUnknown, Images.icon_16_door_unknown);
            imageStore.Add(ImageType.LockLocked, Images.icon_16_lock_locked);
            imageStore.Add(ImageType.LockUnlocked, Images.icon_16_lock_unlocked);
            imageStore.Add(ImageType.LockUnknown, Images.icon_16_lock_unknown);
            imageStore.Add(ImageType.Opc, Images.icon_16_opc);
            imageStore.Add(ImageType.OpcClient, Images.icon_16_opc_client);
            imageStore.Add(ImageType.DigitalCertificate, Images.icon_16_digital_certificate);
            imageStore.Add(ImageType.Pos, Images.icon_16_pos);
            imageStore.Add(ImageType.Disconnected, Images.icon_16_disconnected);
            imageStore.Add(ImageType.Indicator, Images.icon_16_indicator_flag);
            imageStore.Add(ImageType.Inputs, Images.icon_16_input);
            imageStore.Add(ImageType.Outputs, Images.icon_16_output);
            imageStore.Add(ImageType.ShevronDown, Images.icon_16_shevron_down);
            imageStore.Add(ImageType.ShevronLeft, Images.icon_16_shevron_left);
            imageStore.Add(ImageType.ShevronRight, Images.icon_16_shevron_right);
            imageStore.Add(ImageType.ShevronUp, Images.icon_16_shevron_up);
            imageStore.Add(ImageType.ColumnFreezeOn, Images.icon_16_column_freeze_on);
            imageStore.Add(ImageType.ColumnFreezeOff, Images.icon_16_column_freeze_off);
            imageStore.Add(ImageType.TableSettings, Images.icon_16_table_settings);
            imageStore.Add(ImageType.VcaCounter, Images.icon_16_vca_counter);
            imageStore.Add(ImageType.Variable, Images.icon_16_variable);
            imageStore.Add(ImageType.NtpServer, Images.icon_16_server_NTP);
            imageStore.Add(ImageType.ExternalDatabase, Images.icon_16_external_database);
            imageStore.Add(ImageType.ExternalAudit, Images.icon_16_external_audit);
            imageStore.Add(ImageType.Vca, Images.icon_16_vca);
            imageStore.Add(ImageType.Database, Images.icon_16_database);
            imageStore.Add(ImageType.Polyline, Images.icon_16_analytics_polyline);
            imageStore.Add(ImageType.Polygon, Images.icon_16_analytics_polygon);
            imageStore.Add(ImageType.VerticalLine, Images.icon_16_analytics_vline);
            imageStore.Add(ImageType.WebPage, Images.icon_16_web_object);
            imageStore.Add(ImageType.HtmlSource, Images.icon_16_htmlSource);
            imageStore.Add(ImageType.Vnc, Images.icon_16_vnc);
            imageStore.Add(ImageType.Tag, Images.icon_16_tag);
            imageStore.Add(ImageType.Subject, Images.icon_16_subjects);
            imageStore.Add(ImageType.LprSubject, Images.icon_16_lpr);
            imageStore.Add(ImageType.FrSubject, Images.icon_16_fr);
            imageStore.Add(ImageType.BlackSquare, Images.icon_16_blacksquare);
            // BlackAlert is the yellow alert artwork recoloured with black. The result is copied
            // into a new Bitmap because GetColoredImage returns an Image, while the store holds
            // Bitmap values.
            imageStore.Add(ImageType.BlackAlert, new Bitmap(ImageColorizer.GetColoredImage(Images.icon_16_yellow_alert, Color.Black)));
            // Depends on the line above: it reads BlackAlert back through the store's indexer and
            // recolours it with DarkOrange. If this line moved above the BlackAlert line, a
            // Dictionary store would throw KeyNotFoundException.
            imageStore.Add(ImageType.OrangeAlert, new Bitmap(ImageColorizer.GetColoredImage(imageStore[ImageType.BlackAlert], Color.DarkOrange)));
            imageStore.Add(ImageType.Shield, Images.icon_16_cyber_security);
            // Same pattern: OrangeShield is a DarkOrange recolouring of the Shield bitmap added
            // just above, so it must stay after that line.
            imageStore.Add(ImageType.OrangeShield, new Bitmap(ImageColorizer.GetColoredImage(imageStore[ImageType.Shield], Color.DarkOrange)));
            imageStore.Add(ImageType.Cloud, Images.icon_16_cloud);
            // Error is the icon_16_error artwork recoloured to the RGB colour 202, 80, 57 and
            // copied into a new Bitmap.
            imageStore.Add(ImageType.Error, new Bitmap(ImageColorizer.GetColoredImage(Images.icon_16_error, Color.FromArgb(202, 80, 57))));
            imageStore.Add(ImageType.Refresh, Images.icon_16_refresh);
            imageStore.Add(ImageType.Authentication, Images.icon_16_lock);
            imageStore.Add(ImageType.GsmModem, Images.icon_16_gsm_modem);
            imageStore.Add(ImageType.MqttClient, Images.icon_16_mqtt);
            imageStore.Add(ImageType.PushNotification, Images.icon_16_push_notification);
            // DataChannel reuses the Pos artwork, and the next line gives DataChannelGroup the
            // Directory artwork.
            imageStore.Add(ImageType.DataChannel, Images.icon_16_pos);
            imageStore.Add(ImageType.DataChannelGroup, Images.icon_16_directory);
            imageStore.Add(ImageType.Shortcut, Images.icon_16_shortcut);
            imageStore.Add(ImageType.ExternalUser, Images.icon_16_external_user);
            imageStore.Add(ImageType.QuickAccess, Images.icon_16_quick_access);
            imageStore.Add(ImageType.Upgrade, Images.icon_16_upgrade);
            imageStore.Add(ImageType.Hotfix, Images.icon_16_hotfix);
            imageStore.Add(ImageType.Rectangle, Images.icon_16_analytics_rectangle);
            imageStore.Add(ImageType.Clone, Images.icon_16_clone);
            imageStore.Add(ImageType.Filter, Images.icon_16_filter);
            // Replication shares the Clone artwork.
            imageStore.Add(ImageType.Replication, Images.icon_16_clone);
            imageStore.Add(ImageType.Modbus, Images.icon_16_modbus);
            imageStore.Add(ImageType.Onvif, Images.icon_16_onvif);
            imageStore.Add(ImageType.VideoSharing, Images.icon_16_video_sharing);
            imageStore.Add(ImageType.SecurityZone, Images.icon_16_security_zone);
            imageStore.Add(ImageType.SecurityPartition, Images.icon_16_security_partition);
            imageStore.Add(ImageType.SecurityOutput, Images.icon_16_security_output);
            imageStore.Add(ImageType.Folder, Images.icon_16_folder);
            imageStore.Add(ImageType.Folders, Images.icon_16_folders);
            imageStore.Add(ImageType.FolderTree, Images.icon_16_folder_tree);
            imageStore.Add(ImageType.DefaultFolder, Images.icon_16_folder_default);
            imageStore.Add(ImageType.FolderOutline, Images.icon_16_folder_outline);
            // Separator has no artwork: it gets a generated 16 by 16 transparent bitmap, matching
            // the size of this set.
            imageStore.Add(ImageType.Separator, CreateTransparentBitmap(new Size(16, 16)));
            imageStore.Add(ImageType.ScheduledPermission, Images.icon_16_scheduled_permission);
        }

        /// <summary>
        /// 32-pixel counterpart of LoadImages16, with the same keys, the same shared resources and
        /// the same ordering constraints for the recoloured entries. The one difference is Refresh,
        /// which is built from 16-pixel artwork.
        /// </summary>
        public static void LoadImages32(IDictionary<ImageType, Bitmap> imageStore)
        {
            imageStore.Add(ImageType.Organization, Images.icon_32_organizations);
            imageStore.Add(ImageType.Server, Images.icon_32_servers);
            imageStore.Add(ImageType.CentralServer, Images.icon_32_central_server);
            imageStore.Add(ImageType.FailoverServer, Images.icon_32_failover_server);
            imageStore.Add(ImageType.ServerGroup, Images.icon_32_server_group);
            imageStore.Add(ImageType.ServerConnctions, Images.icon_32_server_connections);
            imageStore.Add(ImageType.User, Images.icon_32_users);
            imageStore.Add(ImageType.UserGroup, Images.icon_32_user_group);
            imageStore.Add(ImageType.Device, Images.icon_32_devices);
            imageStore.Add(ImageType.DeviceGroup, Images.icon_32_device_group);
            imageStore.Add(ImageType.Channel, Images.icon_32_channels);
            imageStore.Add(ImageType.ChannelGroup, Images.icon_32_channel_group);
            imageStore.Add(ImageType.RecordingConfig, Images.icon_32_recording_settings);
            imageStore.Add(ImageType.RecordingProfile, Images.icon_32_recording_profile);
            imageStore.Add(ImageType.RecordingSchedule, Images.icon_32_recording_schedule);
            imageStore.Add(ImageType.Map, Images.icon_32_maps);
            imageStore.Add(ImageType.MapGroup, Images.icon_32_map_group);
            imageStore.Add(ImageType.EventActionRule, Images.icon_32_rules);
            imageStore.Add(ImageType.GlobalEvent, Images.icon_32_global_event);
            imageStore.Add(ImageType.EventCondition, Images.icon_32_event_condition);
            imageStore.Add(ImageType.EventSchedule, Images.icon_32_event_schedule);
            imageStore.Add(ImageType.Event, Images.icon_32_events);
            imageStore.Add(ImageType.Action, Images.icon_32_action);
            imageStore.Add(ImageType.Timer, Images.icon_32_timer);
            imageStore.Add(ImageType.MailServer, Images.icon_32_mail_server);
            imageStore.Add(ImageType.FailoverCluster, Images.icon_32_failover_cluster_2);
            imageStore.Add(ImageType.LayoutTemplate, Images.icon_32_layout_templates);
            imageStore.Add(ImageType.VisualGroup, Images.icon_32_visual_group);
            imageStore.Add(ImageType.Configuration, Images.icon_32_configuration);
            imageStore.Add(ImageType.Monitoring, Images.icon_32_monitoring);
            imageStore.Add(ImageType.EventsActions, Images.icon_32_events);
            imageStore.Add(ImageType.Resources, Images.icon_32_resources);
            imageStore.Add(ImageType.Permissions, Images.icon_32_permissions);
            imageStore.Add(ImageType.Mememers, Images.icon_32_members);
            imageStore.Add(ImageType.Membership, Images.icon_32_membership);
            imageStore.Add(ImageType.Network, Images.icon_32_network);
            imageStore.Add(ImageType.MotionDetector, Images.icon_32_motion_detector);
            imageStore.Add(ImageType.MapMarking, Images.icon_32_map_marking);
            imageStore.Add(ImageType.Audit, Images.icon_32_audit_journal);
            imageStore.Add(ImageType.Assign, Images.icon_32_assign);
            imageStore.Add(ImageType.Add, Images.icon_32_add);
            imageStore.Add(ImageType.Delete, Images.icon_32_delete);
            imageStore.Add(ImageType.Details, Images.icon_32_details);
            imageStore.Add(ImageType.Discovery, Images.icon_32_discovery);
            imageStore.Add(ImageType.Wizard, Images.icon_32_wizard);
            imageStore.Add(ImageType.Info, Images.icon_32_info);
            imageStore.Add(ImageType.Question, Images.icon_32_question);
            imageStore.Add(ImageType.Watchdog, Images.icon_32_watchdog);
            imageStore.Add(ImageType.Storage, Images.icon_32_storage);
            // The recoloured alerts below also start from icon_32_yellow_alert.
            imageStore.Add(ImageType.YellowAlert, Images.icon_32_yellow_alert);
            imageStore.Add(ImageType.Directory, Images.icon_32_directory);
            imageStore.Add(ImageType.Retention, Images.icon_32_retention);
            imageStore.Add(ImageType.Statistics, Images.icon_32_statistics);
            imageStore.Add(ImageType.Calendar, Images.icon_32_calendar);
            imageStore.Add(ImageType.Key, Images.icon_32_key);
            imageStore.Add(ImageType.Alert, Images.icon_32_alert);
            imageStore.Add(ImageType.Layout, Images.icon_32_layouts);
            imageStore.Add(ImageType.LayoutGroup, Images.icon_32_layouts_group);
            imageStore.Add(ImageType.VideoWall, Images.icon_32_video_walls);
            imageStore.Add(ImageType.VideoWallGroup, Images.icon_32_video_walls_group);
            imageStore.Add(ImageType.UserButton, Images.icon_32_user_button);
            imageStore.Add(ImageType.UserButtonGroup, Images.icon_32_user_button_group);
            imageStore.Add(ImageType.UserGroupLdap, Images.icon_32_user_group_ldap);
            imageStore.Add(ImageType.ExternalService, Images.icon_32_external_service);
            imageStore.Add(ImageType.ExternalServiceGroup, Images.icon_32_external_service_group);
            imageStore.Add(ImageType.Fallback, Images.icon_32_fallback);
            imageStore.Add(ImageType.Track, Images.icon_32_track);
            imageStore.Add(ImageType.SecurityPolicy, Images.icon_32_security_policy);
            imageStore.Add(ImageType.SharedChannel, Images.icon_32_shared_channel);
            imageStore.Add(ImageType.Bookmark, Images.icon_32_bookmark);
            imageStore.Add(ImageType.Snapshot, Images.icon_32_snapshot);
            imageStore.Add(ImageType.ClientNotification, Images.icon_32_client_notification);
            imageStore.Add(ImageType.Audio, Images.icon_32_audio_settings);
            imageStore.Add(ImageType.DataSource, Images.icon_32_data_source);
            imageStore.Add(ImageType.DataSourceProfile, Images.icon_32_data_source_profile);
            imageStore.Add(ImageType.Dewarp, Images.icon_32_dewarp);
            imageStore.Add(ImageType.GeoMap, Images.icon_32_geomaps);
            imageStore.Add(ImageType.AdministrationProfile, Images.icon_32_security_policy);
            imageStore.Add(ImageType.UserProfile, Images.icon_32_security_policy);
            imageStore.Add(ImageType.Stream, Images.icon_32_stream);
            imageStore.Add(ImageType.File, Images.icon_32_file);
            imageStore.Add(ImageType.Counter, Images.icon_32_counter);
            imageStore.Add(ImageType.Report, Images.icon_32_report);
            imageStore.Add(ImageType.AccessControl, Images.icon_32_access_control);
            imageStore.Add(ImageType.Door, Images.icon_32_door);
            imageStore.Add(ImageType.AccessControlConfig, Images.icon_32_access_control_config);
            imageStore.Add(ImageType.DoorClosed, Images.icon_32_door_closed);
            imageStore.Add(ImageType.DoorOpen, Images.icon_32_door_opened);
            imageStore.Add(ImageType.DoorUnknown, Images.icon_32_door_unknown);
            imageStore.Add(ImageType.LockLocked, Images.icon_32_lock_locked);
            imageStore.Add(ImageType.LockUnlocked, Images.icon_32_lock_unlocked);
            imageStore.Add(ImageType.LockUnknown, Images.icon_32_lock_unknown);
            imageStore.Add(ImageType.Opc, Images.icon_32_opc);
            imageStore.Add(ImageType.OpcClient, Images.icon_32_opc_client);
            imageStore.Add(ImageType.DigitalCertificate, Images.icon_32_digital_certificate);
            imageStore.Add(ImageType.Pos, Images.icon_32_pos);
            imageStore.Add(ImageType.Disconnected, Images.icon_32_disconnected);
            imageStore.Add(ImageType.Indicator, Images.icon_32_indicator_flag);
            imageStore.Add(ImageType.Inputs, Images.icon_32_input);
            imageStore.Add(ImageType.Outputs, Images.icon_32_output);
            imageStore.Add(ImageType.ShevronDown, Images.icon_32_shevron_down);
            imageStore.Add(ImageType.ShevronLeft, Images.icon_32_shevron_left);
            imageStore.Add(ImageType.ShevronRight, Images.icon_32_shevron_right);
            imageStore.Add(ImageType.ShevronUp, Images.icon_32_shevron_up);
            imageStore.Add(ImageType.ColumnFreezeOn, Images.icon_32_column_freeze_on);
            imageStore.Add(ImageType.ColumnFreezeOff, Images.icon_32_column_freeze_off);
            imageStore.Add(ImageType.TableSettings, Images.icon_32_table_settings);
            imageStore.Add(ImageType.VcaCounter, Images.icon_32_vca_counter);
            imageStore.Add(ImageType.Variable, Images.icon_32_variable);
            imageStore.Add(ImageType.NtpServer, Images.icon_32_server_NTP);
            imageStore.Add(ImageType.ExternalDatabase, Images.icon_32_external_database);
            imageStore.Add(ImageType.ExternalAudit, Images.icon_32_external_audit);
            imageStore.Add(ImageType.Vca, Images.icon_32_vca);
            imageStore.Add(ImageType.Database, Images.icon_32_database);
            imageStore.Add(ImageType.Polyline, Images.icon_32_analytics_polyline);
            imageStore.Add(ImageType.Polygon, Images.icon_32_analytics_polygon);
            imageStore.Add(ImageType.VerticalLine, Images.icon_32_analytics_vline);
            imageStore.Add(ImageType.WebPage, Images.icon_32_web_object);
            imageStore.Add(ImageType.HtmlSource, Images.icon_32_htmlSource);
            imageStore.Add(ImageType.Vnc, Images.icon_32_vnc);
            imageStore.Add(ImageType.Tag, Images.icon_32_tag);
            imageStore.Add(ImageType.Subject, Images.icon_32_subjects);
            imageStore.Add(ImageType.LprSubject, Images.icon_32_lpr);
            imageStore.Add(ImageType.FrSubject, Images.icon_32_fr);
            imageStore.Add(ImageType.BlackSquare, Images.icon_32_blacksquare);
            // BlackAlert recolours icon_32_yellow_alert to black and copies the result into a new
            // Bitmap.
            imageStore.Add(ImageType.BlackAlert, new Bitmap(ImageColorizer.GetColoredImage(Images.icon_32_yellow_alert, Color.Black)));
            // Reads BlackAlert from the store, so this line must come after the one above.
            imageStore.Add(ImageType.OrangeAlert, new Bitmap(ImageColorizer.GetColoredImage(imageStore[ImageType.BlackAlert], Color.DarkOrange)));
            imageStore.Add(ImageType.Shield, Images.icon_32_cyber_security);
            // OrangeShield recolours the Shield entry added on the previous line, so the two must
            // stay in this order.
            imageStore.Add(ImageType.OrangeShield, new Bitmap(ImageColorizer.GetColoredImage(imageStore[ImageType.Shield], Color.DarkOrange)));
            imageStore.Add(ImageType.Cloud, Images.icon_32_cloud);
            imageStore.Add(ImageType.Error, new Bitmap(ImageColorizer.GetColoredImage(Images.icon_32_error, Color.FromArgb(202, 80, 57))));
            // The only entry here built from 16-pixel artwork: icon_16_refresh passed through
            // BitmapTools.ResizeImage at 32 by 32. LoadBitmaps1632 later passes this result
            // through ResizeImage again at 16 by 16.
            imageStore.Add(ImageType.Refresh, BitmapTools.ResizeImage(Images.icon_16_refresh, 32, 32));
            imageStore.Add(ImageType.Authentication, Images.icon_32_lock);
            imageStore.Add(ImageType.GsmModem, Images.icon_32_gsm_modem);
            imageStore.Add(ImageType.MqttClient, Images.icon_32_mqtt);
            imageStore.Add(ImageType.PushNotification, Images.icon_32_push_notification);
            imageStore.Add(ImageType.DataChannel, Images.icon_32_pos);
            imageStore.Add(ImageType.DataChannelGroup, Images.icon_32_directory);
            imageStore.Add(ImageType.Shortcut, Images.icon_32_shortcut);
            imageStore.Add(ImageType.ExternalUser, Images.icon_32_external_user);
            imageStore.Add(ImageType.QuickAccess, Images.icon_32_quick_access);
            imageStore.Add(ImageType.Upgrade, Images.icon_32_upgrade);
            imageStore.Add(ImageType.Hotfix, Images.icon_32_hotfix);
            imageStore.Add(ImageType.Rectangle, Images.icon_32_analytics_rectangle);
            imageStore.Add(ImageType.Clone, Images.icon_32_clone);
            imageStore.Add(ImageType.Filter, Images.icon_32_filter);
            imageStore.Add(ImageType.Replication, Images.icon_32_clone);
            imageStore.Add(ImageType.Modbus, Images.icon_32_modbus);
            imageStore.Add(ImageType.Onvif, Images.icon_32_onvif);
            imageStore.Add(ImageType.VideoSharing, Images.icon_32_video_sharing);
            imageStore.Add(ImageType.SecurityZone, Images.icon_32_security_zone);
            imageStore.Add(ImageType.SecurityPartition, Images.icon_32_security_partition);
            imageStore.Add(ImageType.SecurityOutput, Images.icon_32_security_output);
            imageStore.Add(ImageType.Folder, Images.icon_32_folder);
            imageStore.Add(ImageType.Folders, Images.icon_32_folders);
            imageStore.Add(ImageType.FolderTree, Images.icon_32_folder_tree);
            imageStore.Add(ImageType.DefaultFolder, Images.icon_32_folder_default);
            imageStore.Add(ImageType.FolderOutline, Images.icon_32_folder_outline);
            // Separator gets a generated transparent 32 by 32 bitmap.
            imageStore.Add(ImageType.Separator, CreateTransparentBitmap(new Size(32, 32)));
            imageStore.Add(ImageType.ScheduledPermission, Images.icon_32_scheduled_permission);
        }

        /// <summary>
        /// Creates a blank bitmap of the given size. The Bitmap(int, int) constructor uses 32-bit
        /// ARGB pixels, so clearing with Color.Transparent leaves every pixel fully transparent.
        /// The using block releases the Graphics before the bitmap is returned, and the caller then
        /// owns the bitmap. A zero or negative width or height makes the Bitmap constructor throw
        /// ArgumentException.
        /// </summary>
        private static Bitmap CreateTransparentBitmap(Size size)
        {
            Bitmap transparentBitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(transparentBitmap))
                graphics.Clear(Color.Transparent);
            return transparentBitmap;
        }
    }
}
