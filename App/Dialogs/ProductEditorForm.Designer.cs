namespace App.Dialogs
{
  partial class ProductEditorForm
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は、true を指定します。それ以外の場合は、false を指定します。</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ProductEditorForm ) );
      this.メーカー名称 = new System.Windows.Forms.ListBox();
      this.削除 = new System.Windows.Forms.Button();
      this.編集 = new System.Windows.Forms.Button();
      this.追加 = new System.Windows.Forms.Button();
      this.プロダクト名称 = new System.Windows.Forms.Label();
      this.エラープロバイダ = new System.Windows.Forms.ErrorProvider( this.components );
      this.ステータスストリップ = new System.Windows.Forms.StatusStrip();
      this.ステータスラベル = new System.Windows.Forms.ToolStripStatusLabel();
      this.キャンセル = new System.Windows.Forms.Button();
      this.保存 = new System.Windows.Forms.Button();
      this.フレックスのコンテキストメニュー = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.データのコピー = new System.Windows.Forms.ToolStripMenuItem();
      this.データの貼り付け = new System.Windows.Forms.ToolStripMenuItem();
      this.最初から入力 = new System.Windows.Forms.ToolStripMenuItem();
      this.コンテキストメニュー = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.ホームページリンク = new System.Windows.Forms.ToolStripMenuItem();
      this.ホームページ編集 = new System.Windows.Forms.ToolStripMenuItem();
      this.プロダクト選択 = new System.Windows.Forms.ComboBox();
      this.プロダクト = new System.Windows.Forms.Label();
      this.データ表示入力 = new System.Windows.Forms.RadioButton();
      this.金額表示 = new System.Windows.Forms.RadioButton();
      this.一覧 = new SYRALIO.C1FlexGridEx();
      ( (System.ComponentModel.ISupportInitialize)( this.エラープロバイダ ) ).BeginInit();
      this.ステータスストリップ.SuspendLayout();
      this.フレックスのコンテキストメニュー.SuspendLayout();
      this.コンテキストメニュー.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.一覧 ) ).BeginInit();
      this.SuspendLayout();
      // 
      // メーカー名称
      // 
      this.メーカー名称.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.メーカー名称.FormattingEnabled = true;
      this.メーカー名称.ItemHeight = 12;
      this.メーカー名称.Location = new System.Drawing.Point( 10, 55 );
      this.メーカー名称.Name = "メーカー名称";
      this.メーカー名称.Size = new System.Drawing.Size( 150, 376 );
      this.メーカー名称.TabIndex = 0;
      // 
      // 削除
      // 
      this.削除.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.削除.Location = new System.Drawing.Point( 110, 30 );
      this.削除.Name = "削除";
      this.削除.Size = new System.Drawing.Size( 50, 23 );
      this.削除.TabIndex = 4;
      this.削除.Text = "削除";
      this.削除.UseVisualStyleBackColor = true;
      // 
      // 編集
      // 
      this.編集.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.編集.Location = new System.Drawing.Point( 60, 30 );
      this.編集.Name = "編集";
      this.編集.Size = new System.Drawing.Size( 50, 23 );
      this.編集.TabIndex = 3;
      this.編集.Text = "編集";
      this.編集.UseVisualStyleBackColor = true;
      // 
      // 追加
      // 
      this.追加.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.追加.Location = new System.Drawing.Point( 10, 30 );
      this.追加.Name = "追加";
      this.追加.Size = new System.Drawing.Size( 50, 23 );
      this.追加.TabIndex = 2;
      this.追加.Text = "追加";
      this.追加.UseVisualStyleBackColor = true;
      // 
      // プロダクト名称
      // 
      this.プロダクト名称.AutoSize = true;
      this.プロダクト名称.Location = new System.Drawing.Point( 10, 10 );
      this.プロダクト名称.Name = "プロダクト名称";
      this.プロダクト名称.Size = new System.Drawing.Size( 161, 12 );
      this.プロダクト名称.TabIndex = 10;
      this.プロダクト名称.Text = "プロダクト名称";
      this.プロダクト名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // エラープロバイダ
      // 
      this.エラープロバイダ.ContainerControl = this;
      // 
      // ステータスストリップ
      // 
      this.ステータスストリップ.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ステータスラベル} );
      this.ステータスストリップ.Location = new System.Drawing.Point( 0, 489 );
      this.ステータスストリップ.Name = "ステータスストリップ";
      this.ステータスストリップ.Size = new System.Drawing.Size( 904, 22 );
      this.ステータスストリップ.TabIndex = 12;
      // 
      // ステータスラベル
      // 
      this.ステータスラベル.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
      this.ステータスラベル.Name = "ステータスラベル";
      this.ステータスラベル.Size = new System.Drawing.Size( 0, 17 );
      // 
      // キャンセル
      // 
      this.キャンセル.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.キャンセル.CausesValidation = false;
      this.キャンセル.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.キャンセル.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.キャンセル.Location = new System.Drawing.Point( 825, 454 );
      this.キャンセル.Name = "キャンセル";
      this.キャンセル.Size = new System.Drawing.Size( 70, 25 );
      this.キャンセル.TabIndex = 9;
      this.キャンセル.Text = "キャンセル";
      // 
      // 保存
      // 
      this.保存.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.保存.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.保存.Location = new System.Drawing.Point( 750, 454 );
      this.保存.Name = "保存";
      this.保存.Size = new System.Drawing.Size( 70, 25 );
      this.保存.TabIndex = 8;
      this.保存.Text = "保存";
      // 
      // フレックスのコンテキストメニュー
      // 
      this.フレックスのコンテキストメニュー.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.データのコピー,
            this.データの貼り付け,
            this.最初から入力} );
      this.フレックスのコンテキストメニュー.Name = "フレックスのコンテキストメニュー";
      this.フレックスのコンテキストメニュー.Size = new System.Drawing.Size( 163, 70 );
      // 
      // データのコピー
      // 
      this.データのコピー.AutoToolTip = true;
      this.データのコピー.Name = "データのコピー";
      this.データのコピー.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C ) ) );
      this.データのコピー.Size = new System.Drawing.Size( 162, 22 );
      this.データのコピー.Text = "データのコピー";
      this.データのコピー.ToolTipText = "データのコピー";
      // 
      // データの貼り付け
      // 
      this.データの貼り付け.AutoToolTip = true;
      this.データの貼り付け.Name = "データの貼り付け";
      this.データの貼り付け.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V ) ) );
      this.データの貼り付け.Size = new System.Drawing.Size( 162, 22 );
      this.データの貼り付け.Text = "データの貼り付け";
      this.データの貼り付け.ToolTipText = "データの貼り付け";
      // 
      // 最初から入力
      // 
      this.最初から入力.AutoToolTip = true;
      this.最初から入力.Name = "最初から入力";
      this.最初から入力.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L ) ) );
      this.最初から入力.Size = new System.Drawing.Size( 162, 22 );
      this.最初から入力.Text = "最初から入力";
      this.最初から入力.ToolTipText = "最初から入力";
      // 
      // コンテキストメニュー
      // 
      this.コンテキストメニュー.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ホームページリンク,
            this.ホームページ編集} );
      this.コンテキストメニュー.Name = "コンテキストメニュー";
      this.コンテキストメニュー.Size = new System.Drawing.Size( 117, 48 );
      // 
      // ホームページリンク
      // 
      this.ホームページリンク.AutoToolTip = true;
      this.ホームページリンク.Name = "ホームページリンク";
      this.ホームページリンク.Size = new System.Drawing.Size( 116, 22 );
      this.ホームページリンク.Text = "リンク";
      this.ホームページリンク.ToolTipText = "リンク";
      // 
      // ホームページ編集
      // 
      this.ホームページ編集.AutoToolTip = true;
      this.ホームページ編集.Name = "ホームページ編集";
      this.ホームページ編集.Size = new System.Drawing.Size( 116, 22 );
      this.ホームページ編集.Text = "編集";
      this.ホームページ編集.ToolTipText = "編集";
      // 
      // プロダクト選択
      // 
      this.プロダクト選択.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.プロダクト選択.FormattingEnabled = true;
      this.プロダクト選択.Items.AddRange( new object[] {
            StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ),
            StringDecoder.Decode( "枳勴㋸鋓癨" ),
            "パワーコンディショナ",
            StringDecoder.Decode( "探粜ﶋﲚﭬ喙良" ),
            StringDecoder.Decode( "ﾗﺅﶂﱱ" ),
            StringDecoder.Decode( "ぞㅬ䳗" )} );
      this.プロダクト選択.Location = new System.Drawing.Point( 230, 30 );
      this.プロダクト選択.Name = "プロダクト選択";
      this.プロダクト選択.Size = new System.Drawing.Size( 120, 20 );
      this.プロダクト選択.TabIndex = 5;
      // 
      // プロダクト
      // 
      this.プロダクト.Location = new System.Drawing.Point( 170, 30 );
      this.プロダクト.Name = "プロダクト";
      this.プロダクト.Size = new System.Drawing.Size( 60, 20 );
      this.プロダクト.TabIndex = 11;
      this.プロダクト.Text = "プロダクト";
      this.プロダクト.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // データ表示入力
      // 
      this.データ表示入力.AutoSize = true;
      this.データ表示入力.Checked = true;
      this.データ表示入力.Location = new System.Drawing.Point( 400, 30 );
      this.データ表示入力.Name = "データ表示入力";
      this.データ表示入力.Size = new System.Drawing.Size( 107, 16 );
      this.データ表示入力.TabIndex = 6;
      this.データ表示入力.TabStop = true;
      this.データ表示入力.Text = "データ表示入力";
      this.データ表示入力.UseVisualStyleBackColor = true;
      // 
      // 金額表示
      // 
      this.金額表示.AutoSize = true;
      this.金額表示.Location = new System.Drawing.Point( 550, 30 );
      this.金額表示.Name = "金額表示";
      this.金額表示.Size = new System.Drawing.Size( 71, 16 );
      this.金額表示.TabIndex = 7;
      this.金額表示.Text = "金額表示";
      this.金額表示.UseVisualStyleBackColor = true;
      // 
      // 一覧
      // 
      this.一覧.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.一覧.ColumnInfo = "14,0,0,0,0,85,Columns:";
      this.一覧.ContextMenuStrip = this.フレックスのコンテキストメニュー;
      this.一覧.Location = new System.Drawing.Point( 170, 55 );
      this.一覧.Name = "一覧";
      this.一覧.Rows.DefaultSize = 18;
      this.一覧.Size = new System.Drawing.Size( 725, 394 );
      this.一覧.StyleInfo = resources.GetString( "一覧.StyleInfo" );
      this.一覧.TabIndex = 1;
      // 
      // ProductEditorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 904, 511 );
      this.Controls.Add( this.金額表示 );
      this.Controls.Add( this.データ表示入力 );
      this.Controls.Add( this.プロダクト );
      this.Controls.Add( this.プロダクト選択 );
      this.Controls.Add( this.一覧 );
      this.Controls.Add( this.キャンセル );
      this.Controls.Add( this.保存 );
      this.Controls.Add( this.ステータスストリップ );
      this.Controls.Add( this.メーカー名称 );
      this.Controls.Add( this.削除 );
      this.Controls.Add( this.編集 );
      this.Controls.Add( this.追加 );
      this.Controls.Add( this.プロダクト名称 );
      this.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.Name = "プロダクト名称一覧登録";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Load += new System.EventHandler( this.ProductEditorForm_Load );
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ProductEditorForm_Closing );
      ( (System.ComponentModel.ISupportInitialize)( this.エラープロバイダ ) ).EndInit();
      this.ステータスストリップ.ResumeLayout( false );
      this.ステータスストリップ.PerformLayout();
      this.フレックスのコンテキストメニュー.ResumeLayout( false );
      this.コンテキストメニュー.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.一覧 ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ListBox メーカー名称;
    private System.Windows.Forms.Button 削除;
    private System.Windows.Forms.Button 編集;
    private System.Windows.Forms.Button 追加;
    private System.Windows.Forms.Label プロダクト名称;
    private System.Windows.Forms.ErrorProvider エラープロバイダ;
    private System.Windows.Forms.StatusStrip ステータスストリップ;
    private System.Windows.Forms.ToolStripStatusLabel ステータスラベル;
    private System.Windows.Forms.Button キャンセル;
    private System.Windows.Forms.Button 保存;
    private SYRALIO.C1FlexGridEx 一覧;
    private System.Windows.Forms.ContextMenuStrip コンテキストメニュー;
    private System.Windows.Forms.ToolStripMenuItem ホームページリンク;
    private System.Windows.Forms.ToolStripMenuItem ホームページ編集;
    private System.Windows.Forms.ComboBox プロダクト選択;
    private System.Windows.Forms.Label プロダクト;
    private System.Windows.Forms.ContextMenuStrip フレックスのコンテキストメニュー;
    private System.Windows.Forms.ToolStripMenuItem データのコピー;
    private System.Windows.Forms.ToolStripMenuItem データの貼り付け;
    private System.Windows.Forms.ToolStripMenuItem 最初から入力;
    private System.Windows.Forms.RadioButton 金額表示;
    private System.Windows.Forms.RadioButton データ表示入力;
  }
}
