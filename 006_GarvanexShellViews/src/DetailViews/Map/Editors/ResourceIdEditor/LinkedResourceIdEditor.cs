using System.Collections.Generic;
using System.Linq;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor
{
    /// <summary>
    /// Picks the id of the resource a map item is linked to among the cached resources the
    /// editor offers, by title, or none (id 0).
    /// </summary>
    public abstract class LinkedResourceIdEditor : LookUpEdit
    {
        protected LinkedResourceIdEditor()
        {
            var resources = new List<Resource> { new Resource { Id = 0, Title = Resources.None } };
            resources.AddRange(Globals.CurrentSession.DataReader.GetCache<Resource>().Values
                .Where(IsOffered)
                .OrderBy(x => x.Title));
            Properties.ValueMember = nameof(Resource.Id);
            Properties.DisplayMember = nameof(Resource.Title);
            Properties.DataSource = resources;
        }

        protected abstract bool IsOffered(Resource resource);
    }

    /// <summary>
    /// Offers every resource.
    /// </summary>
    public class GeneralLinkedResourceIdEditor : LinkedResourceIdEditor
    {
        protected override bool IsOffered(Resource resource)
        {
            return true;
        }
    }

    /// <summary>
    /// Offers the resources a map item can take its colour from (indicators).
    /// </summary>
    public class ColorSourceLinkedResourceIdEditor : LinkedResourceIdEditor
    {
        protected override bool IsOffered(Resource resource)
        {
            return new Garvanex.Data.ResourceInfo(resource).IsColorSource;
        }
    }

    /// <summary>
    /// Offers the resources of access control: the systems and their doors, outputs, partitions
    /// and zones.
    /// </summary>
    public class GeneralSecurityLinkedResourceIdEditor : LinkedResourceIdEditor
    {
        private static readonly ResourceType[] SecurityTypes =
        {
            ResourceType.AccessControl, ResourceType.AccessControlSystem, ResourceType.AccessControlDoor,
            ResourceType.AccessControlOutput, ResourceType.AccessControlPartition, ResourceType.AccessControlZone,
            ResourceType.Door, ResourceType.Output, ResourceType.Partition, ResourceType.Zone,
        };

        protected override bool IsOffered(Resource resource)
        {
            return SecurityTypes.Contains(resource.Type);
        }
    }
}
