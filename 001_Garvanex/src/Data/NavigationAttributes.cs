using System;
using System.ComponentModel.DataAnnotations;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The groups of the main window's navigation.
    /// </summary>
    public enum CategoryType
    {
        [Display(Name = "Configuration")]
        Configuration,
        [Display(Name = "Events and actions")]
        EventsActions,
        [Display(Name = "Monitoring")]
        Monitoring,
        [Display(Name = "Audit")]
        Audit,
    }

    /// <summary>
    /// The navigation group a view belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ViewCategoryAttribute : Attribute
    {
        public ViewCategoryAttribute(CategoryType category)
        {
            Category = category;
        }

        public CategoryType Category { get; }
    }

    /// <summary>
    /// The icon of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ImageTypeAttribute : Attribute
    {
        public ImageTypeAttribute(ImageType imageType)
        {
            ImageType = imageType;
        }

        public ImageType ImageType { get; }
    }

    /// <summary>
    /// A permission a user needs to open a view; a view may need several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class RequiredPermissionAttribute : Attribute
    {
        public RequiredPermissionAttribute(AdminPermissions permission)
        {
            Permission = permission;
        }

        public AdminPermissions Permission { get; }
    }

    /// <summary>
    /// A licensed feature a view needs (a view may need several). Without it the view is disabled, or, where advertising is
    /// allowed, shown as an offer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class RequiredFeatureAttribute : Attribute
    {
        public RequiredFeatureAttribute(Feature feature)
        {
            Feature = feature;
        }

        public Feature Feature { get; }

        public bool AllowAdvertize { get; set; } = true;
    }
}
