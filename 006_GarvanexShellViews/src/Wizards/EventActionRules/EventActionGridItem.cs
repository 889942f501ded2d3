/*
 * A base grid row for events and actions wraps one resource-like item together with the id of the
 * resource it belongs to. Calculate fills in the HTML display name of that resource. The rows sort
 * by resource id.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	using CentralServer;

	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.TableViews;

	public class EventActionGridItem<T> : TableItem, ICalculatable, IComparable where T : IResource
	{
		private readonly int _resourceId;

		protected EventActionGridItem(T item, int resourceId)
		{
			this.Item = item;
			_resourceId = resourceId;
		}

		#region Properties

		/// <summary>
		/// System objects are read-only, and the edit commands in the view models check this flag
		/// before they enable.
		/// </summary>
		public bool IsEditable => !this.Item.IsSystemObject;

		public T Item { get; protected set; }

		public string ResourceHtml { get; private set; }

		public int ResourceId
		{
			get { return _resourceId; }
		}

		#endregion

		#region ICalculatable implementations

		public virtual void Calculate()
		{
			// ResourceHtml stays null until Calculate runs, which ItemSourceViewModel.SetItems
			// does for every row.
			this.ResourceHtml = _resourceId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter);
		}

		#endregion

		#region IComparable implementations

		public int CompareTo(object obj)
		{
			EventActionGridItem<T> actionGridItem = obj as EventActionGridItem<T>;

			// Null or a row of another type gives -1; otherwise rows with resource ids 3 and 7
			// compare as 3 before 7.
			if (actionGridItem == null)
			{
				return -1;
			}

			return _resourceId.CompareTo(actionGridItem._resourceId);
		}

		#endregion
	}
}
