/*
 * Kinds of link between a map item and a resource; numbering starts at 1, so Hint is 2.
 */
namespace Garvanex.Maps
	{
	public enum LinkedResourceType
		{
		Activate=1,
		Hint
		}
	}
