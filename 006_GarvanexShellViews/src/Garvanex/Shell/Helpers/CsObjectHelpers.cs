namespace Garvanex.Shell.Helpers
{
    using System.Globalization;
    using System.Net;
    using CentralServer;
    using Garvanex.Infrastructure.Tools.Formatters;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Data;

    /// <summary>
    /// Titles, icons and display texts of the server's objects, as tables, editors and formatters
    /// show them.
    /// </summary>
    public static class CsObjectHelpers
    {
        /// <summary>
        /// A title followed by the id in brackets, such as "Missing (42)".
        /// </summary>
        public static string ComposeTitleWithId(int id, string title)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", title, id);
        }

        /// <summary>
        /// The title a new channel of a device gets: the device's title (the model's when the
        /// device has none), followed by the channel's number when the number is wanted.
        /// </summary>
        public static string ComposeDeviceChannelTitle(string deviceModelTitle, string deviceTitle, int number, bool withNumber)
        {
            var title = string.IsNullOrWhiteSpace(deviceTitle) ? deviceModelTitle : deviceTitle;
            return withNumber ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", title, number) : title;
        }

        /// <summary>
        /// The icon of a resource's kind; a kind without its own icon gets the generic resource icon.
        /// </summary>
        public static ImageType GetImageType(this IResource resource)
        {
            return Garvanex.Helpers.ResourceHelpers.GetImageType(resource);
        }

        /// <summary>
        /// The icon of the cached resource with the id, or none when it is not cached.
        /// </summary>
        public static ImageType GetResourceImageType(this int resourceId, EntitySet cache)
        {
            IResource resource;
            return cache.TryGetItem(resourceId, out resource) ? resource.GetImageType() : ImageType.None;
        }

        /// <summary>
        /// The default title for id 0 (nothing chosen), the missing title with the id when the
        /// object is not there, else the object's title.
        /// </summary>
        public static string GetDisplayTitle(IResource resource, int id, string defaultTitle, string missingTitle)
        {
            if (id == 0)
            {
                return defaultTitle;
            }

            return resource != null ? resource.Title : ComposeTitleWithId(id, missingTitle);
        }

        /// <summary>
        /// A resource's title; as HTML it is escaped, and led by its icon when withImage is set.
        /// </summary>
        public static string GetDisplayString(IResource resource, bool isHtml, bool withImage)
        {
            string title = resource.Title ?? string.Empty;
            if (!isHtml)
            {
                return title;
            }

            return withImage
                ? ImageTypeToHtmlStringFormatter.ToHtml(resource.GetImageType()) + " " + WebUtility.HtmlEncode(title)
                : WebUtility.HtmlEncode(title);
        }

        /// <summary>
        /// The display text of the cached object with the id and type (any type for
        /// <see cref="CSObjectTypes.Iid_Any"/>), or null when there is no such titled object. A
        /// video-analytics history database is an external database (the one kind there is).
        /// </summary>
        public static string GetDisplayString(int id, CSObjectTypes objectType, EntitySet cache, bool isHtml, bool withImage)
        {
            IResource resource;
            objectType = objectType == CSObjectTypes.VAHistoryDatabase ? CSObjectTypes.ExternalDatabase : objectType;
            if (!cache.TryGetItem(id, out resource) || (objectType != CSObjectTypes.Iid_Any && resource.ObjectType != objectType))
            {
                return null;
            }

            return GetDisplayString(resource, isHtml, withImage);
        }

        /// <summary>
        /// The title of the cached resource with the id (escaped as HTML when asked), the missing
        /// title with the id when it is not cached; for id 0 (no resource) null, or in HTML (as the
        /// rules wizard's group of actions without a target shows it) the default title.
        /// </summary>
        public static string GetResourceDisplayString(int resourceId, EntitySet cache, bool isHtml)
        {
            if (resourceId == 0 && isHtml)
            {
                return WebUtility.HtmlEncode(Resources.ResourceDisplayNameFormatter_Default);
            }

            return GetResourceDisplayString(resourceId, cache, isHtml, false);
        }

        /// <summary>
        /// As <see cref="GetResourceDisplayString(int, EntitySet, bool)"/> in HTML, led by the
        /// resource's icon.
        /// </summary>
        public static string GetResourceImageDisplayString(int resourceId, EntitySet cache)
        {
            return GetResourceDisplayString(resourceId, cache, true, true);
        }

        private static string GetResourceDisplayString(int resourceId, EntitySet cache, bool isHtml, bool withImage)
        {
            if (resourceId == 0)
            {
                return null;
            }

            IResource resource;
            if (cache.TryGetItem(resourceId, out resource))
            {
                return GetDisplayString(resource, isHtml, withImage);
            }

            string missing = ComposeTitleWithId(resourceId, Resources.ResourceDisplayNameFormatter_Missing);
            return isHtml ? WebUtility.HtmlEncode(missing) : missing;
        }

        /// <summary>
        /// The resource's title as the tables show it: the default title for id 0.
        /// </summary>
        public static string GetDisplayTitle(this IResource resource)
        {
            return GetDisplayTitle(resource, resource.Id, FormatterCollection.ResourceDisplayNameFormatter_Default,
                FormatterCollection.ResourceDisplayNameFormatter_Missing);
        }

        /// <summary>
        /// The icon of an object type, as its object info gives it.
        /// </summary>
        public static ImageType GetImageType(this CSObjectTypes csObjectType)
        {
            return csObjectType.GetCsObjectInfo().ImageType;
        }

        /// <summary>
        /// A title drawn after its image (markup text, as the controls that allow HTML draw it).
        /// </summary>
        public static string CombineImageTitle(string imageTag, string title)
        {
            return imageTag + " " + title;
        }

        /// <summary>
        /// A rule's pause as the rules list shows it: the time (from milliseconds) with its mode.
        /// </summary>
        public static string GetTimerString(int pauseTime, EventActionRulePauseMode pauseMode)
        {
            var mode = pauseMode == EventActionRulePauseMode.Resettable
                ? Resources.EventActionRulePauseMode_Resettable
                : Resources.EventActionRulePauseMode_NonResettable;
            return string.Format(Resources.CsObjectHelpers_Timer_Format, System.TimeSpan.FromMilliseconds(pauseTime), mode);
        }

        /// <summary>
        /// A rule's action as the rules list shows it, in HTML led by its icon; null for no action.
        /// The target and the parameter are shown by the list beside it.
        /// </summary>
        public static string GetActionHtmlDisplayString(int actionId, int targetId, int actionParameter, EntitySet cache)
        {
            return GetResourceImageDisplayString(actionId, cache);
        }

        /// <summary>
        /// A rule as "event &gt;&gt; action", by the titles the cache holds: what names a rule, which
        /// has no title of its own (the rules wizard's list, the rules table, its delete question).
        /// </summary>
        public static string GetRuleDisplayString(EventActionRule rule)
        {
            var formatter = Globals.Formatters.ResourceDisplayNameFormatter;
            var action = rule.ActionId == 0 ? Resources.None : rule.ActionId.FormatWith(formatter);
            return rule.EventId.FormatWith(formatter) + " >> " + action;
        }

        /// <summary>
        /// The parameter a rule's action takes when none is picked: the one its action is
        /// configured with (0 when the action is not cached).
        /// </summary>
        public static int GetDefaultActionParameterId(this EventActionRule rule, EntitySet cache)
        {
            return cache.GetItemOrDefault<Action>(rule.ActionId)?.ResourceParameterId ?? 0;
        }
    }
}
