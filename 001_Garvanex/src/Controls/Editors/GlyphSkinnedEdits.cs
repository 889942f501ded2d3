using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.GlyphSkinnedTextEdit
{
    /// <summary>
    /// Text cell settings whose HTML images may be painted in the text's colour
    /// (AllowGlyphSkinning); the stand-in draws HTML text plain, without its images.
    /// </summary>
    public class RepositoryItemGlyphSkinnedTextEdit : RepositoryItemTextEdit
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
    }
}

namespace Garvanex.Controls.Editors.GlyphSkinnedMemoEdit
{
    /// <summary>
    /// Multi-line cell settings whose HTML images may be painted in the text's colour
    /// (AllowGlyphSkinning); the stand-in draws HTML text plain, without its images.
    /// </summary>
    public class RepositoryItemGlyphSkinnedMemoEdit : RepositoryItemMemoEdit
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
    }
}
