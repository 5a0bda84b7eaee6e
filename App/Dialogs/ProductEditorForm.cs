/*
 * Drives a dialog for editing six product tables held by a SolarQuote object, one table at a time
 * chosen through プロダクト選択, with that table's makers listed in メーカー名称 and their rows shown in the 一覧
 * grid. Each selector handler maps the combo box text to a table. It then calls 入力用空行作成 to give
 * the chosen maker exactly twenty empty rows, and a Disp_Grid method to bind a filtered, sorted
 * DataView and lay out the columns. 列名取得 turns logical item names into each table's differing
 * physical column names, so adding, renaming, deleting, numbering and blank-row code share one
 * path. Event handlers are attached only at the end of loading. Saving validates all six tables
 * with 入力チェック, drops rows without a product name, rewrites the management numbers and calls
 * SaveProductsFile, while m_blnDataChanged tracks unsaved edits for the closing prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace App.Dialogs
{
  public partial class ProductEditorForm : Form
  {
    /// <summary>
    /// Every table lookup in this form goes through this object, and its SaveProductsFile writes
    /// the result, so it must be non-null before the form loads.
    /// </summary>
    private SolarQuote m_dmTables = null;
    /// <summary>
    /// Set to true by adding, renaming or deleting a maker, by a grid edit, a paste or 最初から入力. It
    /// returns to false only at the end of a successful save. ProductEditorForm_Closing asks for
    /// confirmation while it is true.
    /// </summary>
    private bool m_blnDataChanged = false;

    /// <summary>
    /// Only stores the SolarQuote; populating the controls and wiring events happen in
    /// ProductEditorForm_Load.
    /// </summary>
    public ProductEditorForm( SolarQuote dmTables )
    {
      InitializeComponent();
      this.m_dmTables = dmTables;
    }

    /// <summary>
    /// Builds the initial state: the title, the first product type, the distinct makers of
    /// SolarPanelTable and the grid for the first maker. Any exception is shown as a warning
    /// instead of stopping the form.
    /// </summary>
    private void ProductEditorForm_Load( object sender, EventArgs e )
    {
      // Event handlers are attached in the finally block, after Text and SelectedIndex were set
      // here, so this initial population raises none of this form's handlers. Because the wiring
      // is in finally, it also happens after a failed load, leaving the controls responsive.
      try
      {
        //カーソルを砂時計にする
        this.Cursor = Cursors.WaitCursor;

        // The title is the application product name followed by a fixed decoded suffix.
        this.Text = Application.ProductName + StringDecoder.Decode( "?觹囂畹霳" );
        // Sets the combo box to the same decoded value as its first designer item, which every
        // selector below matches to SolarPanelTable.
        this.プロダクト選択.Text = StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" );
        // Collects the distinct, non-empty PartsType values in row order; PartsType is the maker
        // column 列名取得 gives for SolarPanelTable. Example: rows with A, B, A and an empty value
        // give the list A, B.
        for( int intCounter = 0; intCounter <= this.m_dmTables.SolarPanelTable.Rows.Count - 1; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.SolarPanelTable.Rows[intCounter];
          string strMakerName = drwTarget["PartsType"].ToString();

          if( strMakerName != string.Empty )
          {
            if( this.メーカー名称.Items.Contains( strMakerName ) == false )
            {
              this.メーカー名称.Items.Add( strMakerName );
            }
          }
        }

        // With at least one maker, the first is selected and shown. With none, an empty maker is
        // passed, and because Disp_Grid_太陽電池モジュール filters only on a non-empty maker, the grid then
        // shows every current row of the table.
        if( 0 < this.メーカー名称.Items.Count )
        {
          this.メーカー名称.SelectedIndex = 0;
          入力用空行作成( this.メーカー名称.Text );
          Disp_Grid_太陽電池モジュール( this.メーカー名称.Text );
        }
        else
        {
          Disp_Grid_太陽電池モジュール( string.Empty );
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        //イベントを連結する
        セーブポイント();

        //カーソルを元に戻す
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Asks only when unsaved changes exist. Choosing Cancel in the prompt sets e.Cancel and keeps
    /// the form open, while OK lets it close without saving. The Close call of キャンセル_Click also
    /// passes through here.
    /// </summary>
    private void ProductEditorForm_Closing( object sender, FormClosingEventArgs e )
    {
      if( this.m_blnDataChanged == true )
      {
        if( MessageBox.Show( "登録したプロダクト名称を「保存」しないで終了しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.Cancel )
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Chooses the status text from the Name of the control that raised the event, so any control
    /// whose Name matches a case can share this handler; an unmatched name clears the text.
    /// Items[0] is ステータスラベル, the strip's only item.
    /// </summary>
    private void 追加_MouseEnter( object sender, EventArgs e )
    {
      Control objTarget = (Control)sender;
      string strName = objTarget.Name;
      switch( strName )
      {
        case "追加":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "ﾙﹺﵿﱸ㒕諻咥㝓㡽㥛㨃" );
          break;
        case "編集":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "ﾞﹻﵼﱹ倅㖕篮釃㡓㥽㩛㬃" );
          break;
        case "削除":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "ﾙﹺﵿﱸ㒕坌遡㝓㡽㥛㨃" );
          break;
        case "プロダクト選択":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裶嗋儳儎㒕镾撛㝓㡽㥛㨃" );
          break;
        case "キャンセル":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "遡掆㉀㍉賨凕唩唔㣪\uF682\uF57F\uF478\uF37D㵢蛶寋帉颯⊕魮洿╓♽❛⠃" );
          break;
        case "保存":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "遫掌㉆㍏賲减唷唊㡥塢苴忉㲕蕮眿㽓⁽⅛∃" );
          break;
        case "データ表示入力":
          this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裰嗍ﶈﲔﭹ愈㚕懲涵㥓㩽㭛㰃" );
          break;
        case "金額表示":
          this.ステータスストリップ.Items[0].Text = "金額を表示します。";
          break;
        default:
          this.ステータスストリップ.Items[0].Text = string.Empty;
          break;
      }
    }
    /// <summary>
    /// Clears the status text that 追加_MouseEnter set.
    /// </summary>
    private void 追加_MouseLeave( object sender, EventArgs e )
    {
      this.ステータスストリップ.Items[0].Text = string.Empty;
    }

    /// <summary>
    /// Rebuilds the maker list for the newly chosen product table and redisplays the grid. Each
    /// branch reads its table's distinct non-empty maker column (PartsType for SolarPanelTable,
    /// Parts for the rest). In data entry mode with at least one maker, it selects the first maker,
    /// refreshes that maker's blank rows and shows only that maker. Otherwise the grid is drawn
    /// without a maker.
    /// </summary>
    private void プロダクト選択_SelectedIndexChanged( object sender, EventArgs e )
    {
      try
      {
        // Index -1 means no selection, so nothing is rebuilt and the current list and grid stay as
        // they are.
        if( this.プロダクト選択.SelectedIndex == -1 )
        {
          return;
        }
        // If clearing raises メーカー名称_SelectedIndexChanged, its SelectedIndex == -1 guard returns
        // before anything is redrawn for a maker of the previous table.
        this.メーカー名称.Items.Clear();
        if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
        {
          for( int intCounter = 0; intCounter <= this.m_dmTables.SolarPanelTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.SolarPanelTable.Rows[intCounter];
            string strMakerName = drwTarget["PartsType"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            // Moving from -1 to 0 raises メーカー名称_SelectedIndexChanged, which already refreshes the
            // blank rows and grid. The explicit calls that follow repeat that work. Because
            // 入力用空行作成 removes the maker's blank rows before adding twenty, the repetition leaves
            // twenty rows, not forty.
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_太陽電池モジュール( this.メーカー名称.Text );
          }
          else
          {
            // In 金額表示 mode the Disp_Grid method ignores the maker and filters on a non-empty
            // product name. In data entry mode with no makers, the grid shows the whole table.
            Disp_Grid_太陽電池モジュール( string.Empty );
          }
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
        {
          // Same steps against RailTable, whose maker column is Parts and whose grid is laid out
          // by Disp_Grid_架台.
          for( int intCounter = 0; intCounter <= this.m_dmTables.RailTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.RailTable.Rows[intCounter];
            string strMakerName = drwTarget["Parts"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_架台( this.メーカー名称.Text );
          }
          else
          {
            Disp_Grid_架台( string.Empty );
          }
        }
        else if( this.プロダクト選択.Text == "パワーコンディショナ" )
        {
          for( int intCounter = 0; intCounter <= this.m_dmTables.PowerConditionerTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.PowerConditionerTable.Rows[intCounter];
            string strMakerName = drwTarget["Parts"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_パワーコンディショナ( this.メーカー名称.Text );
          }
          else
          {
            Disp_Grid_パワーコンディショナ( string.Empty );
          }
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
        {
          for( int intCounter = 0; intCounter <= this.m_dmTables.ConnectionBoxTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.ConnectionBoxTable.Rows[intCounter];
            string strMakerName = drwTarget["Parts"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_接続箱( this.メーカー名称.Text );
          }
          else
          {
            Disp_Grid_接続箱( string.Empty );
          }
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
        {
          for( int intCounter = 0; intCounter <= this.m_dmTables.MonitorTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.MonitorTable.Rows[intCounter];
            string strMakerName = drwTarget["Parts"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_モニタ( this.メーカー名称.Text );
          }
          else
          {
            Disp_Grid_モニタ( string.Empty );
          }
        }
        else
        {
          // Any combo text not matched above falls through to OtherProductsTable.
          for( int intCounter = 0; intCounter <= this.m_dmTables.OtherProductsTable.Rows.Count - 1; intCounter++ )
          {
            DataRow drwTarget = this.m_dmTables.OtherProductsTable.Rows[intCounter];
            string strMakerName = drwTarget["Parts"].ToString();

            if( strMakerName != string.Empty )
            {
              if( this.メーカー名称.Items.Contains( strMakerName ) == false )
              {
                this.メーカー名称.Items.Add( strMakerName );
              }
            }
          }

          if( this.データ表示入力.Checked == true && 0 < this.メーカー名称.Items.Count )
          {
            this.メーカー名称.SelectedIndex = 0;
            入力用空行作成( this.メーカー名称.Text );
            Disp_Grid_その他機材( this.メーカー名称.Text );
          }
          else
          {
            Disp_Grid_その他機材( string.Empty );
          }
        }
      }
      catch( Exception ex )
      {
        // Errors from 入力用空行作成 and the Disp_Grid methods arrive here as ApplicationException and
        // are only shown, leaving the maker list as far as it was rebuilt.
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
    }

    /// <summary>
    /// Redisplays the grid for the newly selected maker in data entry mode.
    /// </summary>
    private void メーカー名称_SelectedIndexChanged( object sender, EventArgs e )
    {
      try
      {
        // In 金額表示 mode the grid lists every product regardless of maker, so a maker change has
        // nothing to redraw. Index -1 occurs while the list is cleared or while its selected item
        // is removed.
        if( this.金額表示.Checked == true || this.メーカー名称.SelectedIndex == -1 )
        {
          return;
        }

        // Blank rows are rebuilt on every maker selection, replacing any left over for that maker
        // rather than adding to them.
        入力用空行作成( this.メーカー名称.Text );

        if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
        {
          Disp_Grid_太陽電池モジュール( this.メーカー名称.Text );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
        {
          Disp_Grid_架台( this.メーカー名称.Text );
        }
        else if( this.プロダクト選択.Text == "パワーコンディショナ" )
        {
          Disp_Grid_パワーコンディショナ( this.メーカー名称.Text );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
        {
          Disp_Grid_接続箱( this.メーカー名称.Text );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
        {
          Disp_Grid_モニタ( this.メーカー名称.Text );
        }
        else
        {
          // Unmatched combo text uses the その他機材 layout, matching the OtherProductsTable fallback
          // of the other selectors.
          Disp_Grid_その他機材( this.メーカー名称.Text );
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
    }

    /// <summary>
    /// Wired to both radio buttons, so it runs for each one whose Checked state changes. It
    /// branches only on データ表示入力.Checked, so the sender makes no difference. The Disp_Grid methods
    /// also read 金額表示.Checked to decide whether column 1 is visible.
    /// </summary>
    private void データ表示入力_CheckedChanged( object sender, EventArgs e )
    {
      // Leaving data entry disables the four editing buttons and redraws the grid with an empty
      // maker. In this mode the Disp_Grid methods filter on a non-empty product name and turn
      // editing off.
      if( this.データ表示入力.Checked != true )
      {
        this.追加.Enabled = false;
        this.編集.Enabled = false;
        this.削除.Enabled = false;
        this.保存.Enabled = false;

        if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
        {
          Disp_Grid_太陽電池モジュール( string.Empty );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
        {
          Disp_Grid_架台( string.Empty );
        }
        else if( this.プロダクト選択.Text == "パワーコンディショナ" )
        {
          Disp_Grid_パワーコンディショナ( string.Empty );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
        {
          Disp_Grid_接続箱( string.Empty );
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
        {
          Disp_Grid_モニタ( string.Empty );
        }
        else
        {
          Disp_Grid_その他機材( string.Empty );
        }
        return;
      }

      // Returning to data entry re-enables the buttons and shows the first maker again. If the
      // list is empty, メーカー名称.Text is empty and the grid shows the whole table.
      this.追加.Enabled = true;
      this.編集.Enabled = true;
      this.削除.Enabled = true;
      this.保存.Enabled = true;

      if( 0 < this.メーカー名称.Items.Count )
      {
        this.メーカー名称.SelectedIndex = 0;
      }

      if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
      {
        Disp_Grid_太陽電池モジュール( this.メーカー名称.Text );
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
      {
        Disp_Grid_架台( this.メーカー名称.Text );
      }
      else if( this.プロダクト選択.Text == "パワーコンディショナ" )
      {
        Disp_Grid_パワーコンディショナ( this.メーカー名称.Text );
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
      {
        Disp_Grid_接続箱( this.メーカー名称.Text );
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
      {
        Disp_Grid_モニタ( this.メーカー名称.Text );
      }
      else
      {
        Disp_Grid_その他機材( this.メーカー名称.Text );
      }
    }

    /// <summary>
    /// Asks MakerNameDialog, given the names already listed, for a new maker. On confirmation it
    /// gives that maker twenty blank rows, adds and selects it, and shows its grid. The dialog is
    /// disposed in finally whatever happens. The button is enabled only in data entry mode.
    /// </summary>
    private void 追加_Click( object sender, EventArgs e )
    {
      MakerNameDialog frmTarget = null;

      try
      {
        List<string> lstDataSet = new List<string>();
        for( int intCounter = 0; intCounter <= this.メーカー名称.Items.Count - 1; intCounter++ )
        {
          lstDataSet.Add( this.メーカー名称.Items[intCounter].ToString() );
        }

        frmTarget = new MakerNameDialog( true, lstDataSet );

        frmTarget.ShowDialog();
        if( frmTarget.Cancel == false )
        {
          // The blank rows are the only rows of the new maker. Until a product name is typed into
          // one of them, saving deletes them, because 保存_Click removes every row whose product
          // name is empty.
          入力用空行作成( frmTarget.MakerName );
          this.メーカー名称.Items.Add( frmTarget.MakerName );
          // Setting Text selects the new item and so raises メーカー名称_SelectedIndexChanged. The blank
          // rows it rebuilds replace the ones just created.
          this.メーカー名称.Text = frmTarget.MakerName;

          if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
          {
            Disp_Grid_太陽電池モジュール( frmTarget.MakerName );
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
          {
            Disp_Grid_架台( frmTarget.MakerName );
          }
          else if( this.プロダクト選択.Text == "パワーコンディショナ" )
          {
            Disp_Grid_パワーコンディショナ( frmTarget.MakerName );
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
          {
            Disp_Grid_接続箱( frmTarget.MakerName );
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
          {
            Disp_Grid_モニタ( frmTarget.MakerName );
          }
          else
          {
            Disp_Grid_その他機材( frmTarget.MakerName );
          }

          this.m_blnDataChanged = true;
        }

      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        if( frmTarget != null )
        {
          frmTarget.Dispose();
        }
      }
    }

    /// <summary>
    /// Renames the selected maker. MakerNameDialog opens in edit mode with the current name, and on
    /// confirmation every current row of the active table that carries the old name gets the new
    /// one before the list item is replaced.
    /// </summary>
    private void 編集_Click( object sender, EventArgs e )
    {
      MakerNameDialog frmTarget = null;

      try
      {
        if( this.メーカー名称.SelectedIndex == -1 )
        {
          return;
        }

        List<string> lstDataSet = new List<string>();
        for( int intCounter = 0; intCounter <= this.メーカー名称.Items.Count - 1; intCounter++ )
        {
          lstDataSet.Add( this.メーカー名称.Items[intCounter].ToString() );
        }

        frmTarget = new MakerNameDialog( false, lstDataSet );
        frmTarget.MakerName = this.メーカー名称.Text;

        frmTarget.ShowDialog();
        if( frmTarget.Cancel == false )
        {
          DataTable dtbTarget = null;
          if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
          {
            dtbTarget = this.m_dmTables.SolarPanelTable;
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
          {
            dtbTarget = this.m_dmTables.RailTable;
          }
          else if( this.プロダクト選択.Text == "パワーコンディショナ" )
          {
            dtbTarget = this.m_dmTables.PowerConditionerTable;
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
          {
            dtbTarget = this.m_dmTables.ConnectionBoxTable;
          }
          else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
          {
            dtbTarget = this.m_dmTables.MonitorTable;
          }
          else
          {
            dtbTarget = this.m_dmTables.OtherProductsTable;
          }

          // Single quotes are doubled for the DataTable.Select expression, so a maker named A'B
          // yields Parts = 'A''B'. DataViewRowState.CurrentRows leaves out rows already deleted.
          // The maker's blank rows match too, so they follow the rename.
          string filter = 列名取得( dtbTarget, "メーカー名称" ) + " = '" + this.メーカー名称.Text.Replace( "'", "''" ) + "'";
          DataRow[] tblTarget = dtbTarget.Select( filter, string.Empty, DataViewRowState.CurrentRows );

          for( int intCounter = 0; intCounter <= tblTarget.Length - 1; intCounter++ )
          {
            tblTarget[intCounter][列名取得( dtbTarget, "メーカー名称" )] = frmTarget.MakerName;
          }

          // Replacing the item in place keeps its position in the list.
          this.メーカー名称.Items[this.メーカー名称.SelectedIndex] = frmTarget.MakerName;
          this.m_blnDataChanged = true;
        }

      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        if( frmTarget != null )
        {
          frmTarget.Dispose();
        }
      }
    }

    /// <summary>
    /// Deletes the selected maker and all of its rows from the active table after a confirmation,
    /// then selects the item above it when there is one.
    /// </summary>
    private void 削除_Click( object sender, EventArgs e )
    {
      try
      {
        if( this.メーカー名称.SelectedIndex == -1 )
        {
          return;
        }

        // Cancel leaves both the list and the table unchanged.
        if( MessageBox.Show( "選択したメーカー名称を削除しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.Cancel )
        {
          return;
        }

        // The index is read before removal so that the item above can be selected afterwards.
        int intOldIndex = this.メーカー名称.SelectedIndex;

        DataTable dtbTarget = null;
        if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
        {
          dtbTarget = this.m_dmTables.SolarPanelTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
        {
          dtbTarget = this.m_dmTables.RailTable;
        }
        else if( this.プロダクト選択.Text == "パワーコンディショナ" )
        {
          dtbTarget = this.m_dmTables.PowerConditionerTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
        {
          dtbTarget = this.m_dmTables.ConnectionBoxTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
        {
          dtbTarget = this.m_dmTables.MonitorTable;
        }
        else
        {
          dtbTarget = this.m_dmTables.OtherProductsTable;
        }

        string filter = 列名取得( dtbTarget, "メーカー名称" ) + " = '" + this.メーカー名称.Text.Replace( "'", "''" ) + "'";
        DataRow[] tblTarget = dtbTarget.Select( filter, string.Empty, DataViewRowState.CurrentRows );

        // DataRow.Delete removes rows added since the last AcceptChanges outright and marks the
        // others as Deleted. The array is a snapshot, so deleting does not disturb the loop.
        for( int intCounter = tblTarget.Length - 1; 0 <= intCounter; intCounter-- )
        {
          tblTarget[intCounter].Delete();
        }

        // Removing the selected item clears the selection. Selecting the previous item then raises
        // メーカー名称_SelectedIndexChanged to show that maker. When the first item was removed, nothing
        // is selected afterwards.
        this.メーカー名称.Items.Remove( this.メーカー名称.SelectedItem );
        if( intOldIndex > 0 )
        {
          this.メーカー名称.SelectedIndex = intOldIndex - 1;
        }

        this.m_blnDataChanged = true;

      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
    }

    /// <summary>
    /// Opens the URL in the current grid row's HP column by passing it to Process.Start; an empty
    /// value does nothing. 列名取得 resolves "HP" to Gauge for RailTable and to OriginStockNo for the
    /// others, using the table behind the DataView bound to the grid.
    /// </summary>
    private void ホームページ表示_Click( object sender, EventArgs e )
    {
      try
      {
        if( this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )].ToString() != string.Empty )
        {
          System.Diagnostics.Process.Start( this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )].ToString() );
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
    }

    /// <summary>
    /// Lets the user change the current row's URL through UrlForm, which is pre-filled with the
    /// stored value. The result is written back into the grid cell unless the form was cancelled.
    /// </summary>
    private void ホームページ編集_Click( object sender, EventArgs e )
    {
      UrlForm frmTarget = null;
      try
      {
        frmTarget = new UrlForm();
        frmTarget.Url = this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )].ToString();

        frmTarget.ShowDialog();
        if( frmTarget.Cancel == false )
        {
          this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )] = frmTarget.Url;
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        if( frmTarget != null )
        {
          frmTarget.Dispose();
        }
      }
    }

    /// <summary>
    /// Saves all six tables in a fixed order of steps: refuse in the 体験版 edition, validate,
    /// confirm, drop rows without a product name, renumber, write, and restore blank rows. Each
    /// early return leaves the row data untouched. Any exception is reported without clearing
    /// m_blnDataChanged.
    /// </summary>
    private void 保存_Click( object sender, EventArgs e )
    {
      MessageDialog frmMessage = null;
      try
      {
        // SolarQuote.Edition equal to 体験版 blocks saving before any check runs.
        if( SolarQuote.Edition == "体験版" )
        {
          MessageBox.Show( StringDecoder.Decode( "｣ﺊﶚﲊﮍ睛㙼㝎㢑㤎苳忌泉唺㹤槽疸Ⅸ≡⍈⑺╘⚑✃" ), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
          return;
        }

        // 入力チェック also stores per-column errors on the rows, which the grid displays because
        // ShowErrors is on. The returned text only names the tables that have errors.
        string strError = 入力チェック();
        if( strError != string.Empty )
        {
          // MessageDialog is created only on this path, and the finally block disposes it after
          // the early return.
          frmMessage = new MessageDialog();
          frmMessage.Prompt = "入力内容に誤りがあります。";
          frmMessage.ShowCancelButton = false;
          frmMessage.Message = strError;
          frmMessage.ShowDialog();
          return;
        }

        if( MessageBox.Show( "プロダクト名称一覧を保存しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.Cancel )
        {
          return;
        }

        this.Cursor = Cursors.WaitCursor;

        //プロダクト名称のない行を削除する
        for( int intCounter = this.m_dmTables.SolarPanelTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.SolarPanelTable.Rows[intCounter];
          // The column tested is each table's product name column as 列名取得 defines it: Maker for
          // four tables, Remarks for RailTable and OtherProductsTable. This removes every maker's
          // blank entry rows. Iterating backwards keeps indexes valid when Delete drops a newly
          // added row from Rows outright.
          if( drwTarget["Maker"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }
        for( int intCounter = this.m_dmTables.RailTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.RailTable.Rows[intCounter];
          if( drwTarget["Remarks"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }
        for( int intCounter = this.m_dmTables.PowerConditionerTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.PowerConditionerTable.Rows[intCounter];
          if( drwTarget["Maker"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }
        for( int intCounter = this.m_dmTables.ConnectionBoxTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.ConnectionBoxTable.Rows[intCounter];
          if( drwTarget["Maker"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }
        for( int intCounter = this.m_dmTables.MonitorTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.MonitorTable.Rows[intCounter];
          if( drwTarget["Maker"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }
        for( int intCounter = this.m_dmTables.OtherProductsTable.Rows.Count - 1; 0 <= intCounter; intCounter-- )
        {
          DataRow drwTarget = this.m_dmTables.OtherProductsTable.Rows[intCounter];
          if( drwTarget["Remarks"].ToString() == string.Empty )
          {
            drwTarget.Delete();
          }
        }

        //管理番号を振り直す
        for( int intCounter = 0; intCounter < this.m_dmTables.SolarPanelTable.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.SolarPanelTable.Rows[intCounter];
          // Each number is the maker's position concatenated with the product's position within
          // that maker. Example: the second distinct maker's third product in management-number
          // order gets the maker number for 2 followed by the product number for 3. Because
          // プロダクト番号取得 sorts by the column this loop rewrites, rows numbered earlier take part in
          // that ordering with their new values.
          string strMaker = drwTarget["PartsType"].ToString();
          string strProduct = drwTarget["Maker"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.SolarPanelTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.SolarPanelTable, strMaker, strProduct );
          drwTarget["RemarksSupplement"] = strMakerNo + strProductNo;
        }
        for( int intCounter = 0; intCounter < this.m_dmTables.RailTable.Rows.Count; intCounter++ )
        {
          // RailTable keeps its management number in Attachment instead of RemarksSupplement, as
          // 列名取得 defines.
          DataRow drwTarget = this.m_dmTables.RailTable.Rows[intCounter];
          string strMaker = drwTarget["Parts"].ToString();
          string strProduct = drwTarget["Remarks"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.RailTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.RailTable, strMaker, strProduct );
          drwTarget["Attachment"] = strMakerNo + strProductNo;
        }
        for( int intCounter = 0; intCounter < this.m_dmTables.PowerConditionerTable.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.PowerConditionerTable.Rows[intCounter];
          string strMaker = drwTarget["Parts"].ToString();
          string strProduct = drwTarget["Maker"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.PowerConditionerTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.PowerConditionerTable, strMaker, strProduct );
          drwTarget["RemarksSupplement"] = strMakerNo + strProductNo;
        }
        for( int intCounter = 0; intCounter < this.m_dmTables.ConnectionBoxTable.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.ConnectionBoxTable.Rows[intCounter];
          string strMaker = drwTarget["Parts"].ToString();
          string strProduct = drwTarget["Maker"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.ConnectionBoxTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.ConnectionBoxTable, strMaker, strProduct );
          drwTarget["RemarksSupplement"] = strMakerNo + strProductNo;
        }
        for( int intCounter = 0; intCounter < this.m_dmTables.MonitorTable.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.MonitorTable.Rows[intCounter];
          string strMaker = drwTarget["Parts"].ToString();
          string strProduct = drwTarget["Maker"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.MonitorTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.MonitorTable, strMaker, strProduct );
          drwTarget["RemarksSupplement"] = strMakerNo + strProductNo;
        }
        for( int intCounter = 0; intCounter < this.m_dmTables.OtherProductsTable.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = this.m_dmTables.OtherProductsTable.Rows[intCounter];
          string strMaker = drwTarget["Parts"].ToString();
          string strProduct = drwTarget["Remarks"].ToString();
          string strMakerNo = メーカー番号取得( this.m_dmTables.OtherProductsTable, strMaker );
          string strProductNo = プロダクト番号取得( this.m_dmTables.OtherProductsTable, strMaker, strProduct );
          drwTarget["RemarksSupplement"] = strMakerNo + strProductNo;
        }

        // Called only after all six tables have been renumbered, so the saved data carries the
        // final numbers.
        this.m_dmTables.SaveProductsFile();

        // Saving removed the selected maker's blank rows together with all other rows lacking a
        // product name, so they are recreated for further entry. Other makers get theirs back when
        // they are next selected.
        if( this.メーカー名称.SelectedIndex != -1 )
        {
          入力用空行作成( this.メーカー名称.Text );
        }

        // Reached only after SaveProductsFile returns; an exception there keeps the flag set and
        // the closing prompt active.
        this.m_blnDataChanged = false;
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        if( frmMessage != null )
        {
          frmMessage.Dispose();
        }
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Close goes through ProductEditorForm_Closing, so unsaved changes still trigger the
    /// confirmation.
    /// </summary>
    private void キャンセル_Click( object sender, EventArgs e )
    {
      Close();
    }

    /// <summary>
    /// Paste and 最初から入力 are offered only in data entry mode, and paste only when the clipboard
    /// holds text. Copy stays available in both modes.
    /// </summary>
    private void フレックスのコンテキストメニュー_Opening( object sender, System.ComponentModel.CancelEventArgs e )
    {
      if( this.データ表示入力.Checked == true )
      {
        //クリップボード上にテキスト形式のデータがあれば貼り付けできる
        this.データの貼り付け.Enabled = Clipboard.ContainsData( DataFormats.Text );
        this.最初から入力.Enabled = true;
      }
      else
      {
        this.データの貼り付け.Enabled = false;
        this.最初から入力.Enabled = false;
      }
    }
    /// <summary>
    /// Puts whatever the grid's SetClipEx(true) returns on the clipboard.
    /// </summary>
    private void データのコピー_Click( object sender, EventArgs e )
    {
      //クリップボードにテキスト形式でコピーします。
      Clipboard.SetDataObject( this.一覧.SetClipEx( true ) );
    }

    /// <summary>
    /// After pasting, a six-character management number in the current row becomes a provisional
    /// one. Its first three characters are kept and the suffix 一覧_AfterEdit uses for new products
    /// is appended, so the pasted number is not kept as it was. The change flag is set whether or
    /// not anything was pasted.
    /// </summary>
    private void データの貼り付け_Click( object sender, EventArgs e )
    {
      //クリップボード上のデータを選択位置に貼り付けます。
      this.一覧.PasteClip();

      string strTarget = this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "管理番号" )].ToString();
      if( strTarget.Length == 6 )
      {
        this.一覧[this.一覧.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "管理番号" )] = strTarget.Substring( 0, 3 ) + StringDecoder.Decode( ":Ļȸ" );
      }

      m_blnDataChanged = true;
    }

    /// <summary>
    /// Calls the grid's ClearEx(true) and marks the data as changed; the menu item is enabled only
    /// in data entry mode.
    /// </summary>
    private void 最初から入力_Click( object sender, EventArgs e )
    {
      this.一覧.ClearEx( true );
      m_blnDataChanged = true;
    }

    /// <summary>
    /// Shows a hint for the grid column under the mouse, numbered as in the active product's
    /// Disp_Grid layout. Column 0, column 1 and each layout's hidden last column fall to the
    /// default and clear the text.
    /// </summary>
    private void 一覧_MouseMove( object sender, MouseEventArgs e )
    {
      string strTarget = this.プロダクト選択.Text;
      if( strTarget == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = "縦寸法を入力します。";
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = "横寸法を入力します。";
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "開放電圧を入力します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = "短絡電流を入力します。";
            break;
          case 7:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "釀郃ȣ͡Ѯԡ㚕噣媞㥓㩽㭛㰃" );
            break;
          case 8:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "朎堪叶冐Т՞ء㞕奣实㩓㭽㱛㴃" );
            break;
          case 9:
            this.ステータスストリップ.Items[0].Text = "変換効率を入力します。";
            break;
          case 10:
            this.ステータスストリップ.Items[0].Text = "価格を入力します。";
            break;
          case 11:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 12:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else if( strTarget == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = "種類を選択します。";
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = "最大長さを入力します。";
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "取付方法を選択します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 7:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else if( strTarget == "パワーコンディショナ" )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = "種類を入力します。";
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = "定格出力を入力します。";
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "連系方式を入力します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "釀郃ȣ͡Ѯԡ㚕噣媞㥓㩽㭛㰃" );
            break;
          case 7:
            this.ステータスストリップ.Items[0].Text = "価格を入力します。";
            break;
          case 8:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 9:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else if( strTarget == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = "種類を入力します。";
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "囔賦杸㎕啣垞㙓㝽㡛㤃" );
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "形式を入力します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "釀郃ȣ͡Ѯԡ㚕噣媞㥓㩽㭛㰃" );
            break;
          case 7:
            this.ステータスストリップ.Items[0].Text = "価格を入力します。";
            break;
          case 8:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 9:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else if( strTarget == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = "種類を入力します。";
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = "価格を入力します。";
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else if( strTarget == StringDecoder.Decode( "ぞㅬ䳗" ) )
      {
        switch( this.一覧.MouseCol )
        {
          case 2:
            this.ステータスストリップ.Items[0].Text = "種類を入力します。";
            break;
          case 3:
            this.ステータスストリップ.Items[0].Text = StringDecoder.Decode( "裷嗈嘅㎕啣垞㙓㝽㡛㤃" );
            break;
          case 4:
            this.ステータスストリップ.Items[0].Text = "価格を入力します。";
            break;
          case 5:
            this.ステータスストリップ.Items[0].Text = "ホームページのURLを入力します。";
            break;
          case 6:
            this.ステータスストリップ.Items[0].Text = "備考を入力します。";
            break;
          default:
            this.ステータスストリップ.Items[0].Text = string.Empty;
            break;
        }
      }
      else
      {
        // Text matching none of the six items clears the hint.
        this.ステータスストリップ.Items[0].Text = string.Empty;
      }
    }
    private void 一覧_MouseLeave( object sender, EventArgs e )
    {
      this.ステータスストリップ.Items[0].Text = string.Empty;
    }

    /// <summary>
    /// Sets the IME mode for the newly current cell. It is always off for the SolarPanelTable
    /// layout. Hiragana applies only on column 3 for the power conditioner, connection box and
    /// monitor layouts, and only on column 2 for the RailTable and その他機材 layouts. Text matching no
    /// branch leaves the mode unchanged.
    /// </summary>
    private void 一覧_RowColChange( object sender, EventArgs e )
    {
      string strTarget = this.プロダクト選択.Text;
      if( strTarget == null )
      {
        return;
      }

      if( strTarget == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
      {
        this.一覧.ImeMode = ImeMode.Off;
      }
      else if( strTarget == "パワーコンディショナ"
      || strTarget == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" )
      || strTarget == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
      {
        if( this.一覧.Col == 3 )
        {
          this.一覧.ImeMode = ImeMode.Hiragana;
        }
        else
        {
          this.一覧.ImeMode = ImeMode.Off;
        }
      }
      else if( strTarget == StringDecoder.Decode( "ぞㅬ䳗" ) )
      {
        if( this.一覧.Col == 2 )
        {
          this.一覧.ImeMode = ImeMode.Hiragana;
        }
        else
        {
          this.一覧.ImeMode = ImeMode.Off;
        }
      }
      else if( strTarget == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
      {
        if( this.一覧.Col == 2 )
        {
          this.一覧.ImeMode = ImeMode.Hiragana;
        }
        else
        {
          this.一覧.ImeMode = ImeMode.Off;
        }
      }
    }

    /// <summary>
    /// For the RailTable layout only, swaps the choices of column 5 before an edit starts, based on
    /// the row's Maker value; Disp_Grid_架台 sets the first of the two lists initially. 入力チェック
    /// branches its DefaultQuantity check on the same decoded Maker value.
    /// </summary>
    private void 一覧_BeforeEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
    {
      if( this.プロダクト選択.Text != StringDecoder.Decode( "枳勴㋸鋓癨" ) )
      {
        return;
      }

      if( this.一覧[e.Row, "Maker"].ToString() == StringDecoder.Decode( "枴勱" ) )
      {
        this.一覧.Cols[5].ComboList = StringDecoder.Decode( "YŸɟ̭Ѭ" );
      }
      else
      {
        this.一覧.Cols[5].ComboList = StringDecoder.Decode( "]" );
      }
    }
    /// <summary>
    /// Clears the error 入力チェック set on the edited cell. Grid row 0 is the header and grid column 0
    /// the row selector, so grid cell (r, c) maps to view row r-1 and data column c-1. For example,
    /// grid cell (3, 2) clears column index 1 of the view's third row.
    /// </summary>
    private void 一覧_ValidateEdit( object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e )
    {
      DataView dtvTarget = (DataView)this.一覧.DataSource;
      dtvTarget[e.Row - 1].Row.SetColumnError( e.Col - 1, string.Empty );
    }
    /// <summary>
    /// Runs after each edit of a data row. It marks the data changed and gives a row that just
    /// received a product name a provisional management number. For the solar table it also
    /// recomputes the Thickness column from three others.
    /// </summary>
    private void 一覧_AfterEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
    {
      // Row 0 is the header row.
      if( e.Row < 1 )
      {
        return;
      }

      m_blnDataChanged = true;

      // Starts from SolarPanelTable and overrides it for the other five items. Unlike the other
      // selectors, text that matches none of them keeps SolarPanelTable.
      DataTable dtbTarget = this.m_dmTables.SolarPanelTable;
      if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
      {
        dtbTarget = this.m_dmTables.RailTable;
      }
      else if( this.プロダクト選択.Text == "パワーコンディショナ" )
      {
        dtbTarget = this.m_dmTables.PowerConditionerTable;
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
      {
        dtbTarget = this.m_dmTables.ConnectionBoxTable;
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
      {
        dtbTarget = this.m_dmTables.MonitorTable;
      }
      else if( this.プロダクト選択.Text == StringDecoder.Decode( "ぞㅬ䳗" ) )
      {
        dtbTarget = this.m_dmTables.OtherProductsTable;
      }

      // The maker comes from the list selection, since in data entry mode the grid shows only that
      // maker's rows.
      string strMaker = this.メーカー名称.Text;
      string strProduct = this.一覧[e.Row, 列名取得( dtbTarget, "プロダクト名称" )].ToString();

      //新しいプロダクトに仮の管理番号を付ける
      if( strProduct != string.Empty && this.一覧[e.Row, 列名取得( dtbTarget, "管理番号" )].ToString() == string.Empty )
      {
        // The provisional number is the maker's number followed by a fixed decoded suffix;
        // 保存_Click replaces it with a full number. Rows that already have a number keep it.
        this.一覧[e.Row, 列名取得( dtbTarget, "管理番号" )] = メーカー番号取得( dtbTarget, strMaker ) + StringDecoder.Decode( ":Ļȸ" );
      }

      // The efficiency calculation below applies only to the SolarPanelTable layout.
      if( this.プロダクト選択.Text != StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
      {
        return;
      }

      // All three inputs must be numeric; otherwise Thickness is left as it is, and 入力チェック flags
      // the non-numeric inputs.
      if( Information.IsNumeric( this.一覧[e.Row, "Model"] ) != true
      || Information.IsNumeric( this.一覧[e.Row, "Remarks"] ) != true
      || Information.IsNumeric( this.一覧[e.Row, "Height"] ) != true )
      {
        return;
      }

      // Area is Model times Remarks divided by 1,000,000, and the result is Height divided by that
      // area. Example: Model 1000 and Remarks 1500 give an area of 1.5, and Height 200 then gives
      // 200 / 1.5 ≈ 133.33. A zero area yields 0 instead of a float infinity, which 入力チェック accepts
      // because Thickness only has to be 0 or more.
      float sngArea = System.Convert.ToSingle( this.一覧[e.Row, "Model"] ) * System.Convert.ToSingle( this.一覧[e.Row, "Remarks"] ) / 1000000f;
      float sngOutput = System.Convert.ToSingle( this.一覧[e.Row, "Height"] );
      float sngEfficiency = 0f;
      if( sngArea != 0f )
      {
        sngEfficiency = sngOutput / sngArea;
      }
      this.一覧[e.Row, "Thickness"] = sngEfficiency;
    }
    /// <summary>
    /// Handles a grid cell button by looking at the clicked row's HP value. With a URL present, it
    /// pops up コンテキストメニュー beside the row. With none, it opens UrlForm directly and stores the
    /// entered URL.
    /// </summary>
    private void 一覧_CellButtonClick( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
    {
      UrlForm frmTarget = null;
      try
      {
        if( this.一覧[e.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )].ToString() != string.Empty )
        {
          //列の合計の幅
          int intSumWidth = 0;
          // The x position is the summed width of the visible columns, leaving out the last two.
          // Hidden columns, such as column 1 outside 金額表示 mode, add nothing.
          for( int intCounter = 0; intCounter < this.一覧.Cols.Count - 2; intCounter++ )
          {
            if( this.一覧.Cols[intCounter].Visible == false )
            {
              continue;
            }
            intSumWidth += this.一覧.Cols[intCounter].Width;
          }

          //ポップアップメニューの位置
          if( this.一覧.Width < intSumWidth )
          {
            intSumWidth = this.一覧.Width;
          }
          // The y position is one row below the clicked row's offset from the top visible row,
          // counting the header. Example: row 5 with TopRow 3 and MinSize 19 gives (5 - 3 + 1) *
          // 19 = 57. Every Disp_Grid layout sets MinSize to 19.
          Point pntTarget = new Point( intSumWidth, ( e.Row - this.一覧.TopRow + 1 ) * this.一覧.Rows.MinSize );
          // The menu's items go through ホームページ表示_Click and ホームページ編集_Click, which act on 一覧.Row
          // rather than on e.Row.
          this.コンテキストメニュー.Show( this.一覧, pntTarget );
        }
        else
        {
          // UrlForm starts empty here, unlike ホームページ編集_Click, which pre-fills it.
          frmTarget = new UrlForm();

          frmTarget.ShowDialog();
          if( frmTarget.Cancel == false )
          {
            this.一覧[e.Row, 列名取得( ( (DataView)this.一覧.DataSource ).Table, "HP" )] = frmTarget.Url;
          }
        }
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
      finally
      {
        if( frmTarget != null )
        {
          frmTarget.Dispose();
        }
      }
    }

    /// <summary>
    /// コントロールにイベントを連結させる
    /// </summary>
    private void セーブポイント()
    {
      //
      // ボタン
      //
      this.追加.MouseEnter += new EventHandler( 追加_MouseEnter );
      this.追加.MouseLeave += new EventHandler( 追加_MouseLeave );
      // This method is called once, from the finally block of ProductEditorForm_Load. A second
      // call would attach every handler again and run each one twice.
      this.プロダクト選択.SelectedIndexChanged += new EventHandler( プロダクト選択_SelectedIndexChanged );
      this.メーカー名称.SelectedIndexChanged += new EventHandler( メーカー名称_SelectedIndexChanged );
      this.データ表示入力.CheckedChanged += new EventHandler( データ表示入力_CheckedChanged );
      // 金額表示 shares the データ表示入力 handler, so toggling either radio button redraws the grid.
      this.金額表示.CheckedChanged += new EventHandler( データ表示入力_CheckedChanged );
      this.追加.Click += new EventHandler( 追加_Click );
      this.編集.Click += new EventHandler( 編集_Click );
      this.削除.Click += new EventHandler( 削除_Click );
      this.ホームページリンク.Click += new EventHandler( ホームページ表示_Click );
      this.ホームページ編集.Click += new EventHandler( ホームページ編集_Click );
      this.保存.Click += new EventHandler( 保存_Click );
      this.キャンセル.Click += new EventHandler( キャンセル_Click );
      this.データのコピー.Click += new EventHandler( データのコピー_Click );
      this.データの貼り付け.Click += new EventHandler( データの貼り付け_Click );
      this.最初から入力.Click += new EventHandler( 最初から入力_Click );

      this.フレックスのコンテキストメニュー.Opening += new CancelEventHandler( フレックスのコンテキストメニュー_Opening );

      //
      //一覧
      //
      this.一覧.MouseMove += new MouseEventHandler( 一覧_MouseMove );
      this.一覧.MouseLeave += new EventHandler( 一覧_MouseLeave );
      this.一覧.RowColChange += new EventHandler( 一覧_RowColChange );
      this.一覧.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler( 一覧_BeforeEdit );
      this.一覧.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler( 一覧_ValidateEdit );
      this.一覧.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( 一覧_AfterEdit );
      this.一覧.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler( 一覧_CellButtonClick );
    }

    /// <summary>
    /// 選択したメーカーの入力用の空行を作り直す
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void 入力用空行作成( string as_strTargetMaker )
    {
      try
      {
        // Each call leaves exactly this many current rows with the given maker and an empty
        // product name in the active table.
        int intRowCount = 20;
        DataTable dtbTarget = null;
        if( this.プロダクト選択.Text == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
        {
          dtbTarget = this.m_dmTables.SolarPanelTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "枳勴㋸鋓癨" ) )
        {
          dtbTarget = this.m_dmTables.RailTable;
        }
        else if( this.プロダクト選択.Text == "パワーコンディショナ" )
        {
          dtbTarget = this.m_dmTables.PowerConditionerTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ) )
        {
          dtbTarget = this.m_dmTables.ConnectionBoxTable;
        }
        else if( this.プロダクト選択.Text == StringDecoder.Decode( "ﾗﺅﶂﱱ" ) )
        {
          dtbTarget = this.m_dmTables.MonitorTable;
        }
        else
        {
          dtbTarget = this.m_dmTables.OtherProductsTable;
        }

        // Rows already holding this maker with an empty product name are found first. Rows.Remove
        // discards them outright rather than marking them deleted, so repeated calls do not
        // accumulate them.
        string filter = 列名取得( dtbTarget, "メーカー名称" ) + " = '" + as_strTargetMaker.Replace( "'", "''" ) + "' AND " + 列名取得( dtbTarget, "プロダクト名称" ) + " = ''";
        DataRow[] tblTarget = dtbTarget.Select( filter, string.Empty, DataViewRowState.CurrentRows );

        for( int intCounter = 0; intCounter < tblTarget.Length; intCounter++ )
        {
          dtbTarget.Rows.Remove( tblTarget[intCounter] );
        }

        DataRow drwNew = null;
        for( int intCounter = 0; intCounter < intRowCount; intCounter++ )
        {
          // New rows get only the maker and an empty product name; every other column takes the
          // DataTable's default.
          drwNew = dtbTarget.NewRow();
          drwNew[列名取得( dtbTarget, "メーカー名称" )] = as_strTargetMaker;
          drwNew[列名取得( dtbTarget, "プロダクト名称" )] = string.Empty;
          dtbTarget.Rows.Add( drwNew );
        }
      }
      catch( Exception ex )
      {
        // Errors are rethrown as ApplicationException with the form's Name appended. The event
        // handlers that call these helpers show the message in their own catch blocks.
        throw new ApplicationException( ex.Message + this.Name + " でエラーが発生しました。" );
      }
    }

    /// <summary>
    /// メーカーの番号を求める
    /// </summary>
    /// <param name="as_dtbTarget">対象テーブル</param>
    /// <param name="as_strMaker">メーカー名称</param>
    /// <returns>メーカー番号</returns>
    private string メーカー番号取得( DataTable as_dtbTarget, string as_strMaker )
    {
      try
      {
        // Makers are numbered by the order in which they first appear in Rows, counting from 1.
        // Example: rows with makers A, A, B, C give B the number 2, formatted with the decoded
        // format string.
        List<string> lstMaker = new List<string>();
        for( int intCounter = 0; intCounter < as_dtbTarget.Rows.Count; intCounter++ )
        {
          DataRow drwTarget = as_dtbTarget.Rows[intCounter];
          if( lstMaker.Contains( drwTarget[列名取得( as_dtbTarget, "メーカー名称" )].ToString() ) == false )
          {
            lstMaker.Add( drwTarget[列名取得( as_dtbTarget, "メーカー名称" )].ToString() );
          }
        }

        // A maker not found in the table gets this decoded string itself, the same one used as the
        // number format.
        string strRetValue = StringDecoder.Decode( "3Ĳȱ" );
        for( int intCounter = 0; intCounter < lstMaker.Count; intCounter++ )
        {
          if( lstMaker[intCounter] == as_strMaker )
          {
            strRetValue = ( intCounter + 1 ).ToString( StringDecoder.Decode( "3Ĳȱ" ) );
            break;
          }
        }
        return strRetValue;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + this.Name + " でエラーが発生しました。" );
      }
    }

    /// <summary>
    /// メーカー内でのプロダクトの番号を求める
    /// </summary>
    /// <param name="as_dtbTarget">対象テーブル</param>
    /// <param name="as_strMaker">メーカー名称</param>
    /// <param name="as_strProduct">プロダクト名称</param>
    /// <returns>プロダクト番号</returns>
    private string プロダクト番号取得( DataTable as_dtbTarget, string as_strMaker, string as_strProduct )
    {
      try
      {
        // Orders the maker's current rows by management number and returns the 1-based position of
        // the first row with the given product name, in the same decoded format. A name that
        // occurs twice gets its first position for both rows. An absent name returns the decoded
        // fallback.
        string filter = 列名取得( as_dtbTarget, "メーカー名称" ) + " = '" + as_strMaker.Replace( "'", "''" ) + "'";
        string sort = 列名取得( as_dtbTarget, "管理番号" ) + " asc";
        DataRow[] tblTarget = as_dtbTarget.Select( filter, sort, DataViewRowState.CurrentRows );

        string strRetValue = StringDecoder.Decode( "3Ĳȱ" );
        for( int intCounter = 0; intCounter < tblTarget.Length; intCounter++ )
        {
          if( tblTarget[intCounter][列名取得( as_dtbTarget, "プロダクト名称" )].ToString() == as_strProduct )
          {
            strRetValue = ( intCounter + 1 ).ToString( StringDecoder.Decode( "3Ĳȱ" ) );
            break;
          }
        }
        return strRetValue;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + this.Name + " でエラーが発生しました。" );
      }
    }

    /// <summary>
    /// 対象テーブルでの列名を求める
    /// </summary>
    /// <param name="as_dtbTarget">対象テーブル</param>
    /// <param name="as_strItem">メーカー名称、プロダクト名称、管理番号、HP</param>
    /// <returns>列名</returns>
    private string 列名取得( DataTable as_dtbTarget, string as_strItem )
    {
      // Tables are compared by reference to the SolarQuote properties. Examples: メーカー名称 with
      // SolarPanelTable gives PartsType, プロダクト名称 with RailTable gives Remarks, and 管理番号 with
      // MonitorTable gives RemarksSupplement. Any other item, including "HP", takes the default
      // branch: Gauge for RailTable and OriginStockNo for all other tables.
      bool blnRail = ( as_dtbTarget == this.m_dmTables.RailTable );
      switch( as_strItem )
      {
        case "メーカー名称":
          return ( as_dtbTarget == this.m_dmTables.SolarPanelTable ) ? "PartsType" : "Parts";
        case "プロダクト名称":
          return ( blnRail || as_dtbTarget == this.m_dmTables.OtherProductsTable ) ? "Remarks" : "Maker";
        case "管理番号":
          return blnRail ? "Attachment" : "RemarksSupplement";
        default:
          return blnRail ? "Gauge" : "OriginStockNo";
      }
    }

    /// <summary>
    ///  太陽電池モジュール一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_太陽電池モジュール( string as_strTargetMaker )
    {
      // Binds a new DataView of SolarPanelTable to the grid and configures its columns; the
      // finally block turns Redraw back on even when configuring throws.
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // In 金額表示 mode the filter keeps every row with a product name (the Maker column), whatever
        // its maker. In data entry mode it keeps only the given maker's rows, blank ones included.
        // With an empty maker there is no filter, so the whole table shows. Example: maker A'B in
        // data entry mode gives PartsType = 'A''B'.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Maker <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "PartsType = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "RemarksSupplement asc";
        DataView dtvDataView = new DataView( this.m_dmTables.SolarPanelTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        // Editing follows the mode, so 金額表示 is read-only. The grid's own add-row and delete
        // commands stay off in both modes.
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        // Row 0 holds the headers. Columns are addressed by position, so these indexes, the widths
        // below, the hints in 一覧_MouseMove and the IME columns in 一覧_RowColChange all rely on the
        // same column order from the bound table.
        this.一覧[0, 2] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 3] = StringDecoder.Decode( "RĬɮͯШ" );
        this.一覧[0, 4] = StringDecoder.Decode( "AĬɮͯШ" );
        this.一覧[0, 5] = StringDecoder.Decode( "NņȬͮѯԨ" );
        this.一覧[0, 6] = StringDecoder.Decode( "PņȬͮѯԨ" );
        this.一覧[0, 7] = "質量";
        this.一覧[0, 8] = "公称最大出力";
        this.一覧[0, 9] = "変換効率";
        this.一覧[0, 10] = "価格";
        this.一覧[0, 11] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 12] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 13] = StringDecoder.Decode( "衫砸騇" );
        // Every data column first gets centred headers and right-aligned cells; the lines after
        // override columns 1, 2, 11 and 12.
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        }
        this.一覧.Cols[1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        this.一覧.Cols[2].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        this.一覧.Cols[11].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        this.一覧.Cols[12].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[7].Format = StringDecoder.Decode( "3Ĭȱ" );
        this.一覧.Cols[9].Format = StringDecoder.Decode( "3Ĭȱ" );
        this.一覧.Cols[10].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        this.一覧.Cols[11].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 120;
        this.一覧.Cols[3].Width = 60;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 60;
        this.一覧.Cols[6].Width = 60;
        this.一覧.Cols[7].Width = 60;
        this.一覧.Cols[8].Width = 60;
        this.一覧.Cols[9].Width = 70;
        this.一覧.Cols[10].Width = 70;
        this.一覧.Cols[11].Width = 250;
        this.一覧.Cols[12].Width = 60;
        this.一覧.Cols[13].Visible = false;
        // Rows.MinSize is also the row height 一覧_CellButtonClick uses to place its popup.
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    ///  架台一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_架台( string as_strTargetMaker )
    {
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // Same rules as the solar layout, but the product name column is Remarks, the maker column
        // Parts and the sort column Attachment, matching 列名取得 for RailTable.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Remarks <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "Parts = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "Attachment asc";
        DataView dtvDataView = new DataView( this.m_dmTables.RailTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        this.一覧[0, 2] = StringDecoder.Decode( "稬匤" );
        this.一覧[0, 3] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 4] = "最大長さ";
        this.一覧[0, 5] = StringDecoder.Decode( "博乌" );
        this.一覧[0, 6] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 7] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 8] = StringDecoder.Decode( "衫砸騇" );
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          // Cells here are left-aligned by default, with column 4 right-aligned for its number
          // format.
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        }
        this.一覧.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[7].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[4].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        // Columns 2 and 5 get fixed drop-down lists; 一覧_BeforeEdit later replaces column 5's list
        // for each row.
        this.一覧.Cols[2].ComboList = StringDecoder.Decode( "枳勴ɿ鋓癨" );
        this.一覧.Cols[5].ComboList = StringDecoder.Decode( "YŸɟ̭Ѭ" );
        this.一覧.Cols[6].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 60;
        this.一覧.Cols[3].Width = 120;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 60;
        this.一覧.Cols[6].Width = 250;
        this.一覧.Cols[7].Width = 60;
        this.一覧.Cols[8].Visible = false;
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    ///  パワーコンディショナ一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_パワーコンディショナ( string as_strTargetMaker )
    {
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // The product name column is Maker, the maker column Parts and the sort column
        // RemarksSupplement.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Maker <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "Parts = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "RemarksSupplement asc";
        DataView dtvDataView = new DataView( this.m_dmTables.PowerConditionerTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        this.一覧[0, 2] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 3] = StringDecoder.Decode( "稬匤" );
        this.一覧[0, 4] = "定格出力";
        this.一覧[0, 5] = "連系方式";
        this.一覧[0, 6] = "変換効率";
        this.一覧[0, 7] = "価格";
        this.一覧[0, 8] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 9] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 10] = StringDecoder.Decode( "衫砸騇" );
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        }
        this.一覧.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[6].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[7].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[9].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[6].Format = StringDecoder.Decode( "3Ĭȱ" );
        this.一覧.Cols[7].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        this.一覧.Cols[8].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 120;
        this.一覧.Cols[3].Width = 100;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 100;
        this.一覧.Cols[6].Width = 60;
        this.一覧.Cols[7].Width = 60;
        this.一覧.Cols[8].Width = 250;
        this.一覧.Cols[9].Width = 60;
        this.一覧.Cols[10].Visible = false;
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    ///  接続箱一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_接続箱( string as_strTargetMaker )
    {
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // Filter, sort, widths, alignment and formats match the パワーコンディショナ layout; only the
        // headers of columns 4 to 6 differ.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Maker <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "Parts = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "RemarksSupplement asc";
        DataView dtvDataView = new DataView( this.m_dmTables.ConnectionBoxTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        this.一覧[0, 2] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 3] = StringDecoder.Decode( "稬匤" );
        this.一覧[0, 4] = StringDecoder.Decode( "囝賭東" );
        this.一覧[0, 5] = "形式";
        this.一覧[0, 6] = "最大電圧";
        this.一覧[0, 7] = "価格";
        this.一覧[0, 8] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 9] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 10] = StringDecoder.Decode( "衫砸騇" );
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        }
        this.一覧.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[6].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[7].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[9].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[6].Format = StringDecoder.Decode( "3Ĭȱ" );
        this.一覧.Cols[7].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        this.一覧.Cols[8].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 120;
        this.一覧.Cols[3].Width = 100;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 100;
        this.一覧.Cols[6].Width = 60;
        this.一覧.Cols[7].Width = 60;
        this.一覧.Cols[8].Width = 250;
        this.一覧.Cols[9].Width = 60;
        this.一覧.Cols[10].Visible = false;
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    ///  モニタ一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_モニタ( string as_strTargetMaker )
    {
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // Seven shown columns plus a hidden eighth. Column 4, headed 価格, is right-aligned and
        // formatted, and column 5 carries the drop-down list.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Maker <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "Parts = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "RemarksSupplement asc";
        DataView dtvDataView = new DataView( this.m_dmTables.MonitorTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        this.一覧[0, 2] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 3] = StringDecoder.Decode( "稬匤" );
        this.一覧[0, 4] = "価格";
        this.一覧[0, 5] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 6] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 7] = StringDecoder.Decode( "衫砸騇" );
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        }
        this.一覧.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[6].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[4].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        this.一覧.Cols[5].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 120;
        this.一覧.Cols[3].Width = 100;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 250;
        this.一覧.Cols[6].Width = 60;
        this.一覧.Cols[7].Visible = false;
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    ///  その他機材一覧グリッドを表示する
    /// </summary>
    /// <param name="as_strTargetMaker">メーカー名称</param>
    private void Disp_Grid_その他機材( string as_strTargetMaker )
    {
      try
      {
        //再描画を抑制する
        this.一覧.Redraw = false;

        //表示用データビューの作成
        string Filter = string.Empty;
        // The product name column is Remarks, as 列名取得 defines for OtherProductsTable. The layout
        // matches the monitor one, except that columns 2 and 3 swap headers and column 3 is 120
        // wide.
        if( this.データ表示入力.Checked != true )
        {
          Filter = "Remarks <> ''";
        }
        else if( as_strTargetMaker != string.Empty )
        {
          Filter = "Parts = '" + as_strTargetMaker.Replace( "'", "''" ) + "'";
        }

        string Sort = "RemarksSupplement asc";
        DataView dtvDataView = new DataView( this.m_dmTables.OtherProductsTable, Filter, Sort, DataViewRowState.CurrentRows );

        //ビューのデータを格子に流し込む
        this.一覧.DataSource = dtvDataView;
        this.一覧.ShowCursor = true;
        this.一覧.ShowErrors = true;
        this.一覧.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;

        //交互の背景色
        this.一覧.Styles.Alternate.BackColor = System.Drawing.Color.LemonChiffon;

        //追加と削除はできないように
        this.一覧.AllowAddNew = false;
        this.一覧.AllowEditing = this.データ表示入力.Checked;
        this.一覧.AllowDelete = false;
        this.一覧.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        //列ヘッダー名
        this.一覧[0, 1] = StringDecoder.Decode( "ﾗﹴﵵﱲ倌" );
        this.一覧[0, 2] = StringDecoder.Decode( "稬匤" );
        this.一覧[0, 3] = StringDecoder.Decode( "裾嗃嘌" );
        this.一覧[0, 4] = "価格";
        this.一覧[0, 5] = StringDecoder.Decode( "VŐɍ" );
        this.一覧[0, 6] = StringDecoder.Decode( "衪砻" );
        this.一覧[0, 7] = StringDecoder.Decode( "衫砸騇" );
        for( int intCounter = 1; intCounter <= this.一覧.Cols.Count - 1; intCounter++ )
        {
          this.一覧.Cols[intCounter].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
          this.一覧.Cols[intCounter].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
        }
        this.一覧.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        this.一覧.Cols[6].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

        //フォーマット
        this.一覧.Cols[4].Format = StringDecoder.Decode( "&ĨȠ̡б" );
        this.一覧.Cols[5].ComboList = StringDecoder.Decode( "-Ĭȯ" );

        //管理番号は金額表示のときだけ表示
        this.一覧.Cols[1].Visible = this.金額表示.Checked;

        //列幅
        this.一覧.Cols[0].Width = 20;
        this.一覧.Cols[1].Width = 120;
        this.一覧.Cols[2].Width = 120;
        this.一覧.Cols[3].Width = 120;
        this.一覧.Cols[4].Width = 60;
        this.一覧.Cols[5].Width = 250;
        this.一覧.Cols[6].Width = 60;
        this.一覧.Cols[7].Visible = false;
        this.一覧.Rows.MinSize = 19;
      }
      catch( Exception ex )
      {
        throw new ApplicationException( ex.Message + StringDecoder.Decode( ")" ) + this.Name + " でエラーが発生しました。" );
      }
      finally
      {
        //再描画を戻す
        this.一覧.Redraw = true;
      }
    }

    /// <summary>
    /// DataSetのデータの入力チェックを行う
    /// </summary>
    /// <returns>
    /// <para>空文字列：エラーなし</para>
    /// <para>それ以外：エラーのあった一覧の説明</para>
    /// </returns>
    private string 入力チェック()
    {
      // Collects one heading per table that has errors while setting a message on each failing
      // column. Rows without a product name, including the blank entry rows, are skipped.
      StringBuilder strRetValue = new StringBuilder();

      // Errors from an earlier run are cleared first, so cells that have been fixed stop showing
      // them.
      SolarQuote.ClearTableErrors( this.m_dmTables.SolarPanelTable );
      SolarQuote.ClearTableErrors( this.m_dmTables.RailTable );
      SolarQuote.ClearTableErrors( this.m_dmTables.PowerConditionerTable );
      SolarQuote.ClearTableErrors( this.m_dmTables.ConnectionBoxTable );
      SolarQuote.ClearTableErrors( this.m_dmTables.MonitorTable );
      SolarQuote.ClearTableErrors( this.m_dmTables.OtherProductsTable );

      // Byte counts use Shift_JIS, where full-width characters take two bytes, so the 20-byte
      // limit allows 20 half-width or 10 full-width characters.
      Encoding encTarget = Encoding.GetEncoding( "shift_jis" );

      // 太陽電池モジュール
      for( int intCounter = 0; intCounter < this.m_dmTables.SolarPanelTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.SolarPanelTable.Rows[intCounter];

        // Maker is this table's product name column.
        if( drwTarget["Maker"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = "太陽電池モジュールの入力内容に誤りがあります。\r\n";

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Maker"].ToString() ) )
        {
          // The IndexOf test appends each table heading once, however many rows or columns fail.
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 縦寸法
        // Convert.ToSingle runs only after Information.IsNumeric has accepted the value.
        if( Information.IsNumeric( drwTarget["Model"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Model", "縦寸法を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["Model"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Model", "縦寸法は0より大きい値を入力してください。" );
        }
        #endregion

        #region 横寸法
        // In this table Remarks holds the value reported as 横寸法.
        if( Information.IsNumeric( drwTarget["Remarks"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Remarks", "横寸法を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["Remarks"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Remarks", "横寸法は0より大きい値を入力してください。" );
        }
        #endregion

        #region 開放電圧
        // DefaultQuantity and State only need to be numeric; no range is enforced.
        if( Information.IsNumeric( drwTarget["DefaultQuantity"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "DefaultQuantity", "開放電圧を数値で入力してください。" );
        }
        #endregion

        #region 短絡電流
        if( Information.IsNumeric( drwTarget["State"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "State", "短絡電流を数値で入力してください。" );
        }
        #endregion

        #region 公称最大出力
        if( Information.IsNumeric( drwTarget["Height"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Height", "公称最大出力を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["Height"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Height", "公称最大出力は0より大きい値を入力してください。" );
        }
        #endregion

        #region 質量
        if( Information.IsNumeric( drwTarget["Width"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Width", "質量を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["Width"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Width", "質量は0より大きい値を入力してください。" );
        }
        #endregion

        #region 変換効率
        // Zero passes, which covers the value 一覧_AfterEdit writes for a zero area; only negatives
        // fail.
        if( Information.IsNumeric( drwTarget["Thickness"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Thickness", "変換効率を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["Thickness"] ) < 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Thickness", "変換効率は0以上の値を入力してください。" );
        }
        #endregion

        #region 価格
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "価格を数値で入力してください。" );
        }
        #endregion
      }

      // 架台
      for( int intCounter = 0; intCounter < this.m_dmTables.RailTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.RailTable.Rows[intCounter];

        // RailTable's product name column is Remarks, so the skip test uses it.
        if( drwTarget["Remarks"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = StringDecoder.Decode( "枣勤㋨鋃癸㕾軲叏棈儽㩠䔇岐㵄㹅㾌⁻⅝∁ጏᐋ" );

        #region 種類
        // Maker must equal one of two fixed decoded values.
        if( drwTarget["Maker"].ToString() != StringDecoder.Decode( "枴勱" )
        && drwTarget["Maker"].ToString() != StringDecoder.Decode( "釓獨" ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "種類を選択してください。" );
        }
        #endregion

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Remarks"].ToString() ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Remarks", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 最大長さ
        // In this table Price holds the value reported as 最大長さ.
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "最大長さを数値で入力してください。" );
        }
        #endregion

        #region 取付方法
        // The allowed DefaultQuantity values depend on Maker. For the value also tested in
        // 一覧_BeforeEdit two values pass, and otherwise only one does.
        if( drwTarget["Maker"].ToString() == StringDecoder.Decode( "枴勱" ) )
        {
          if( drwTarget["DefaultQuantity"].ToString() != StringDecoder.Decode( "]" )
          && drwTarget["DefaultQuantity"].ToString() != StringDecoder.Decode( "_ĭɬ" ) )
          {
            if( strRetValue.ToString().IndexOf( strTable ) == -1 )
            {
              strRetValue.Append( strTable );
            }
            drwTarget.SetColumnError( "DefaultQuantity", "取付方法を選択してください。" );
          }
        }
        else
        {
          if( drwTarget["DefaultQuantity"].ToString() != StringDecoder.Decode( "]" ) )
          {
            if( strRetValue.ToString().IndexOf( strTable ) == -1 )
            {
              strRetValue.Append( strTable );
            }
            drwTarget.SetColumnError( "DefaultQuantity", "取付方法を選択してください。" );
          }
        }
        #endregion
      }

      // パワーコンディショナ
      for( int intCounter = 0; intCounter < this.m_dmTables.PowerConditionerTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.PowerConditionerTable.Rows[intCounter];

        if( drwTarget["Maker"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = StringDecoder.Decode( "ﾗﺃﶇﱪﭣ徭璉\uF888\uF77D\uF668\uF57D\uF497\uF361㵾蛲寏烈䤽≠崇䒐╄♅➌⡻⥝⨁ᬏᰋ" );

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Maker"].ToString() ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 定格出力
        // DefaultQuantity must be a number greater than 0 here.
        if( Information.IsNumeric( drwTarget["DefaultQuantity"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "DefaultQuantity", "定格出力を数値で入力してください。" );
        }
        else if( System.Convert.ToSingle( drwTarget["DefaultQuantity"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "DefaultQuantity", "定格出力は0より大きい値を入力してください。" );
        }
        #endregion

        #region 価格
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "価格を数値で入力してください。" );
        }
        #endregion
      }

      // 接続箱
      for( int intCounter = 0; intCounter < this.m_dmTables.ConnectionBoxTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.ConnectionBoxTable.Rows[intCounter];

        if( drwTarget["Maker"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = StringDecoder.Decode( "掲粌ﶛﲊﭼ頻塞㝾胲巏櫈匽㱠䌇庐㽄⁅\u218C≻⍝␁ᔏᘋ" );

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Maker"].ToString() ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 回路数
        // Shields must be numeric and, once converted to an integer, greater than 0.
        if( Information.IsNumeric( drwTarget["Shields"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Shields", "回路数を数値で入力してください。" );
        }
        else if( System.Convert.ToInt32( drwTarget["Shields"] ) <= 0 )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Shields", "回路数は1以上の値を入力してください。" );
        }
        #endregion

        #region 価格
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "価格を数値で入力してください。" );
        }
        #endregion
      }

      // モニタ
      for( int intCounter = 0; intCounter < this.m_dmTables.MonitorTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.MonitorTable.Rows[intCounter];

        if( drwTarget["Maker"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = StringDecoder.Decode( "ﾇﺕﶒﱡ㑾跲勏柈倽㥠䐇宐㱄㵅㺌㽻⁝℁ሏጋ" );

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Maker"].ToString() ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 価格
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "価格を数値で入力してください。" );
        }
        #endregion
      }

      // その他機材
      for( int intCounter = 0; intCounter < this.m_dmTables.OtherProductsTable.Rows.Count; intCounter++ )
      {
        DataRow drwTarget = this.m_dmTables.OtherProductsTable.Rows[intCounter];

        // OtherProductsTable is keyed on Remarks like RailTable, and its Maker only has to be
        // non-empty.
        if( drwTarget["Remarks"].ToString() == string.Empty )
        {
          continue;
        }

        string strTable = "その他機材の入力内容に誤りがあります。\r\n";

        #region 種類
        if( drwTarget["Maker"].ToString() == string.Empty )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Maker", "種類を入力してください。" );
        }
        #endregion

        #region プロダクト名称
        if( 20 < encTarget.GetByteCount( drwTarget["Remarks"].ToString() ) )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Remarks", "プロダクト名称は20バイト以内で入力してください。" );
        }
        #endregion

        #region 価格
        if( Information.IsNumeric( drwTarget["Price"] ) != true )
        {
          if( strRetValue.ToString().IndexOf( strTable ) == -1 )
          {
            strRetValue.Append( strTable );
          }
          drwTarget.SetColumnError( "Price", "価格を数値で入力してください。" );
        }
        #endregion
      }

      // An empty string means every checked row passed.
      return strRetValue.ToString();
    }
  }
}
