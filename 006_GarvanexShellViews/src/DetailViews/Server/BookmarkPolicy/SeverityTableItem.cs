/*
 * A grid row that pairs a severity with its color, plus an HTML rectangle icon tinted in that
 * color.
 */
using System.Drawing;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Views.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

public class SeverityTableItem : ValidatableGridItem
{
	private Color _color;

	public SeverityTableItem() : base(null)
	{
		HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.Rectangle), Color);
	}

	public Color Color
	{
		get => _color;
		set
		{
			// SetField reports no change when the color is equal, which skips rebuilding the icon
			// and the update.
			if (!SetField(ref _color, value))
				return;

			HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.Rectangle), Color);

			Update();
		}
	}

	public string HtmlIcon { get; set; }

	public bool IsNew { get; set; }
	public bool IsVisible => true;

	public Severity Severity { get; set; }
}
