/*
 * Returns 16- and 32-pixel images for Garvanex image types from the ImageStore16 and ImageStore32
 * stores in UiGlobals. The overloads for resource types, central-server object types and resources
 * first reduce their argument to a Garvanex.ImageType, through GetCsObjectInfo or GetImageType.
 * They then call the image-type overloads.
 */
using Garvanex.Data;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Helpers
{   
    public static class ImageHelper
    {
        public static System.Drawing.Image GetImage16(this Garvanex.ImageType imageType)
        {
            return Garvanex.Controls.UiGlobals.ImageStore16.GetImage(imageType);
        }

        /// <summary>
        /// The resource type is first converted with ToCSObjectTypes, then resolved the same way as
        /// in the CSObjectTypes overload.
        /// </summary>
        public static System.Drawing.Image GetImage16(CentralServer.ResourceType resourceType)
        {
            return GetImage16(resourceType.ToCSObjectTypes().GetCsObjectInfo().ImageType);
        }

        /// <summary>
        /// A null resource falls back to defaultImageType. The value of default(Garvanex.ImageType) is
        /// whatever that enum defines for zero.
        /// </summary>
        public static System.Drawing.Image GetImage16(this CentralServer.IResource resource, Garvanex.ImageType defaultImageType = default(Garvanex.ImageType))
        {
            return resource == null ? GetImage16(defaultImageType) : GetImage16(resource.GetImageType());
        }

        public static System.Drawing.Image GetImage32(Garvanex.ImageType imageType)
        {
            return Garvanex.Controls.UiGlobals.ImageStore32.GetImage(imageType);
        }

        public static System.Drawing.Image GetImage16(CentralServer.CSObjectTypes resourceType)
        {
            return GetImage16(resourceType.GetCsObjectInfo().ImageType);
        }

        /// <summary>
        /// The 32-pixel counterpart of GetImage16(CSObjectTypes): it reads the same ImageType, but
        /// from ImageStore32.
        /// </summary>
        public static System.Drawing.Image GetImage32(CentralServer.CSObjectTypes resourceType)
        {
            return GetImage32(resourceType.GetCsObjectInfo().ImageType);
        }
    }
}
