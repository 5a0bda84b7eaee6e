/*
 * Orders PointF values by one coordinate and breaks ties with the other, for use with generic
 * sorts that take an IComparer<PointF>. Without arguments it compares Y before X in ascending
 * order.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Drawing
{
	public class PointComparer : IComparer<PointF>
	{
		/// <summary>
		/// True means Y is the primary key and X breaks ties.
		/// </summary>
		private bool compareYFirst = true;
		private SortOrder Order = SortOrder.Ascending;

		/// <summary>
		/// デフォルト コンストラクタ
		/// </summary>
		public PointComparer()
		{}
		/// <summary>
		/// 並び順を指定したコンストラクタ
		/// </summary>
		/// <param name="Value"></param>
    public PointComparer(SortOrder Value)
    {
      Order = Value;
    }
		/// <summary>
		/// 比較の優先順と並び順を指定したコンストラクタ
		/// </summary>
		/// <param name="Sequential">X座標と Y座標のどちらを優先して比較するかの指定</param>
		/// <param name="Sort"></param>
    public PointComparer(Boolean Sequential, SortOrder Sort)
    {
      compareYFirst = Sequential;
      Order = Sort;
    }
    public int Compare(PointF first, PointF second)
    {
      int retVal = 0;

      // XY座標を比較
      float dif;
      if(compareYFirst)
      {
        dif = first.Y - second.Y;
        // Uses exact float equality, so only identical primary coordinates fall through to the
        // second coordinate.
        if(dif == 0)
        {
          dif = first.X - second.X;
        }
      }
      else
      {
        dif = first.X - second.X;
        if(dif == 0)
        {
          dif = first.Y - second.Y;
        }
      }

      // Only the sign is kept, e.g. Y-first with (5,2) against (1,2): Y ties, X gives 4, so the
      // result is 1.
      if(0 < dif)
      {
        retVal = 1;
      }
      else if(dif < 0)
      {
        retVal = -1;
      }

      // Any order other than Ascending, including None, reverses the result.
      if(Order != SortOrder.Ascending)
      {
        retVal = -retVal;
      }
      return retVal;
    }
	}
}
