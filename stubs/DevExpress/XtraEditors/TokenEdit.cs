// Stands in for the DevExpress token edit, which shows a set of picked values as tokens.
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows the picked values as a text, joined by the first separator; EditValue is that text.
    /// </summary>
    public class TokenEdit : TextEdit
    {
        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTokenEdit();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTokenEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// The texts that part the tokens.
        /// </summary>
        public List<string> Separators { get; } = new List<string>();
    }
}
