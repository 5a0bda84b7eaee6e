/*
 * Keeps an ordered list of arbitrary objects: Push appends and RemoveItemAt removes by position.
 * Changed is raised after Push, RemoveItemAt or Clear. GetKind tests the runtime type of the item
 * at a given position to report which drawing category it belongs to. Writes through the indexer
 * replace an item without raising Changed.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for RedoStack.
	/// </summary>
	public class RedoStack:System.Collections.CollectionBase
	{
		private const string	InternalClassName = "RedoStack";
		
		public event System.EventHandler Changed;
		
		//##ModelId=4181E2420022
		public RedoStack()
		{
		}

		//##ModelId=4181E24203CD
		public object this[int ap_intIndex]
		{
			get
			{
				return List[ap_intIndex];
			}
			set
			{
				List[ap_intIndex] = value; 
			}
		}
		
		public string ClassName
		{
			get
			{
				return InternalClassName;
			}
		}
		
		protected virtual void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		//##ModelId=4181E2430091
		public void Push(object object_)
		{
			// Appends, so the newest item ends up at index Count - 1. Unlike UndoStack, there is
			// no size limit here.
			this.List.Add(object_);
			OnChanged();
		}

		//##ModelId=4181E2430326
		public void RemoveItemAt(int index)
		{
			// Accepts only 0 to Count - 1, so on an empty stack every index fails. When it throws,
			// nothing is removed and no event is raised.
			if (index > Count - 1 || index < 0)
			{
				throw new DataFormatException("Index is out of bounds.", "Index");
			}

			List.RemoveAt(index);
			OnChanged();
		}

		//##ModelId=4181E2430393
		protected override void OnClearComplete()
		{
			// CollectionBase.Clear calls this hook after emptying the list, so Clear raises
			// Changed once.
			base.OnClearComplete();
			OnChanged();
		}

		//##ModelId=4181E2440019
		public ObjectKind GetKind(int tmpMode)
		{
			// Tests the item at position tmpMode against each type in a fixed order and returns
			// the first match, so an object matching several types gets the earliest kind. A
			// position out of range throws from the list indexer.
			ItemList tmpObject = this.List[tmpMode] as ItemList;
			if (tmpObject != null)
			{
				return ObjectKind.Points;
			}
			else
			{
				GridLineSettings tmpObject2 = this.List[tmpMode] as GridLineSettings;
				if (tmpObject2 != null)
				{
					return ObjectKind.GridLines;
				}
				else
				{
					BaseLineShape tmpObject3 = this.List[tmpMode] as BaseLineShape;
					if (tmpObject3 != null)
					{
						return ObjectKind.BaseLines;
					}
					else
					{
						LineCollection tmpObjectLines = this.List[tmpMode] as LineCollection;
						if (tmpObjectLines != null)
						{
							return ObjectKind.Lines;
						}
						else
						{
							Block tmpObject4 = this.List[tmpMode] as Block;
							if (tmpObject4 != null)
							{
								return ObjectKind.Polylines;
							}
							else
							{
								CircleCollection tmpObject5 = this.List[tmpMode] as CircleCollection;
								if (tmpObject5 != null)
								{
									return ObjectKind.Circles;
								}
								else
								{
									ShapeCollection tmpObject6 = this.List[tmpMode] as ShapeCollection;
									if (tmpObject6 != null)
									{
										return ObjectKind.Arcs;
									}
									else
									{
										RectangleCollection tmpObject7 = this.List[tmpMode] as RectangleCollection;
										if (tmpObject7 != null)
										{
											return ObjectKind.Rectangles;
										}
										else
										{
											PolygonCollection tmpObject8 = this.List[tmpMode] as PolygonCollection;
											if (tmpObject8 != null)
											{
												return ObjectKind.Polygons;
											}
											else
											{
												EntityCollection tmpObject9 = this.List[tmpMode] as EntityCollection;
												if (tmpObject9 != null)
												{
													return ObjectKind.Strings;
												}
												else
												{
													string tmpObject10 = this.List[tmpMode] as string;
													if (tmpObject10 != null)
													{
														return ObjectKind.FileName;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Reached only when no earlier test matched. A null entry fails every test, including
			// this one, and yields Nothing.
			if (this.List[tmpMode] is DimensionCollection)
				return ObjectKind.Dimensions;

			return ObjectKind.Nothing;
		}
	}
}
