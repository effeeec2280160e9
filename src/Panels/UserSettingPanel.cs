/*
 * Edits the user list as rows in a list panel, tracks unsaved changes and writes them back through
 * the user data item. Showing the panel clears the edit flag and builds rows from the stored list.
 * Cache updates from the data item also rebuild the rows, but only while nothing is unsaved. Row
 * edits, default changes and added rows set Edited, which also enables the save button. Saving
 * sends every row in one update, moves the stored default user ID to the saved row and rebuilds
 * from the returned list; leaving with unsaved edits asks whether to save, discard or stay.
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
	/// ユーザ設定パネル
	/// </summary>
	public partial class UserSettingPanel : BasePanel
	{
		#region プロパティ

		/// <summary>
		/// ユーザデータ管理
		/// </summary>
		protected UserDataItem UserItem
		{
			get { return DataManager.DataItem<UserDataItem>("ユーザデータ管理"); }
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
				// Keeps the save button enabled exactly while there are unsaved edits.
				SaveBtn.Enabled = value;
			}
		}

		/// <summary>
		/// 表示中の行
		/// </summary>
		protected List<UserSettingControl> Rows
		{
			// Builds a new list on each read, so callers that add or remove items work on a
			// snapshot.
			get { return UserList.Items.Cast<UserSettingControl>().ToList(); }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserSettingPanel() : base()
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
			UserItem.CacheUpdated += (key, data) => { SetList(data); };
		}

		/// <summary>
		/// 表示時
		/// </summary>
		public override bool OnPanelShown(params object[] param)
		{
			Edited = false;
			SetList(UserItem.GetList());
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
					var result = dlg.ShowDialog(this);
					// Cancel keeps the panel open, No leaves it and drops the edits, and Yes falls
					// through to saving.
					if (result == DialogResult.Cancel) return false;
					else if (result == DialogResult.No) return true;
				}

				// A failed save leaves Edited true, so the return below keeps the panel open.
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
		protected void SetList(List<UserData> data)
		{
			MethodInvoker shaping = () =>
			{
				// Skipping while edits are pending stops a cache update from wiping out rows the
				// user has not saved.
				if (Edited) return;

				// 保存されたデフォルトが一覧に無ければID 1(GetDefaultIDと同じ)
				var defid = DataManager.SystemData.Get<ulong>("デフォルトユーザID");
				if (!data.Exists(udata => udata.ID == defid)) defid = 1;

				UserList.ClearItems();
				data.ForEach(udata => AddRow(udata, udata.ID == defid));
			};

			// Runs the rebuild on the UI thread even when this is called from another thread.
			if (InvokeRequired) Invoke(shaping);
			else shaping();
		}

		/// <summary>
		/// 行を追加する
		/// </summary>
		protected void AddRow(UserData data, bool isdefault)
		{
			var row = new UserSettingControl(data)
			{
				No = UserList.Items.Count + 1,
				// 「未指定」(ID 1)は変更・削除不可
				ReadOnly = data.ID == 1,
				IsDefault = isdefault,
			};
			row.SetEvent();
			row.Edited += (sender, e) => { Edited = true; };
			row.CheckedChanged += Row_CheckedChanged;
			UserList.AddItem(row);
		}

		/// <summary>
		/// 保存する
		/// </summary>
		protected void SaveData()
		{
			var item = UserItem;
			var rows = Rows;
			var list = rows.ConvertAll(row => row.Data);
			var defdata = rows.Find(row => row.IsDefault)?.Data;
			// IDs from before the save, used below to tell which returned row is the newly saved
			// default.
			var oldids = list.ConvertAll(udata => udata.ID);

			List<UserData> result = null;
			using (var dlg = new ProgressDialog((s, e) => { result = item.UpdateData(list); }) { Message = "保存中..." })
			{
				if (dlg.ShowDialog(this) == DialogResult.Abort)
				{
					using (var msg = new MessageDialog(dlg.Exception.Message))
						msg.ShowDialog(this);
					// On failure the rows and Edited stay as they were, so the save can be
					// retried.
					return;
				}
			}

			// For example, old IDs 1, 3 and 0 with a new default row named B, and a result holding
			// 1, 3 and 5 named B, stores 5.
			if (defdata != null)
			{
				// 新規行のIDは保存後の一覧から、以前に無かったIDで同じ名前のものを探す
				var def = (defdata.ID != 0) ? defdata : result.Find(udata => !oldids.Contains(udata.ID) && udata.Name == defdata.Name);
				if (def != null)
					DataManager.SystemData.Set("デフォルトユーザID", (ulong)def.ID);
			}

			Edited = false;
			SetList(result);
		}

		#endregion

		#region 行イベント

		/// <summary>
		/// デフォルトは常に1行だけにする
		/// </summary>
		private void Row_CheckedChanged(object sender, EventArgs e)
		{
			var target = sender as UserSettingControl;
			// Checking one row unchecks all the others, and unchecking the only checked row
			// re-checks it, so one default always remains.
			if (target.IsDefault)
				Rows.ForEach(row => { if (row != target) row.IsDefault = false; });
			else if (!Rows.Exists(row => row.IsDefault))
				target.IsDefault = true;

			Edited = true;
		}

		#endregion

		#region ボタンイベント

		private void AddBtn_Click(object sender, EventArgs e)
		{
			AddRow(new UserData { Name = string.Empty }, false);
			Edited = true;

			// 追加した行を見える位置に出す
			var added = Rows.Last();
			(added.Parent as ScrollableControl).ScrollControlIntoView(added);
		}

		private void DeleteBtn_Click(object sender, EventArgs e)
		{
			var rows = UserList.SelectedItems.Cast<UserSettingControl>().Where(row => row.Data.ID != 1).ToList();
			if (rows.Count < 1) return;

			// 未保存の新規行(ID 0)は一覧から除くだけ
			var ids = rows.Where(row => row.Data.ID != 0).Select(row => row.Data.ID).ToList();
			rows.ForEach(row => UserList.RemoveItem(row));

			if (ids.Count > 0)
			{
				var item = UserItem;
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
			// Renumbers from 1 so the row numbers stay contiguous after removal.
			Rows.ForEach(row => row.No = no++);

			// デフォルトの行を削除した場合は「未指定」(ID 1)に戻す
			if (!Rows.Exists(row => row.IsDefault))
				Rows.Find(row => row.Data.ID == 1).IsDefault = true;
		}

		private void SaveBtn_Click(object sender, EventArgs e)
		{
			SaveData();
		}

		#endregion
	}
}
