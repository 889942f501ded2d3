/*
 * One row of the log tree, linked to a parent row by ParentId and to its source entry by SourceId.
 */
using Garvanex.Infrastructure.Logging;

namespace Garvanex.Shell.Views.Common.Log
{
	public class LogTreeItem
	{
		public bool IsTrimmed { get; set; }
		public object Id { get; set; }
		public object ParentId { get; set; }
		public string Text { get; set; }
		public LogLine LogLine { get; set; }
		public int SourceId { get; set; }
	}
}
