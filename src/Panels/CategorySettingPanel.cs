/*
 * Edits the category list held by the data item named by ItemName, with one CategorySettingControl
 * row per category. Edited marks unsaved changes: it enables SaveBtn and stops SetList from
 * rebuilding, so cache updates and reloads never overwrite the user's edits. Saving and deleting
 * run inside a ProgressDialog. Leaving the panel with changes asks whether to save first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common.Dialog;
using Common.Panels;

using App.Data;
using App.UserControls;

namespace App.Panels
{
	/// <summary>
	/// カテゴリ設定パネル
	/// </summary>
	/// <remarks>精算カテゴリと収入カテゴリの両方で使用する(ItemNameで切り替える)</remarks>
	public partial class CategorySettingPanel : BasePanel
	{
		#region プロパティ

		/// <summary>
		/// カテゴリデータ管理名
		/// </summary>
		protected string m_itemname;
		/// <summary>
		/// カテゴリデータ管理名
		/// </summary>
		public string ItemName
		{
			// This property is write-only and must be set before Initialize, because CategoryItem
			// resolves the data item from it.
			set { m_itemname = value; }
		}

		/// <summary>
		/// カテゴリデータ管理
		/// </summary>
		protected SettleCategoryDataItem CategoryItem
		{
			get { return DataManager.DataItem<SettleCategoryDataItem>(m_itemname); }
		}

		/// <summary>
		/// 未保存の変更有無
		/// </summary>
		protected bool m_edited;
		/// <summary>
		/// 未保存の変更有無
		/// </summary>
		protected bool Edited
		{
			get { return m_edited; }
			set
			{
				m_edited = value;
				SaveBtn.Enabled = value;
			}
		}

		/// <summary>
		/// 表示中の行
		/// </summary>
		protected List<CategorySettingControl> Rows
		{
			// Builds a new list on every read, in display order.
			get { return CategoryList.Items.Cast<CategorySettingControl>().ToList(); }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CategorySettingPanel() : base()
		{
			InitializeComponent();
		}

		#endregion

		#region パネルイベント

		/// <summary>
		/// 初期化(DB接続前)
		/// </summary>
		public override void Initialize()
		{
			var item = CategoryItem;
			// SetList moves the rebuild onto the UI thread if this event fires on another thread.
			item.CacheUpdated += (key, data) =>
			{
				// 同じキャッシュファイルを共有する他のカテゴリの更新は無視する
				if (key == item.CacheKey)
					SetList(data);
			};
		}

		/// <summary>
		/// 表示時
		/// </summary>
		public override bool OnPanelShown(params object[] param)
		{
			// Edited is cleared first, because SetList skips the rebuild while Edited is true.
			Edited = false;
			SetList(CategoryItem.GetList());
			return true;
		}

		/// <summary>
		/// 非表示時
		/// </summary>
		public override bool OnPanelDeactive(bool isHistoryBacking)
		{
			if (Edited)
			{
				using (var dlg = new YesNoCancelDialog { Message = "変更が保存されていません。保存しますか？" })
				{
					// Cancel keeps the panel, No leaves and drops the edits, and Yes falls through
					// to SaveData.
					var result = dlg.ShowDialog(this);
					if (result == DialogResult.Cancel) return false;
					else if (result == DialogResult.No) return true;
				}

				SaveData();
			}

			// 保存に失敗した場合は留まる
			return !Edited;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 一覧を作り直す
		/// </summary>
		/// <remarks>未保存の変更がある間は作り直さない</remarks>
		protected void SetList(List<CategoryData> data)
		{
			MethodInvoker shaping = () =>
			{
				if (Edited) return;

				CategoryList.ClearItems();
				data.ForEach(cdata => AddRow(cdata));
			};

			// Invoke waits until the rebuild has finished on the UI thread.
			if (InvokeRequired) Invoke(shaping);
			else shaping();
		}

		/// <summary>
		/// 行を追加する
		/// </summary>
		protected void AddRow(CategoryData data)
		{
			// No is the 1-based position, for example 4 when three rows already exist.
			var row = new CategorySettingControl(data)
			{
				No = CategoryList.Items.Count + 1,
				// 「未指定」(ID 1)は変更・削除不可
				ReadOnly = data.ID == 1,
			};
			row.SetEvent();
			// A change in any row marks the panel as having unsaved changes.
			row.Edited += (sender, e) => { Edited = true; };
			CategoryList.AddItem(row);
		}

		/// <summary>
		/// 保存する
		/// </summary>
		protected void SaveData()
		{
			var item = CategoryItem;
			var list = Rows.ConvertAll(row => row.Data);
			// If UpdateData fails, the dialog ends with Abort and its exception message is shown.
			using (var dlg = new ProgressDialog((s, e) => { item.UpdateData(list); }) { Message = "保存中..." })
			{
				if (dlg.ShowDialog(this) == DialogResult.Abort)
				{
					using (var msg = new MessageDialog(dlg.Exception.Message))
						msg.ShowDialog(this);
					// Edited stays true, so OnPanelDeactive returns false and the user stays on
					// the panel.
					return;
				}
			}

			Edited = false;
			SetList(item.GetList());
		}

		#endregion

		#region ボタンイベント

		private void AddBtn_Click(object sender, EventArgs e)
		{
			// 並び順は現在の最大の次
			var order = Rows.Select(row => row.Data.Order).DefaultIfEmpty(0UL).Max() + 1;
			// Existing orders 1, 2 and 5 give 6; with no rows, DefaultIfEmpty supplies 0, giving
			// 1.
			AddRow(new CategoryData { Name = string.Empty, Order = order });
			Edited = true;

			// 追加した行を見える位置に出す
			var added = Rows.Last();
			(added.Parent as ScrollableControl).ScrollControlIntoView(added);
		}

		private void DeleteBtn_Click(object sender, EventArgs e)
		{
			// The ID 1 row is never deleted, even when it is selected.
			var rows = CategoryList.SelectedItems.Cast<CategorySettingControl>().Where(row => row.Data.ID != 1).ToList();
			if (rows.Count < 1) return;

			// 未保存の新規行(ID 0)は一覧から除くだけ
			var ids = rows.Where(row => row.Data.ID != 0).Select(row => row.Data.ID).ToList();
			rows.ForEach(row => CategoryList.RemoveItem(row));

			// Rows that were never saved need no database call, and deleting does not change
			// Edited.
			if (ids.Count > 0)
			{
				var item = CategoryItem;
				using (var dlg = new ProgressDialog((s, ev) => { item.RemoveData(ids); }) { Message = "削除中..." })
				{
					if (dlg.ShowDialog(this) == DialogResult.Abort)
					{
						using (var msg = new MessageDialog(dlg.Exception.Message))
							msg.ShowDialog(this);
					}
				}
			}

			var no = 1;
			// The rows are renumbered after removal, so rows 1 to 5 without row 2 become 1 to 4.
			Rows.ForEach(row => row.No = no++);
		}

		private void SaveBtn_Click(object sender, EventArgs e)
		{
			SaveData();
		}

		#endregion
	}
}
