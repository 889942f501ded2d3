/*
 * Keeps a bounded list of log lines for binding. Every AddLog overload wraps its input in
 * LogEventArgs and passes it to OnLog. OnLog drops the oldest lines so the list stays within
 * MaxLogLines.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Logging;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.Log
	{
	public class LogViewModel : DialogViewModel
		{
		[NotifyPropertyChanged(false)]
		public bool IsEnabled
			{
			get { return _isEnabled; }
			set { SetField2(ref _isEnabled, value); }
			}

		public BindingList<LogLine> Events { get; } = new BindingList<LogLine>();
		public int MaxLogLines { get; set; } = 10000;

		public void AddLog(List<LogLine> logLines)
			{
			OnLog(new LogEventArgs(logLines));
			}

		public void AddLog(LogLine logLine)
			{
			OnLog(new LogEventArgs(new List<LogLine>(1) { logLine }));
			}

		public void AddLog(string text, EventSeverity severity = EventSeverity.Normal)
			{
			OnLog(new LogEventArgs(new List<LogLine>(1)
				{
				new LogLine { Text = text, Severity = severity }
				}));
			}

		public void Clear()
			{
			Events.Clear();
			}

		private void OnLog(LogEventArgs e)
			{
			// With MaxLogLines 10, 8 existing lines and 15 new lines: removeCount is 13, all 8
			// existing lines go, and skipCount of 5 keeps only the last 10 new lines. A value of 0
			// or less turns trimming off.
			var removeCount = MaxLogLines > 0 ? System.Math.Max(0, Events.Count + e.Lines.Count - MaxLogLines) : 0;
			var removeInExisting = System.Math.Min(removeCount, Events.Count);
			var skipCount = removeCount - removeInExisting;

			// List change events are suspended only when more than 20% of existing lines are
			// removed or more than 1000 lines are added; otherwise the using block gets null and
			// does nothing extra.
			using (removeInExisting > 0 && (double)removeInExisting / Events.Count > 0.2
				|| e.Lines.Count - skipCount > 1000 ?
				Events.SuspendListChangedEvents(true) : null)
				{
				while (removeInExisting > 0)
					{
					removeInExisting--;
					// Removing at index 0 drops the oldest lines first.
					Events.RemoveAt(0);
					}

				Events.AddRange(e.Lines.Skip(skipCount));
				}
			}

		private bool _isEnabled = true;
		}
	}
