/*
 * Holds point items and line annotations in one untyped list and reports every change through two
 * events. BeforeChange fires before an item is added and Changed fires after it. Each non-null
 * item's own data-change events are forwarded to the same two events, so a listener on the
 * collection also hears edits to items already inside it.
 */
namespace App.Drawing
{
	using System;
	using System.Collections;
	public class BlockObjectCollection : CollectionBase
	{
		private const string ObjectName = "BlockObject";
		public event EventHandler BeforeChange;
		public event EventHandler Changed;
		public void AddLine(PointItem item)
		{
			OnBeforeChange();
			List.Add(item);
			OnChanged();
			// A null item is still stored and still raises both events; only the forwarding
			// subscription is skipped.
			bool isNull = item == null;
			if (!isNull)
			{
				item.BeforeDataChange += new EventHandler(OnItemBeforeDataChange);
				item.DataChanged += new EventHandler(OnItemDataChanged);
			}
		}
		public void AddMarker(LineAnnotation item)
		{
			OnBeforeChange();
			List.Add(item);
			OnChanged();
			bool isNull = item == null;
			if (!isNull)
			{
				item.BeforeDataChange += new EventHandler(OnItemBeforeDataChange);
				item.DataChanged += new EventHandler(OnItemDataChanged);
			}
		}
		protected virtual void OnBeforeChange()
		{
			EventHandler handler = BeforeChange;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		protected virtual void OnChanged()
		{
			EventHandler handler = Changed;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		private void OnItemBeforeDataChange(object sender, EventArgs e)
		{
			OnBeforeChange();
		}
		private void OnItemDataChanged(object sender, EventArgs e)
		{
			OnChanged();
		}
	}
}
