namespace App.Panels
{
	partial class MainPanel
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を得も。それ以外の場合は false を得も。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.MainTbl = new System.Windows.Forms.TableLayoutPanel();
			this.MenuPnl = new System.Windows.Forms.Panel();
			this.CSVBtn = new System.Windows.Forms.Button();
			this.YearlyBtn = new System.Windows.Forms.Button();
			this.RegistIncomeBtn = new System.Windows.Forms.Button();
			this.AddSettleBtn = new System.Windows.Forms.Button();
			this.SettingBtn = new System.Windows.Forms.Button();
			this.SelectMonthCtl = new App.UserControls.SelectMonthControl();
			this.TabCtl = new System.Windows.Forms.TabControl();
			this.SummaryPage = new System.Windows.Forms.TabPage();
			this.SummaryTbl = new System.Windows.Forms.TableLayoutPanel();
			this.PaymentCtl = new App.UserControls.PaymentSummaryControl();
			this.IncomeCtl = new App.UserControls.IncomeTotalControl();
			this.GraphCtl = new App.UserControls.RatioGraphControl();
			this.PaymentPage = new System.Windows.Forms.TabPage();
			this.SettlementDetailCtl = new App.UserControls.SettlementDetailControl();
			this.IncomePage = new System.Windows.Forms.TabPage();
			this.IncomeDetailCtl = new App.UserControls.IncomeDetailControl();
			this.MainPnl = new System.Windows.Forms.Panel();
			this.MainTbl.SuspendLayout();
			this.MenuPnl.SuspendLayout();
			this.TabCtl.SuspendLayout();
			this.SummaryPage.SuspendLayout();
			this.SummaryTbl.SuspendLayout();
			this.PaymentPage.SuspendLayout();
			this.IncomePage.SuspendLayout();
			this.MainPnl.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTbl
			// 
			this.MainTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MainTbl.ColumnCount = 1;
			this.MainTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTbl.Controls.Add(this.MenuPnl, 0, 2);
			this.MainTbl.Controls.Add(this.SelectMonthCtl, 0, 0);
			this.MainTbl.Controls.Add(this.TabCtl, 0, 1);
			this.MainTbl.Location = new System.Drawing.Point(4, 3);
			this.MainTbl.Name = "MainTbl";
			this.MainTbl.RowCount = 3;
			this.MainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.MainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.MainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			this.MainTbl.Size = new System.Drawing.Size(993, 676);
			this.MainTbl.TabIndex = 4;
			// 
			// MenuPnl
			// 
			this.MenuPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MenuPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MenuPnl.Controls.Add(this.CSVBtn);
			this.MenuPnl.Controls.Add(this.YearlyBtn);
			this.MenuPnl.Controls.Add(this.RegistIncomeBtn);
			this.MenuPnl.Controls.Add(this.AddSettleBtn);
			this.MenuPnl.Controls.Add(this.SettingBtn);
			this.MenuPnl.Location = new System.Drawing.Point(3, 623);
			this.MenuPnl.Name = "MenuPnl";
			this.MenuPnl.Size = new System.Drawing.Size(987, 50);
			this.MenuPnl.TabIndex = 3;
			// 
			// CSVBtn
			// 
			this.CSVBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CSVBtn.Location = new System.Drawing.Point(673, 3);
			this.CSVBtn.Name = "CSVBtn";
			this.CSVBtn.Size = new System.Drawing.Size(128, 42);
			this.CSVBtn.TabIndex = 3;
			this.CSVBtn.Text = "CSV入出力";
			this.CSVBtn.UseVisualStyleBackColor = true;
			this.CSVBtn.Click += new System.EventHandler(this.CSVBtn_Click);
			// 
			// YearlyBtn
			// 
			this.YearlyBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.YearlyBtn.Location = new System.Drawing.Point(405, 3);
			this.YearlyBtn.Name = "YearlyBtn";
			this.YearlyBtn.Size = new System.Drawing.Size(128, 42);
			this.YearlyBtn.TabIndex = 2;
			this.YearlyBtn.Text = "年間累計";
			this.YearlyBtn.UseVisualStyleBackColor = true;
			this.YearlyBtn.Click += new System.EventHandler(this.YearlyBtn_Click);
			// 
			// RegistIncomeBtn
			// 
			this.RegistIncomeBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.RegistIncomeBtn.Location = new System.Drawing.Point(137, 3);
			this.RegistIncomeBtn.Name = "RegistIncomeBtn";
			this.RegistIncomeBtn.Size = new System.Drawing.Size(128, 42);
			this.RegistIncomeBtn.TabIndex = 2;
			this.RegistIncomeBtn.Text = "収入登録";
			this.RegistIncomeBtn.UseVisualStyleBackColor = true;
			this.RegistIncomeBtn.Click += new System.EventHandler(this.RegistIncomeBtn_Click);
			// 
			// AddSettleBtn
			// 
			this.AddSettleBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AddSettleBtn.Location = new System.Drawing.Point(3, 3);
			this.AddSettleBtn.Name = "AddSettleBtn";
			this.AddSettleBtn.Size = new System.Drawing.Size(128, 42);
			this.AddSettleBtn.TabIndex = 1;
			this.AddSettleBtn.Text = "支出登録";
			this.AddSettleBtn.UseVisualStyleBackColor = true;
			this.AddSettleBtn.Click += new System.EventHandler(this.AddSettleBtn_Click);
			// 
			// SettingBtn
			// 
			this.SettingBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.SettingBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SettingBtn.Location = new System.Drawing.Point(854, 3);
			this.SettingBtn.Name = "SettingBtn";
			this.SettingBtn.Size = new System.Drawing.Size(128, 42);
			this.SettingBtn.TabIndex = 0;
			this.SettingBtn.Text = "設定";
			this.SettingBtn.UseVisualStyleBackColor = true;
			this.SettingBtn.Click += new System.EventHandler(this.SettingBtn_Click);
			// 
			// SelectMonthCtl
			// 
			this.SelectMonthCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MainTbl.SetColumnSpan(this.SelectMonthCtl, 2);
			this.SelectMonthCtl.Location = new System.Drawing.Point(3, 3);
			this.SelectMonthCtl.Name = "SelectMonthCtl";
			this.SelectMonthCtl.SelectText = "表示";
			this.SelectMonthCtl.Size = new System.Drawing.Size(987, 44);
			this.SelectMonthCtl.TabIndex = 1;
			this.SelectMonthCtl.Target = new System.DateTime(2018, 3, 1, 0, 0, 0, 0);
			this.SelectMonthCtl.SelectClicked += new System.EventHandler(this.SelectMonthCtl_SelectClicked);
			this.SelectMonthCtl.TargetChanged += new App.UserControls.SelectMonthControl.TargetChangedHandler(this.SelectMonthCtl_TargetChanged);
			// 
			// TabCtl
			// 
			this.TabCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TabCtl.Controls.Add(this.SummaryPage);
			this.TabCtl.Controls.Add(this.PaymentPage);
			this.TabCtl.Controls.Add(this.IncomePage);
			this.TabCtl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TabCtl.Location = new System.Drawing.Point(3, 53);
			this.TabCtl.Name = "TabCtl";
			this.TabCtl.SelectedIndex = 0;
			this.TabCtl.Size = new System.Drawing.Size(987, 564);
			this.TabCtl.TabIndex = 0;
			// 
			// SummaryPage
			// 
			this.SummaryPage.Controls.Add(this.SummaryTbl);
			this.SummaryPage.Location = new System.Drawing.Point(4, 37);
			this.SummaryPage.Name = "SummaryPage";
			this.SummaryPage.Padding = new System.Windows.Forms.Padding(3);
			this.SummaryPage.Size = new System.Drawing.Size(979, 523);
			this.SummaryPage.TabIndex = 0;
			this.SummaryPage.Text = "概要";
			this.SummaryPage.UseVisualStyleBackColor = true;
			// 
			// SummaryTbl
			// 
			this.SummaryTbl.ColumnCount = 2;
			this.SummaryTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.SummaryTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.SummaryTbl.Controls.Add(this.PaymentCtl, 0, 0);
			this.SummaryTbl.Controls.Add(this.IncomeCtl, 1, 0);
			this.SummaryTbl.Controls.Add(this.GraphCtl, 1, 1);
			this.SummaryTbl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SummaryTbl.Location = new System.Drawing.Point(3, 3);
			this.SummaryTbl.Name = "SummaryTbl";
			this.SummaryTbl.RowCount = 2;
			this.SummaryTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.SummaryTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.SummaryTbl.Size = new System.Drawing.Size(973, 517);
			this.SummaryTbl.TabIndex = 0;
			// 
			// PaymentCtl
			// 
			this.PaymentCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PaymentCtl.Location = new System.Drawing.Point(3, 3);
			this.PaymentCtl.Name = "PaymentCtl";
			this.SummaryTbl.SetRowSpan(this.PaymentCtl, 2);
			this.PaymentCtl.Size = new System.Drawing.Size(480, 511);
			this.PaymentCtl.TabIndex = 1;
			// 
			// IncomeCtl
			// 
			this.IncomeCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.IncomeCtl.Location = new System.Drawing.Point(489, 3);
			this.IncomeCtl.Name = "IncomeCtl";
			this.IncomeCtl.Size = new System.Drawing.Size(481, 124);
			this.IncomeCtl.TabIndex = 2;
			// 
			// GraphCtl
			// 
			this.GraphCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GraphCtl.Location = new System.Drawing.Point(492, 137);
			this.GraphCtl.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.GraphCtl.Name = "GraphCtl";
			this.GraphCtl.Size = new System.Drawing.Size(475, 373);
			this.GraphCtl.TabIndex = 3;
			this.GraphCtl.Title = "支出比率";
			// 
			// PaymentPage
			// 
			this.PaymentPage.Controls.Add(this.SettlementDetailCtl);
			this.PaymentPage.Location = new System.Drawing.Point(4, 37);
			this.PaymentPage.Name = "PaymentPage";
			this.PaymentPage.Padding = new System.Windows.Forms.Padding(3);
			this.PaymentPage.Size = new System.Drawing.Size(979, 523);
			this.PaymentPage.TabIndex = 1;
			this.PaymentPage.Text = "支出明細";
			this.PaymentPage.UseVisualStyleBackColor = true;
			// 
			// SettlementDetailCtl
			// 
			this.SettlementDetailCtl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SettlementDetailCtl.Location = new System.Drawing.Point(3, 3);
			this.SettlementDetailCtl.Name = "SettlementDetailCtl";
			this.SettlementDetailCtl.Size = new System.Drawing.Size(973, 517);
			this.SettlementDetailCtl.TabIndex = 0;
			// 
			// IncomePage
			// 
			this.IncomePage.Controls.Add(this.IncomeDetailCtl);
			this.IncomePage.Location = new System.Drawing.Point(4, 37);
			this.IncomePage.Name = "IncomePage";
			this.IncomePage.Size = new System.Drawing.Size(979, 523);
			this.IncomePage.TabIndex = 2;
			this.IncomePage.Text = "収入明細";
			this.IncomePage.UseVisualStyleBackColor = true;
			// 
			// IncomeDetailCtl
			// 
			this.IncomeDetailCtl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IncomeDetailCtl.Location = new System.Drawing.Point(0, 0);
			this.IncomeDetailCtl.Name = "IncomeDetailCtl";
			this.IncomeDetailCtl.Size = new System.Drawing.Size(979, 523);
			this.IncomeDetailCtl.TabIndex = 0;
			// 
			// MainPnl
			// 
			this.MainPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MainPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MainPnl.Controls.Add(this.MainTbl);
			this.MainPnl.Location = new System.Drawing.Point(3, 3);
			this.MainPnl.Name = "MainPnl";
			this.MainPnl.Size = new System.Drawing.Size(1002, 684);
			this.MainPnl.TabIndex = 5;
			// 
			// MainPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackButtonVisible = false;
			this.Controls.Add(this.MainPnl);
			this.Name = "MainPanel";
			this.Controls.SetChildIndex(this.BackBtn, 0);
			this.Controls.SetChildIndex(this.MainPnl, 0);
			this.MainTbl.ResumeLayout(false);
			this.MenuPnl.ResumeLayout(false);
			this.TabCtl.ResumeLayout(false);
			this.SummaryPage.ResumeLayout(false);
			this.SummaryTbl.ResumeLayout(false);
			this.PaymentPage.ResumeLayout(false);
			this.IncomePage.ResumeLayout(false);
			this.MainPnl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel MainTbl;
		private System.Windows.Forms.Panel MainPnl;
		private UserControls.SelectMonthControl SelectMonthCtl;
		private UserControls.PaymentSummaryControl PaymentCtl;
		private System.Windows.Forms.TabControl TabCtl;
		private System.Windows.Forms.TabPage SummaryPage;
		private System.Windows.Forms.TableLayoutPanel SummaryTbl;
		private System.Windows.Forms.TabPage PaymentPage;
		private System.Windows.Forms.TabPage IncomePage;
		private UserControls.IncomeTotalControl IncomeCtl;
		private UserControls.RatioGraphControl GraphCtl;
		private UserControls.SettlementDetailControl SettlementDetailCtl;
		private System.Windows.Forms.Panel MenuPnl;
		private System.Windows.Forms.Button SettingBtn;
		private System.Windows.Forms.Button AddSettleBtn;
		private System.Windows.Forms.Button RegistIncomeBtn;
		private UserControls.IncomeDetailControl IncomeDetailCtl;
		private System.Windows.Forms.Button YearlyBtn;
		private System.Windows.Forms.Button CSVBtn;
	}
}
