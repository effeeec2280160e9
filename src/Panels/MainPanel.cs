/*
 * Shows the selected month's spending and income as a summary, a per-category ratio graph and two
 * detail lists, and switches to other panels by name from the menu buttons and edit requests.
 * SetData is the single reload path: it runs on forward activation, on the month control's select
 * button, and whenever settlement or income data reports an update. It reads categories, users and
 * the month's records, totals them, then pushes the results into the child controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Dialog;
using Common.Panels;
using App.Data;
using App.Dialog;

namespace App.Panels
{
	/// <summary>
	/// メインパネル
	/// </summary>
	public partial class MainPanel : BasePanel
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainPanel() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 初期化イベント
		/// </summary>
		/// <remarks>アプリ起動時に１度だけ呼ばれます。</remarks>
		public override void Initialize()
		{
			// The detail controls are initialised before their EditButtonClicked events are
			// subscribed. Each edit request passes the chosen record to the registration panel as
			// a view parameter.
			this.SettlementDetailCtl.Initialize();
			this.IncomeDetailCtl.Initialize();

			//精算データの編集要求
			this.SettlementDetailCtl.EditButtonClicked += (sender, settle) =>
			{
				this.ChangeView(nameof(RegistSettlePanel), settle);
			};

			//収入データの編集要求
			this.IncomeDetailCtl.EditButtonClicked += (sender, income) =>
			{
				this.ChangeView(nameof(RegistIncomePanel), income);
			};

			//データ更新時のイベントを登録
			this.DataManager.DataItem<SettlementDataItem>("精算データ管理").DataUpdated += (sender, e) => this.SetData();
			this.DataManager.DataItem<IncomeDataItem>("収入データ管理").DataUpdated += (sender, e) => this.SetData();
		}

		/// <summary>
		/// パネル表示イベント
		/// </summary>
		/// <returns>確定（true:表示する、false:表示しない）</returns>
		/// <remarks>同じパネルが表示要求されるたびに実行されます。</remarks>
		public override bool OnPanelShown(params object[] param)
		{
			// This runs on every show request and always accepts it; reloading is left to
			// OnPanelActive.
			this.SettlementDetailCtl.Shown();
			this.IncomeDetailCtl.Shown();

			return true;
		}

		/// <summary>
		/// パネルアクティブイベント
		/// </summary>
		/// <param name="isHistoryBacking">最新の履歴かどうか（true:戻り操作、false:フォワード操作）</param>
		/// <returns>確定（true:アクティブにする、false:アクティブにしない）</returns>
		/// <remarks>
		/// フォワードする際にパネル所持者から呼ばれます。
		/// その際、isHistoryBackingはfalseです。</remarks>
		/// 履歴内でアクティブにする際にパネル所持者から呼ばれます。
		/// その際、isHistoryBackingはtrueです。
		public override bool OnPanelActive(bool isHistoryBacking, params object[] param)
		{
			//グラフをまたアクティブにさせたら処理が止まるので回避
			if (isHistoryBacking) return true;

			// A forward activation resets the month to today before reloading, so a month chosen
			// earlier is discarded.
			this.SelectMonthCtl.Target = DateTime.Now.Date;

			this.SetData();

			return true;
		}

		/// <summary>
		/// パネル非アクティブイベント
		/// </summary>
		/// <param name="isHistoryBacking">最新の履歴かどうか（true:戻り操作、false:フォワード操作）</param>
		/// <returns>確定（true:非アクティブにする、false:非アクティブにしない）</returns>
		/// <remarks>
		/// フォワードする際にパネル所持者から呼ばれます。
		/// その際、isHistoryBackingはfalseです。</remarks>
		/// 履歴内でアクティブにする際にパネル所持者から呼ばれます。
		/// その際、isHistoryBackingはtrueです。
		public override bool OnPanelDeactive(bool isHistoryBacking)
		{
			this.SettlementDetailCtl.Deactive();
			this.IncomeDetailCtl.Deactive();

			return true;
		}

		/// <summary>
		/// 選択月の収支データを設定する
		/// </summary>
		protected void SetData()
		{
			//メッセージ付きプログレスバー
			using (var dlg = new ProgressDialog(
				(sender, e) =>
				{
					var settleCategoryDataItem = this.DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
					List<CategoryData> scategorylist = settleCategoryDataItem.GetList();
					var incomeCategoryDataItem = this.DataManager.DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");
					List<CategoryData> icategorylist = incomeCategoryDataItem.GetList();
					var settlementDataItem = this.DataManager.DataItem<SettlementDataItem>();
					// Settlements and incomes are fetched for the value of SelectMonthCtl.Target
					// at the moment the work delegate runs.
					List<SettlementData> settlelist = settlementDataItem.GetList(this.SelectMonthCtl.Target);
					var incomeDataItem = this.DataManager.DataItem<IncomeDataItem>();
					List<IncomeData> incomelist = incomeDataItem.GetList(this.SelectMonthCtl.Target);
					var userDataItem = this.DataManager.DataItem<UserDataItem>();
					List<UserData> userlist = userDataItem.GetList();

					//支出金額の合計値を集計
					decimal allamount = (settlelist.Count < 1) ? 0m : settlelist.Sum(settle => settle.PayAmount);

					// Every known category ID starts at zero, so categories with no spending still
					// get an entry. A settlement whose category is not in the list is added to ID
					// 1. For example, with categories 1 and 2, a 300 settlement under category 5
					// makes dic[1] 300.
					var dic = new Dictionary<ulong, decimal>();
					scategorylist.ForEach(category => dic[category.ID] = 0m);
					settlelist.ForEach(
						settle =>
						{
							if (dic.ContainsKey(settle.CategoryID))
								dic[settle.CategoryID] += settle.PayAmount;
							else
								dic[1] += settle.PayAmount;
						});

					//収入金額の合計値を集計
					decimal allincome = (incomelist.Count < 1) ? 0m : incomelist.Sum(data => data.Amount);

					(((object[])e.Argument)[0] as ProgressDialog).SetMessage("構築中...");
					// Control updates are marshalled with Invoke onto the panel's thread, because
					// the totals are built inside the progress dialog's work delegate.
					this.Invoke((MethodInvoker)(
						() =>
						{
							this.PaymentCtl.SetData(scategorylist, dic, allamount);
							this.GraphCtl.SetData(scategorylist, dic);
							this.IncomeCtl.SetData(allincome);
							this.SettlementDetailCtl.SetData(scategorylist, settlelist, userlist);
							this.IncomeDetailCtl.SetData(icategorylist, incomelist, userlist);
						}));
				}, null))
			{
				dlg.Message = "取得中...";
				// SetData is reached from data-update handlers as well as from UI events, so the
				// modal dialog is shown through Invoke when the call arrives off the panel's
				// thread.
				if (this.InvokeRequired)
					this.Invoke((MethodInvoker)(() => dlg.ShowDialog(this)));
				else
					dlg.ShowDialog(this);      //UI処理する場合は非同期で処理できない
			}
		}


		//選択年月
		private void SelectMonthCtl_SelectClicked(object sender, EventArgs e)
		{
			this.SetData();
		}

		//設定ボタン
		private void SettingBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(SettingPanel));
		}

		/// <summary>
		/// Changing the month only retargets the detail lists. The summary and totals reload only
		/// when the select button raises SelectClicked.
		/// </summary>
		private void SelectMonthCtl_TargetChanged(object sender, DateTime target)
		{
			this.SettlementDetailCtl.SetTarget(target);
			this.IncomeDetailCtl.SetTarget(target);
		}

		private void AddSettleBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(RegistSettlePanel));
		}

		private void RegistIncomeBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(RegistIncomePanel));
		}

		private void YearlyBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(YearlyPanel));
		}

		private void CSVBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(CSVMenuPanel));
		}
	}
}
