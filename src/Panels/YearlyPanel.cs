/*
 * Shows one fiscal year of settlements and income as a summary tab, a monthly balance graph and
 * per-category ratio graphs. Initialize subscribes to the settlement and income items so any
 * DataUpdated reloads the view. Activating the panel, unless it is returning through history,
 * selects today's fiscal year and loads it. SetData runs the loading inside a ProgressDialog: the
 * worker gathers each month's records for the selected year, totals them per category and per
 * month, then marshals the results onto the UI thread to fill the five display controls.
 */
using Common.Dialog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.Panels
{
    /// <summary>
    /// パネルクラス
    /// </summary>
    public class YearlyPanel : Common.Panels.BasePanel
    {
        #region メンバ変数
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// メインテーブル
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Table;

        /// <summary>
        /// タブコントロール
        /// </summary>
        private System.Windows.Forms.TabControl TabCtl;

        /// <summary>
        /// 概要ページ
        /// </summary>
        private System.Windows.Forms.TabPage SummaryPage;

        /// <summary>
        /// 概要テーブル
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel SummaryTbl;

        /// <summary>
        /// 年度選択コントロール
        /// </summary>
        private UserControls.SelectYearControl SelectYearCtl;

        /// <summary>
        /// 支出サマリコントロール
        /// </summary>
        private UserControls.PaymentSummaryControl PaymentSummaryCtl;

        /// <summary>
        /// 収入サマリコントロール
        /// </summary>
        private UserControls.IncomeSummaryControl IncomeSummaryCtl;

        /// <summary>
        /// バランスグラフページ
        /// </summary>
        private System.Windows.Forms.TabPage BalanceGraphPage;

        /// <summary>
        /// バランスグラフのコントロール
        /// </summary>
        private UserControls.BalanceGraphControl BalanceGraphCtl;

        /// <summary>
        /// バランスグラフテーブル
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel BalanceTable;

        /// <summary>
        /// 比率グラフページ
        /// </summary>
        private System.Windows.Forms.TabPage RatioGraphPage;

        /// <summary>
        /// 比率グラフテーブル
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel RatioTable;

        /// <summary>
        /// 支出比率グラフコントロール
        /// </summary>
        private UserControls.RatioGraphControl PaymentGraphCtl;

        /// <summary>
        /// 収入比率グラフコントロール
        /// </summary>
        private UserControls.RatioGraphControl IncomeGraphCtl;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YearlyPanel()
        {
            // Only the designer layout is built here; data subscriptions are made in Initialize.
            this.InitializeComponent();
        }
        #endregion

        #region イベント
        #region データ関連
        /// <summary>
        /// 初期化
        /// </summary>
        public override void Initialize()
        {
            // データマネージャの取得
            var manager = this.DataManager;

            // 精算データ
            var settledata = manager.DataItem<Data.SettlementDataItem>("精算データ管理");
            // Both subscriptions call SetData, so a change to either item rebuilds every tab for
            // the year currently selected.
            settledata.DataUpdated += (sender, e) => { this.SetData(); };

            // 収入データ
            var incomedata = manager.DataItem<Data.IncomeDataItem>("収入データ管理");
            incomedata.DataUpdated += (sender, e) => { this.SetData(); };
        }
        #endregion

        #region パネル有効時
        /// <summary>
        /// パネル有効時
        /// </summary>
        /// <param name="isHistoryBacking">履歴に戻っているか</param>
        /// <param name="param">パネルパラメータ</param>
        /// <returns>画面遷移できるかどうか</returns>
        public override bool OnPanelActive(bool isHistoryBacking, params object[] param)
        {
            // When returning through history, the previously selected year and displayed data are
            // left as they were.
            if (isHistoryBacking) {
                return true;
            }

            //------------------
            // 選択コントロール
            //------------------
            this.SelectYearCtl.Year = Common.Util.Convert.DateTime.GetFiscalYear(DateTime.Today);
            
            // データセット
            this.SetData();

            // The transition is allowed in both branches.
            return true;
        }
        #endregion

        #region データ表示
        /// <summary>
        /// データ表示
        /// </summary>
        protected void SetData()
        {
            // The delegate is the ProgressDialog's background work. It reads e.Argument as an
            // object array whose first element is the dialog itself, and uses it to change the
            // message.
            using (ProgressDialog dlg = new ProgressDialog(delegate (object sender, DoWorkEventArgs e) {

                // データマネージャの取得
                var manager = this.DataManager;

                // 対象年のデータ処理
                var scategorydata = manager.DataItem<Data.SettleCategoryDataItem>("精算カテゴリデータ管理");
                var scategorylist = scategorydata.GetList();
                var icategorydata = manager.DataItem<Data.IncomeCategoryDataItem>("収入カテゴリデータ管理");
                var icategorylist = icategorydata.GetList();

                var settledata = manager.DataItem<Data.SettlementDataItem>();
                var slistlist = new List<List<Data.SettlementData>>();

                var incomedata = manager.DataItem<Data.IncomeDataItem>();
                var ilistlist = new List<List<Data.IncomeData>>();

                List<string> labellist = new List<string>();
                // Steps one month at a time from the target's start to its end. For example, a
                // start of April 1 and an end of March 31 gives twelve passes labelled 4月 through
                // 3月. Each pass adds that month's settlement and income lists at the same index.
                for (DateTime d = this.SelectYearCtl.Target.StartDate; d <= this.SelectYearCtl.Target.EndDate; d = d.AddMonths(1)) {
                    labellist.Add(d.ToString("M月"));
                    slistlist.Add(settledata.GetList(d));
                    ilistlist.Add(incomedata.GetList(d));
                }

                // ユーザデータ
                var userdata = manager.DataItem<Data.UserDataItem>();
                var userlist = userdata.GetList();

                // 合計
                var scount = slistlist.Sum(list => list.Count);
                // With no settlement records at all the total is set to 0 directly; otherwise
                // every PayAmount of every month is summed.
                decimal sallamount = scount < 1 ? 0 : slistlist.Sum(list => list.Sum(data => data.PayAmount));
                var icount = ilistlist.Sum(list => list.Count);
                decimal iallamount = icount < 1 ? 0 : ilistlist.Sum(list => list.Sum(data => data.Amount));

                // 表示用データ
                Dictionary<ulong, decimal> sdic = new Dictionary<ulong, decimal>();
                // Every listed category starts at 0, so categories with no records still appear in
                // the summary and graph data.
                scategorylist.ForEach(category => {
                    sdic[category.ID] = 0;
                });
                slistlist.ForEach(list => {
                    list.ForEach(settle => {
                        // A record whose CategoryID is not among the listed categories is counted
                        // under ID 1. For example, with categories 1 and 2, a payment of 500 in
                        // category 7 raises sdic[1] by 500.
                        if (sdic.ContainsKey(settle.CategoryID)) {
                            sdic[settle.CategoryID] += settle.PayAmount;
                        } else {
                            sdic[1] += settle.PayAmount;
                        }
                    });
                });
                Dictionary<ulong, decimal> idic = new Dictionary<ulong, decimal>();
                icategorylist.ForEach(category => {
                    idic[category.ID] = 0;
                });
                ilistlist.ForEach(list => {
                    list.ForEach(income => {
                        // Income follows the same rule: amounts in unlisted categories are added
                        // to entry 1.
                        if (idic.ContainsKey(income.CategoryID)) {
                            idic[income.CategoryID] += income.Amount;
                        } else {
                            idic[1] += income.Amount;
                        }
                    });
                });
                // Per-month totals in the same order as labellist, so index 0 is the first month
                // of the year. A month with no records gives 0.
                var slist = slistlist.ConvertAll(list => list.Sum(data => data.PayAmount));
                var ilist = ilistlist.ConvertAll(list => list.Sum(data => data.Amount));

                // 構築中...
                ((e.Argument as object[])[0] as ProgressDialog).SetMessage("構築中...");

                // 表示設定
                Invoke((MethodInvoker)delegate {
                    // サマリ
                    this.PaymentSummaryCtl.SetData(scategorylist, sdic, sallamount);
                    // Each summary gets its category list, the per-category totals and the year
                    // total computed above.
                    this.IncomeSummaryCtl.SetData(icategorylist, idic, iallamount);

                    // バランスグラフ
                    this.BalanceGraphCtl.SetData(labellist, ilist, slist);

                    // 比率グラフ
                    this.PaymentGraphCtl.SetData(scategorylist, sdic);
                    // The ratio graphs get the same per-category totals as the summaries, without
                    // the year total.
                    this.IncomeGraphCtl.SetData(icategorylist, idic);
                });
            }, null)) {
                // This message shows while the worker runs. ShowDialog is made on the UI thread,
                // going through Invoke when SetData is reached from another thread.
                dlg.Message = "取得中...";
                if (InvokeRequired) {
                    Invoke((MethodInvoker)delegate {
                        dlg.ShowDialog(this);
                    });
                } else {
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 年選択クリック
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void SelectYearCtl_SelectClicked(object sender, EventArgs e)
        {
            // Reloads for whatever year the control holds at the moment of the click.
            this.SetData();
        }
        #endregion
        #endregion

        #region コンポーネント破棄
        /// <summary>
        /// コンポーネント破棄
        /// </summary>
        /// <param name="disposing">破棄中ならtrue、破棄されていないならfalse</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base panel then
            // disposes in both cases.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ##### Windowsフォーム デザイナで生成されたコード #####
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Table = new System.Windows.Forms.TableLayoutPanel();
            this.TabCtl = new System.Windows.Forms.TabControl();
            this.SummaryPage = new System.Windows.Forms.TabPage();
            this.SummaryTbl = new System.Windows.Forms.TableLayoutPanel();
            this.BalanceGraphPage = new System.Windows.Forms.TabPage();
            this.BalanceTable = new System.Windows.Forms.TableLayoutPanel();
            this.RatioGraphPage = new System.Windows.Forms.TabPage();
            this.RatioTable = new System.Windows.Forms.TableLayoutPanel();
            this.PaymentSummaryCtl = new App.UserControls.PaymentSummaryControl();
            this.IncomeSummaryCtl = new App.UserControls.IncomeSummaryControl();
            this.BalanceGraphCtl = new App.UserControls.BalanceGraphControl();
            this.PaymentGraphCtl = new App.UserControls.RatioGraphControl();
            this.IncomeGraphCtl = new App.UserControls.RatioGraphControl();
            this.SelectYearCtl = new App.UserControls.SelectYearControl();
            this.Table.SuspendLayout();
            this.TabCtl.SuspendLayout();
            this.SummaryPage.SuspendLayout();
            this.SummaryTbl.SuspendLayout();
            this.BalanceGraphPage.SuspendLayout();
            this.BalanceTable.SuspendLayout();
            this.RatioGraphPage.SuspendLayout();
            this.RatioTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // Table
            // 
            this.Table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Table.ColumnCount = 1;
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Table.Controls.Add(this.TabCtl, 0, 1);
            this.Table.Controls.Add(this.SelectYearCtl, 0, 0);
            this.Table.Location = new System.Drawing.Point(3, 3);
            this.Table.Name = "Table";
            this.Table.RowCount = 2;
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Table.Size = new System.Drawing.Size(1002, 624);
            this.Table.TabIndex = 1;
            // 
            // TabCtl
            // 
            this.TabCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtl.Controls.Add(this.SummaryPage);
            this.TabCtl.Controls.Add(this.BalanceGraphPage);
            this.TabCtl.Controls.Add(this.RatioGraphPage);
            this.TabCtl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TabCtl.Location = new System.Drawing.Point(3, 53);
            this.TabCtl.Name = "TabCtl";
            this.TabCtl.SelectedIndex = 0;
            this.TabCtl.Size = new System.Drawing.Size(996, 568);
            this.TabCtl.TabIndex = 1;
            // 
            // SummaryPage
            // 
            this.SummaryPage.Controls.Add(this.SummaryTbl);
            this.SummaryPage.Location = new System.Drawing.Point(4, 37);
            this.SummaryPage.Name = "SummaryPage";
            this.SummaryPage.Padding = new System.Windows.Forms.Padding(3);
            this.SummaryPage.Size = new System.Drawing.Size(988, 527);
            this.SummaryPage.TabIndex = 0;
            this.SummaryPage.Text = "概要";
            this.SummaryPage.UseVisualStyleBackColor = true;
            // 
            // SummaryTbl
            // 
            this.SummaryTbl.ColumnCount = 2;
            this.SummaryTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SummaryTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SummaryTbl.Controls.Add(this.PaymentSummaryCtl, 0, 0);
            this.SummaryTbl.Controls.Add(this.IncomeSummaryCtl, 1, 0);
            this.SummaryTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummaryTbl.Location = new System.Drawing.Point(3, 3);
            this.SummaryTbl.Name = "SummaryTbl";
            this.SummaryTbl.RowCount = 1;
            this.SummaryTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 521F));
            this.SummaryTbl.Size = new System.Drawing.Size(982, 521);
            this.SummaryTbl.TabIndex = 0;
            // 
            // BalanceGraphPage
            // 
            this.BalanceGraphPage.Controls.Add(this.BalanceTable);
            this.BalanceGraphPage.Location = new System.Drawing.Point(4, 37);
            this.BalanceGraphPage.Name = "BalanceGraphPage";
            this.BalanceGraphPage.Padding = new System.Windows.Forms.Padding(3);
            this.BalanceGraphPage.Size = new System.Drawing.Size(988, 527);
            this.BalanceGraphPage.TabIndex = 2;
            this.BalanceGraphPage.Text = "グラフ(バランス)";
            this.BalanceGraphPage.UseVisualStyleBackColor = true;
            // 
            // BalanceTable
            // 
            this.BalanceTable.ColumnCount = 1;
            this.BalanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BalanceTable.Controls.Add(this.BalanceGraphCtl, 0, 0);
            this.BalanceTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BalanceTable.Location = new System.Drawing.Point(3, 3);
            this.BalanceTable.Name = "BalanceTable";
            this.BalanceTable.RowCount = 1;
            this.BalanceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BalanceTable.Size = new System.Drawing.Size(982, 521);
            this.BalanceTable.TabIndex = 1;
            // 
            // RatioGraphPage
            // 
            this.RatioGraphPage.Controls.Add(this.RatioTable);
            this.RatioGraphPage.Location = new System.Drawing.Point(4, 37);
            this.RatioGraphPage.Name = "RatioGraphPage";
            this.RatioGraphPage.Padding = new System.Windows.Forms.Padding(3);
            this.RatioGraphPage.Size = new System.Drawing.Size(988, 527);
            this.RatioGraphPage.TabIndex = 3;
            this.RatioGraphPage.Text = "グラフ(比率)";
            this.RatioGraphPage.UseVisualStyleBackColor = true;
            // 
            // RatioTable
            // 
            this.RatioTable.ColumnCount = 2;
            this.RatioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.RatioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.RatioTable.Controls.Add(this.PaymentGraphCtl, 0, 0);
            this.RatioTable.Controls.Add(this.IncomeGraphCtl, 0, 0);
            this.RatioTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RatioTable.Location = new System.Drawing.Point(3, 3);
            this.RatioTable.Name = "RatioTable";
            this.RatioTable.RowCount = 1;
            this.RatioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.RatioTable.Size = new System.Drawing.Size(982, 521);
            this.RatioTable.TabIndex = 0;
            // 
            // PaymentSummaryCtl
            // 
            this.PaymentSummaryCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PaymentSummaryCtl.Location = new System.Drawing.Point(3, 3);
            this.PaymentSummaryCtl.Name = "PaymentSummaryCtl";
            this.PaymentSummaryCtl.Size = new System.Drawing.Size(485, 515);
            this.PaymentSummaryCtl.TabIndex = 0;
            // 
            // IncomeSummaryCtl
            // 
            this.IncomeSummaryCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IncomeSummaryCtl.Location = new System.Drawing.Point(494, 3);
            this.IncomeSummaryCtl.Name = "IncomeSummaryCtl";
            this.IncomeSummaryCtl.Size = new System.Drawing.Size(485, 515);
            this.IncomeSummaryCtl.TabIndex = 1;
            // 
            // BalanceGraphCtl
            // 
            this.BalanceGraphCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BalanceGraphCtl.Location = new System.Drawing.Point(6, 7);
            this.BalanceGraphCtl.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.BalanceGraphCtl.Name = "BalanceGraphCtl";
            this.BalanceGraphCtl.Size = new System.Drawing.Size(970, 507);
            this.BalanceGraphCtl.TabIndex = 0;
            // 
            // PaymentGraphCtl
            // 
            this.PaymentGraphCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PaymentGraphCtl.Location = new System.Drawing.Point(494, 3);
            this.PaymentGraphCtl.Name = "PaymentGraphCtl";
            this.PaymentGraphCtl.Size = new System.Drawing.Size(485, 515);
            this.PaymentGraphCtl.TabIndex = 3;
            this.PaymentGraphCtl.Title = "支出比率";
            // 
            // IncomeGraphCtl
            // 
            this.IncomeGraphCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IncomeGraphCtl.Location = new System.Drawing.Point(3, 3);
            this.IncomeGraphCtl.Name = "IncomeGraphCtl";
            this.IncomeGraphCtl.Size = new System.Drawing.Size(485, 515);
            this.IncomeGraphCtl.TabIndex = 4;
            this.IncomeGraphCtl.Title = "収入比率";
            // 
            // SelectYearCtl
            // 
            this.SelectYearCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectYearCtl.Location = new System.Drawing.Point(3, 3);
            this.SelectYearCtl.Name = "SelectYearCtl";
            this.SelectYearCtl.SelectText = "表示";
            this.SelectYearCtl.Size = new System.Drawing.Size(996, 44);
            this.SelectYearCtl.TabIndex = 2;
            this.SelectYearCtl.Year = 1753;
            this.SelectYearCtl.SelectClicked += new System.EventHandler(this.SelectYearCtl_SelectClicked);
            // 
            // YearlyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Table);
            this.Name = "YearlyPanel";
            this.Controls.SetChildIndex(this.BackBtn, 0);
            this.Controls.SetChildIndex(this.Table, 0);
            this.Table.ResumeLayout(false);
            this.TabCtl.ResumeLayout(false);
            this.SummaryPage.ResumeLayout(false);
            this.SummaryTbl.ResumeLayout(false);
            this.BalanceGraphPage.ResumeLayout(false);
            this.BalanceTable.ResumeLayout(false);
            this.RatioGraphPage.ResumeLayout(false);
            this.RatioTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
