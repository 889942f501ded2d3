using System;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared
{
	public static class Helpers
	{
		/// <summary>
		/// Returns the resource's one profile, which is added to Objects unless it came from there.
		/// It comes from Objects, else a clone from the response, else a new record with a fresh
		/// id. SingleOrDefault throws if either source holds more than one.
		/// </summary>
		public static UserProfile GetOrCreateUserProfile(ICSObject resource, ObjectResult response, IGarvanexObjectViewModel objectViewModel)
		{
			// The resource has only one UserProfile: the current one in the object collection, or a new one is created
			var userProfile = objectViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.UserProfile);

			if (userProfile != null) return (UserProfile)userProfile;

			if (response != null)
				userProfile = response.GetCsObjects<UserProfile>().SingleOrDefault();

			if (userProfile == null)
			{
				userProfile = new UserProfile { Id = Globals.CurrentSession.IdGenerator.GetNextId(), ResourceId = resource.Id };
			}
			else
			{
				userProfile = (UserProfile)((ICloneable)userProfile).Clone();
			}

			objectViewModel.Objects.Add(userProfile);

			return (UserProfile)userProfile;
		}

	}
}
