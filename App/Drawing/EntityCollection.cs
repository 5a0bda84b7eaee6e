/*
 * Keeps an ordered list of TextAnnotation items that share a default font, color and layer, and
 * re-raises item edits as the collection's own BeforeChange and Changed events. Every insertion
 * path ends in subscribing to the item's BeforeDataChange and DataChanged, so later edits to an
 * item bubble up without the caller wiring anything. Bulk show and hide calls raise
 * LayerStatusChanged. Enable and lock calls only set item flags. Two export methods flatten the
 * items and their Info tables into DataTables.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Data;

namespace App.Drawing
{
	public class EntityCollection:CollectionBase
	{
		#region Constants
		const string SectionName = "Strings";
		#endregion
		
		#region ctor
		public EntityCollection()
		{
		}

		/// <summary>
		/// Sets the defaults that the three-argument Add copies into each new item.
		/// </summary>
		public EntityCollection(Font f,Color color,string layerName)
		{
			_Font=f;
			_Color=color;
			_Layer=layerName;
		}
		#endregion

		#region Properties
		public TextAnnotation this[int index]
		{
			get{return (TextAnnotation) List[index];}

			// The old item is unsubscribed before it is replaced, so edits to a removed item no
			// longer fire this collection's events.
			set
			{
				OnBeforeChange();
				this[index].DataChanged-=new EventHandler(WString_DataChanged);
				this[index].BeforeDataChange-=new EventHandler(WString_BeforeDataChange);
				List[index]=value;
				value.DataChanged+=new EventHandler(WString_DataChanged);
				value.BeforeDataChange+=new EventHandler(WString_BeforeDataChange);
				OnChanged();
			}
		}

		public string ClassName
		{
			get{return "cm";}
		}
	
		public Font Font
		{	get{return _Font;} set{_Font=value;}}
		Font _Font=new Font("Arial",9f);
		public Color Color
		{	get{return _Color;} set{_Color=value;}}
		Color _Color=Color.Black;
		public string Layer
		{	get{return _Layer;} set{_Layer=value;}}
		string _Layer=string.Empty;
		public bool Visible
		{	get{return _Visible;} 
			// LayerStatusChanged is raised on every assignment, even when the value is unchanged.
			set
			{
				_Visible=value;
				OnLayerStatusChanged();
			}
		}
		bool _Visible=true;
		public bool Enabled
		{	get{return _Enabled;} set{_Enabled=value;}}
		bool _Enabled=true;
		#endregion

		#region event 
		public event EventHandler BeforeChange;
		protected virtual void OnBeforeChange()
		{
			if(BeforeChange==null)return;
			BeforeChange.Invoke(this,EventArgs.Empty);
		}

		public event EventHandler Changed;
		protected virtual void OnChanged()
		{
			if(Changed==null)return;
			Changed.Invoke(this,EventArgs.Empty);
		}

		public event EventHandler LayerStatusChanged;
		protected virtual void OnLayerStatusChanged()
		{
			if(LayerStatusChanged==null)return;
			LayerStatusChanged.Invoke(this,EventArgs.Empty);
		}

		private void WString_BeforeDataChange(object sender, EventArgs e)
		{
			OnBeforeChange();
		}

		private void WString_DataChanged(object sender, EventArgs e)
		{
			OnChanged();
		}
		#endregion

		#region Methods
		/// <summary>
		/// BeforeChange fires before the list changes and Changed after it. Subscribing afterwards
		/// makes the item's own edits surface as these same collection events.
		/// </summary>
		public void Add(TextAnnotation cell)
		{
			OnBeforeChange();
			List.Add(cell);
			OnChanged();
			if(cell==null) return;
			cell.DataChanged+=new EventHandler(WString_DataChanged);
			cell.BeforeDataChange+=new EventHandler(WString_BeforeDataChange);
		}

		public void Add(string cellText, PointF cellLeftTop,float cellAngle,Font cellFont,Color cellColor,string cellLayerName)
		{
			TextAnnotation c=new TextAnnotation(cellText,cellLeftTop,cellAngle,cellFont,cellColor,cellLayerName);

			OnBeforeChange();
			List.Add(c);
			OnChanged();
			if(c==null) return;
			c.DataChanged+=new EventHandler(WString_DataChanged);
			c.BeforeDataChange+=new EventHandler(WString_BeforeDataChange);
		}

		public void Add(string cellText, PointF cellLeftTop,float cellAngle)
		{
			TextAnnotation c=new TextAnnotation(cellText,cellLeftTop,cellAngle,_Font,_Color,_Layer);

			OnBeforeChange();
			List.Add(c);
			OnChanged();
			if(c==null) return;
			c.DataChanged+=new EventHandler(WString_DataChanged);
			c.BeforeDataChange+=new EventHandler(WString_BeforeDataChange);
		}

		/// <summary>
		/// Only the collection's Layer is applied here. Font and angle come from the arguments, and
		/// the color is left to TextAnnotation.
		/// </summary>
		public void Add(string txt,float angle,Font font)
		{
			TextAnnotation item=new TextAnnotation(txt,font,angle);
			item.Layer=Layer;
			OnBeforeChange();
			List.Add(item);
			OnChanged();
			if(item==null) return;
			item.DataChanged+=new EventHandler(WString_DataChanged);
			item.BeforeDataChange+=new EventHandler(WString_BeforeDataChange);
		}
	
		/// <summary>
		/// The items are shared, not copied, so an edit to one raises events in both collections.
		/// Each Add raises its own BeforeChange and Changed pair.
		/// </summary>
		public void AddRange(EntityCollection other)
		{
			for(int i=0;i<other.Count;i++)
			{
				TextAnnotation c=other[i];
				this.Add(c);
			}
		}

		/// <summary>
		/// Appends a copy of the item at start, moved by the offset. For example, LeftTop (10,20)
		/// with offsets 5 and -3 gives (15,17). Tag is shared by reference, and Info is a fresh
		/// table from Clone.
		/// </summary>
		public void CopyOffset(int start,float OffsetX,float OffsetY)
		{
			if(start<0 || start>=Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"),"index");
			TextAnnotation c=(TextAnnotation)List[start];
			PointF p=new PointF(c.LeftTop.X+OffsetX,c.LeftTop.Y+OffsetY);
			TextAnnotation nc=new TextAnnotation(c.Text,p,c.Angle,c.Font,c.Color,c.Layer);
			nc.Tag=c.Tag;
			nc.Locked=c.Locked;
			nc.Info=c.Info.Clone();
			this.Add(nc);
		}

		/// <summary>
		/// The source item does not have to belong to this collection. The copy is always appended
		/// at the end.
		/// </summary>
		public void CopyOffset(TextAnnotation c,float OffsetX,float OffsetY)
		{
			PointF p=new PointF(c.LeftTop.X+OffsetX,c.LeftTop.Y+OffsetY);
			TextAnnotation nc=new TextAnnotation(c.Text,p,c.Angle,c.Font,c.Color,c.Layer);
			nc.Tag=c.Tag;
			nc.Locked=c.Locked;
			nc.Info=c.Info.Clone();
			this.Add(nc);
		}

		/// <summary>
		/// Only the item's position changes. No collection event is raised here directly.
		/// </summary>
		public void Move(int start,float OffsetX,float OffsetY)
		{
			if(start<0 || start>=Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"),"index");
			TextAnnotation c=(TextAnnotation)List[start];
			c.LeftTop=new PointF(c.LeftTop.X+OffsetX,c.LeftTop.Y+OffsetY);
		}

		public void Move(TextAnnotation c,float OffsetX,float OffsetY)
		{
			c.LeftTop=new PointF(c.LeftTop.X+OffsetX,c.LeftTop.Y+OffsetY);
		}

		/// <summary>
		/// An index outside 0..Count-1 throws DataFormatException with "index" as its parameter
		/// argument, before any event fires.
		/// </summary>
		public void Remove(int startIndex)
		{
			if(startIndex<0 || startIndex>=Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"),"index");
			OnBeforeChange();
			List.RemoveAt(startIndex);
			OnChanged();
		}

		/// <summary>
		/// An item that is not in the list is ignored silently, with no events raised.
		/// </summary>
		public void Remove(TextAnnotation cell)
		{
			if(!List.Contains(cell))
				return;
			OnBeforeChange();
			List.Remove(cell);
			OnChanged();
		}

		/// <summary>
		/// The copy takes the same defaults, but none of this collection's event subscribers. Each
		/// item is rebuilt with its visibility and enabled state, Tag is shared, and Info is a
		/// Hashtable clone, which copies the entries but not the objects they refer to.
		/// </summary>
		public EntityCollection Clone()
		{
			EntityCollection copy=new EntityCollection(_Font,_Color,_Layer);
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				TextAnnotation nc=new TextAnnotation(c.Text,c.LeftTop,c.Angle,c.Font,c.Color,c.Layer,c.Visible,c.Enabled);
				nc.Tag=c.Tag;
				nc.Locked=c.Locked;
				nc.Info=c.Info.Clone();
				copy.Add(nc);
			}	
			return copy;
		}

		public bool Contains(TextAnnotation cell)
		{
			return List.Contains(cell);
		}

		/// <summary>
		/// Compares with Equals and returns the first matching position, or -1 when nothing
		/// matches.
		/// </summary>
		public int IndexOf(TextAnnotation cell)
		{
			for(int i=0;i<Count;i++)
				if(this[i].Equals(cell))
					return i;
			return -1;
		}

		/// <summary>
		/// The flag stays false only for an empty collection, so an empty collection raises no
		/// LayerStatusChanged.
		/// </summary>
		public void ShowAll()
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				c.Visible=true;
				flag=true;
			}
			if(flag)
				OnLayerStatusChanged();
		}

		/// <summary>
		/// Layer names are compared after ToUpper, so the match ignores case: "Roads" matches
		/// "ROADS". The event fires only if at least one item matched.
		/// </summary>
		public void ShowLayer(string layerName)
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				if(c.Layer.ToUpper()!=layerName.ToUpper())
					continue;
				c.Visible=true;
				flag=true;				
			}
			if(flag)
				OnLayerStatusChanged();
		}

		public void HideAll()
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				c.Visible=false;
				flag=true;
			}
			if(flag)
				OnLayerStatusChanged();
		}

		public void HideLayer(string layerName)
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				if(c.Layer.ToUpper()!=layerName.ToUpper())
					continue;
				c.Visible=false;
				flag=true;
			}
			if(flag)
				OnLayerStatusChanged();
		}

		/// <summary>
		/// Unlike the show and hide methods, this raises no collection event.
		/// </summary>
		public void SetAllEnabled(bool able)
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				c.Enabled=able;
			}
		}

		public void SetLayerEnabled(string layerName,bool able)
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				if(c.Layer.ToUpper()!=layerName.ToUpper())
					continue;
				c.Enabled=able;
			}
		}

		/// <summary>
		/// Sets Locked on each item without raising any collection event.
		/// </summary>
		public void LockAll()
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				c.Locked=true;
			}
		}

		public void LockLayer(string layerName)
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				if(c.Layer.ToUpper()!=layerName.ToUpper())
					continue;
				c.Locked=true;
			}
		}

		public void UnlockAll()
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				c.Locked=false;
			}
		}

		public void UnlockLayer(string layerName)
		{
			for(int i=0;i<Count;i++)
			{
				TextAnnotation c=(TextAnnotation)List[i];
				if(c.Layer.ToUpper()!=layerName.ToUpper())
					continue;
				c.Locked=false;
			}
		}

		/// <summary>
		/// Builds one row per item in list order. The first column holds the item's index, LeftTop
		/// becomes two Single columns, the font is split into name, size and style, and the color
		/// is stored as its ToArgb integer.
		/// </summary>
		public System.Data.DataTable ToDataTable()
		{
			DataTable dt=new DataTable("輶蘓貯跫秷贇逥㸣䅩鯕細贈㡤貿跩Ծ螩锄㸬鶉勊蜉ಓ");
			DataColumn dc=null;
			try
			{
				dc=new DataColumn(StringDecoder.Decode("LŪɧͧѹ"),typeof(System.Int32));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("PŦɺ͵"),typeof(System.String));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("Y"),typeof(System.Single));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("X"),typeof(System.Single));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("DŪɤͮѤ"),typeof(System.Single));
				dt.Columns.Add(dc);
				dc=new DataColumn("͉ϾӱӗԳӅ",typeof(System.String));
				dt.Columns.Add(dc);
				dc=new DataColumn("͋ϺӲӜܴ",typeof(System.Single));
				dt.Columns.Add(dc);
				dc=new DataColumn("͍ϽӰӔݿ׶",typeof(System.Drawing.FontStyle));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("Fūɯͭѳ"),typeof(System.Int32));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("Iťɺͧѳ"),typeof(System.String));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("Wţɦ"),typeof(System.String));
				dt.Columns.Add(dc);
				dc=new DataColumn("͋ϺӸӄ",typeof(System.Boolean));
				dt.Columns.Add(dc);
				for(int i=0;i<Count;i++)
				{
					TextAnnotation wt=this[i];
					if(!wt.HighLight)wt.HighLight=false;
					DataRow dr=dt.NewRow();
					dr[StringDecoder.Decode("LŪɧͧѹ")]=i;
					dr[StringDecoder.Decode("PŦɺ͵")]=wt.Text;
					dr[StringDecoder.Decode("Y")]=wt.LeftTop.X;
					dr[StringDecoder.Decode("X")]=wt.LeftTop.Y;
					dr[StringDecoder.Decode("DŪɤͮѤ")]=wt.Angle;
					dr["͉ϾӱӗԳӅ"]=wt.Font.Name;
					dr["͋ϺӲӜܴ"]=wt.Font.Size;
					dr["͍ϽӰӔݿ׶"]=wt.Font.Style;
					dr[StringDecoder.Decode("Fūɯͭѳ")]=wt.Color.ToArgb();
					dr[StringDecoder.Decode("Iťɺͧѳ")]=wt.Layer;
					dr[StringDecoder.Decode("Wţɦ")]=wt.Tag;
					dr["͋ϺӸӄ"]=wt.Locked;
					dt.Rows.Add(dr);
				}
				return dt;
			}
			catch(Exception ex)
			{
				throw new MissingDataException(ex.Message,"ToDataTable");
			}
			finally
			{
				if(dc!=null)
					dc.Dispose();
			}
		}

		/// <summary>
		/// Builds one row per Info entry, tagged with the owning item's index, so an item with an
		/// empty Info adds no rows. Rows for a single item follow Hashtable enumeration order,
		/// which is unspecified.
		/// </summary>
		public System.Data.DataTable ToDataTableWithInfo()
		{
			DataTable dt=new DataTable("輶蘓赑跬賾难跣ⶵ贺");
			DataColumn dc=null;
			try
			{
				dc=new DataColumn(StringDecoder.Decode("LŪɧͧѹ"),typeof(System.Int32));
				dt.Columns.Add(dc);
				dc=new DataColumn(StringDecoder.Decode("Hŧɸ"),typeof(System.Object));
				dt.Columns.Add(dc);
				dc=new DataColumn("͇ϲӱ",typeof(System.Object));
				dt.Columns.Add(dc);
				for(int i=0;i<Count;i++)
				{
					TextAnnotation c=this[i];
					Hashtable h=c.Info;
					IDictionaryEnumerator ide=h.GetEnumerator();
					while(ide.MoveNext())
					{
						// Key and value go into Object columns, so entries of any type are stored
						// as they are.
						DictionaryEntry de=(DictionaryEntry)ide.Current;
						DataRow dr=dt.NewRow();
						dr[StringDecoder.Decode("LŪɧͧѹ")]=i;
						dr[StringDecoder.Decode("Hŧɸ")]=de.Key;
						dr["͇ϲӱ"]=de.Value;
						dt.Rows.Add(dr);
					}
				}
				return dt;
			}
			catch(Exception ex)
			{
				throw new MissingDataException(ex.Message,"ToDataTableWithInfo");
			}
			finally
			{
				if(dc!=null)
					dc.Dispose();
			}
		}
		#endregion
	}
}
