/*
 * Extends NumericUpDown with extra mouse, text and step events. When the control is created, it
 * hooks every child control, so pointer movement and text edits on any child are relayed. The
 * relay runs through the parameterless OnMouseEnter, OnMouseLeave and OnTextChanged methods to
 * MouseEnterEx, MouseLeaveEx and TextChangedEx. UpButton and DownButton first raise UpClickEx or
 * DownClickEx with an UpDownEventArgs, and they step the value only when no handler left Cancel
 * set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 拡張ﾌﾟﾛﾊﾟﾃｨ、ｲﾍﾞﾝﾄを追加したﾈｲﾃｨﾌﾞNumericUpDown
	/// </summary>
	public class NumericUpDownEx : NumericUpDown
	{
		#region UpDownEventHandlerﾃﾞﾘｹﾞｰﾄ宣言

		/// <summary>
		/// Handlers get a fresh UpDownEventArgs for each step, and setting Cancel to true
		/// suppresses that single increment or decrement.
		/// </summary>
		public delegate void UpDownEventHandler( object sender , UpDownEventArgs e );

		#endregion


		#region 拡張ﾌﾟﾛﾊﾟﾃｨ、ｲﾍﾞﾝﾄ

		/// <summary>
		/// 拡張ﾏｳｽﾎﾟｲﾝﾀがｺﾝﾄﾛｰﾙの表示領域に入った時に発生するｲﾍﾞﾝﾄ
		/// </summary>
		[Category("Mouse")]
		[Description("ﾏｳｽﾎﾟｲﾝﾀがｺﾝﾄﾛｰﾙの表示領域に入った時に発生します。(拡張)")]
		public event EventHandler MouseEnterEx;

		/// <summary>
		/// 拡張ﾏｳｽﾎﾟｲﾝﾀがｺﾝﾄﾛｰﾙの表示領域から離れた時に発生するｲﾍﾞﾝﾄ
		/// </summary>
		[Category("Mouse")]
		[Description("ﾏｳｽﾎﾟｲﾝﾀがｺﾝﾄﾛｰﾙの表示領域から離れた時に発生します。(拡張)")]
		public event EventHandler MouseLeaveEx;

		/// <summary>
		/// 拡張Textﾌﾟﾛﾊﾟﾃｨの値がControlで変更された時に発生するｲﾍﾞﾝﾄ
		/// </summary>
		[Category("Action")]
		[Description("Textﾌﾟﾛﾊﾟﾃｨの値がControlで変更された時に発生します。(拡張)")]
		public event EventHandler TextChangedEx;	//Textﾌﾟﾛﾊﾟﾃｨの値が変更された時に発生するｲﾍﾞﾝﾄ

		/// <summary>
		/// 拡張Upﾎﾞﾀﾝがｸﾘｯｸされた時に発生するｲﾍﾞﾝﾄ
		/// </summary>
		[Category("Action")]
		[Description("Upﾎﾞﾀﾝがｸﾘｯｸされた時に発生します。(拡張)")]
		public event UpDownEventHandler UpClickEx;

		/// <summary>
		/// 拡張Downﾎﾞﾀﾝがｸﾘｯｸされた時に発生するｲﾍﾞﾝﾄ
		/// </summary>
		[Category("Action")]
		[Description("Downﾎﾞﾀﾝがｸﾘｯｸされた時に発生します。(拡張)")]
		public event UpDownEventHandler DownClickEx;

		#endregion


		#region ｺﾝｽﾄﾗｸﾀ

		/// <summary>
		/// Nothing is set up here; the child events are hooked later in OnCreateControl.
		/// </summary>
		public NumericUpDownEx()
		{
		}

		#endregion


		#region ﾌﾟﾛﾊﾟﾃｨ

		/// <summary>
		/// 参照のみ
		/// </summary>
		/// <value>true:参照のみ、false:編集可</value>
		public new bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				// The base value is stored first, and the BackColor reset that follows leaves the
				// normal window colour in both states.
				base.ReadOnly = value;


				//通常色
				base.BackColor = SystemColors.Window;

			}
		}

		#endregion


		#region メソッド

		/* **********************************************
		 * ｵｰﾊﾞﾗｲﾄﾞ
		 * **********************************************/

		/// <summary>
		/// ｺﾝﾄﾛｰﾙ作成時ｲﾍﾞﾝﾄ
		/// </summary>
		protected override void OnCreateControl()
		{
			// Only children present in Controls at this moment are hooked, so a child added later
			// gets no relay.
			base.OnCreateControl ();


			//子ｺﾝﾄﾛｰﾙに対してｲﾍﾞﾝﾄﾃﾞﾘｹﾞｰﾄ登録
			foreach( Control Child in this.Controls ) {
				// This is raised per child, so moving the pointer from one child onto another can
				// raise MouseLeaveEx and then MouseEnterEx while it is still over this control.
				Child.MouseEnter += new System.EventHandler( this.ChildControl_MouseEnter );
				Child.MouseLeave += new System.EventHandler( this.ChildControl_MouseLeave );
				Child.TextChanged += new System.EventHandler( this.ChildControl_TextChanged );
			}
		}

		
		/* **********************************************
		 * ﾊﾝﾄﾞﾙﾒｿｯﾄﾞ
		 * **********************************************/

		/// <summary>
		/// 子ｺﾝﾄﾛｰﾙのﾏｳｽｶｰｿﾙ侵入ﾊﾝﾄﾞﾙﾒｿｯﾄﾞ
		/// </summary>
		/// <param name="sender">発生ｵﾌﾞｼﾞｪｸﾄ</param>
		/// <param name="e">発生ｲﾍﾞﾝﾄ情報</param>
		private void ChildControl_MouseEnter( object sender, EventArgs e )
		{
			// This calls the parameterless overload, not the base OnMouseEnter(EventArgs), so the
			// standard MouseEnter event is not raised by this path.
			this.OnMouseEnter();
		}

		/// <summary>
		/// 子ｺﾝﾄﾛｰﾙのﾏｳｽｶｰｿﾙ退出ﾊﾝﾄﾞﾙﾒｿｯﾄﾞ
		/// </summary>
		/// <param name="sender">発生ｵﾌﾞｼﾞｪｸﾄ</param>
		/// <param name="e">発生ｲﾍﾞﾝﾄ情報</param>
		private void ChildControl_MouseLeave( object sender, EventArgs e )
		{
			this.OnMouseLeave();
		}

		/// <summary>
		/// 子ｺﾝﾄﾛｰﾙのTextﾌﾟﾛﾊﾟﾃｨ値変更ﾊﾝﾄﾞﾙﾒｿｯﾄﾞ
		/// </summary>
		/// <param name="sender">発生ｵﾌﾞｼﾞｪｸﾄ</param>
		/// <param name="e">発生ｲﾍﾞﾝﾄ情報</param>
		private void ChildControl_TextChanged( object sender, EventArgs e )
		{
			// This fires on each change of the child's text, including single keystrokes that may
			// not yet change Value.
			this.OnTextChanged();
		}
		
		
		/* **********************************************
		 * 拡張ｲﾍﾞﾝﾄ作内ﾒｿｯﾄﾞ
		 * **********************************************/

		/// <summary>
		/// 拡張OnMouseEnter
		/// </summary>
		protected virtual void OnMouseEnter()
		{
			// Handlers receive null as e, not EventArgs.Empty, so they must not read from it.
			if( this.MouseEnterEx != null ) this.MouseEnterEx( this , null );
		}

		/// <summary>
		/// 拡張OnMouseLeave
		/// </summary>
		protected virtual void OnMouseLeave()
		{
			if( this.MouseLeaveEx != null ) this.MouseLeaveEx( this , null );
		}

		/// <summary>
		/// 拡張OnTextChanged
		/// </summary>
		protected virtual void OnTextChanged()
		{
			// As with the mouse events, e is null here.
			if( this.TextChangedEx != null ) this.TextChangedEx( this, null );
		}


		/* **********************************************
		 * 拡張ｲﾍﾞﾝﾄﾒｿｯﾄﾞ
		 * **********************************************/

		/// <summary>
		/// UpButton()ﾒｿｯﾄﾞ拡張
		/// </summary>
		public override void UpButton()
		{
			//ｲﾍﾞﾝﾄ発動
			UpDownEventArgs e = new UpDownEventArgs();
			// The same args object reaches every subscriber, so the last handler to write Cancel
			// decides. If A sets true and B then sets false, the value still goes up by Increment.
			if( UpClickEx != null ) UpClickEx( this , e );

			//ｲﾍﾞﾝﾄ情報参照
			if( !e.Cancel )
			{
				//元のUpButton()
				base.UpButton();
			}
		}
		
		/// <summary>
		/// DownButton()ﾒｿｯﾄﾞ拡張
		/// </summary>
		public override void DownButton()
		{
			//ｲﾍﾞﾝﾄ発動
			UpDownEventArgs e = new UpDownEventArgs();
			// This mirrors UpButton: with no subscriber, Cancel stays false and the value drops by
			// Increment.
			if( DownClickEx != null ) DownClickEx( this , e );


			//ｲﾍﾞﾝﾄ情報参照
			if( !e.Cancel )
			{
				//元のDownButton()
				base.DownButton();
			}
		}


		#endregion
	}


#region ｲﾍﾞﾝﾄ情報ｸﾗｽ

	/// <summary>
	/// ﾕｰｻﾞｰ追加ｲﾍﾞﾝﾄ情報ｸﾗｽ
	/// </summary>
	public class UpDownEventArgs : EventArgs
	{
		#region ﾌﾟﾛﾊﾟﾃｨ

		/// <summary>
		/// 処理をｷｬﾝｾﾙする
		/// </summary>
		public bool Cancel{
			get{ return this.m_Cancel;}
			set{ this.m_Cancel = value;}
		}
		/// <summary>
		/// This is false by default, so a step proceeds unless a handler opts out.
		/// </summary>
		private bool m_Cancel = false;		//処理をｷｬﾝｾﾙする

		#endregion
	}

#endregion


}
