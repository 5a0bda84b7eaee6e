/*
 * Hashtable whose Add, Remove, Clear and Put raise DataChanged after the base change, so listeners
 * learn of edits. Clone copies the entries into a fresh table that has no subscribers.
 */
using System;
using System.Collections;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for DataChangedHashtable.
	/// </summary>
	public class DataChangedHashtable : System.Collections.Hashtable
	{
		public event System.EventHandler DataChanged;
		
		//##ModelId=4181E2370384
		public DataChangedHashtable()
		{
		}

		//##ModelId=4181E238006E
		public override void Add(Object key, Object value)
		{
			// Hashtable.Add throws on a duplicate key before the event line, so a failed add
			// raises no event.
			base.Add(key, value);
			if (DataChanged!=null)
				DataChanged(this, EventArgs.Empty);
		}

		//##ModelId=4181E23802BD
		public override void Remove(Object key)
		{
			base.Remove(key);
			if (DataChanged!=null)
				DataChanged(this, EventArgs.Empty);
		}

		//##ModelId=4181E238034F
		public override void Clear()
		{
			base.Clear();
			if (DataChanged!=null)
				DataChanged(this, EventArgs.Empty);
		}

		//##ModelId=418203AD00A9
		public new DataChangedHashtable Clone()
		{
			DataChangedHashtable copy=new DataChangedHashtable();
			foreach(string key in Keys)
				copy.Add(key, this[key]);
			return copy;
		}

		public void Put(Object key, Object value)
		{
			// Overwrites an existing key instead of throwing like Add, and the event fires in both
			// cases.
			if (!ContainsKey(key))
				base.Add(key,value);
			else
				this[key]=value;

			if (DataChanged!=null)
				DataChanged(this, EventArgs.Empty);
		}
	}
}
