/*
 * Lists detail records of one type in a grid, filters them, and applies edit, delete and bulk
 * category or user changes to the selected rows. A derived class supplies the data access and each
 * row's values and keys through the abstract members. SetTarget loads categories, records and
 * users inside a progress dialog and hands them to SetData. SetData stores them, rebuilds the
 * filter lists only when they changed, refills both combo boxes and calls ShowList. Each grid row
 * carries its record in Tag, which SelectedData reads back, and the update buttons run their
 * database call through DoWork without redrawing the grid themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common.Dialog;
using Common.Manager;

using App.Data;

namespace App.UserControls
{
    /// <summary>
    /// 明細コントロール（精算明細・収入明細の共通部分）
    /// </summary>
    /// <typeparam name="T">明細データの型</typeparam>
    /// <remarks>
    /// 明細の一覧、絞込、編集要求、カテゴリ・ユーザの一括変更、削除を行います。
    /// データの種類ごとの違いは派生クラスが抽象メンバで与えます。
    /// </remarks>
    public abstract partial class DetailControl<T> : UserControl
    {
        #region イベント

        /// <summary>
        /// 編集ボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="data">選択中の明細</param>
        public delegate void EditButtonClickedHandler(object sender, T data);

        /// <summary>
        /// 編集ボタン押下イベント
        /// </summary>
        public event EditButtonClickedHandler EditButtonClicked;

        #endregion

        #region メンバ

        /// <summary>カテゴリリスト</summary>
        protected List<CategoryData> m_categorylist = new List<CategoryData>();
        /// <summary>明細リスト</summary>
        protected List<T> m_datalist = new List<T>();
        /// <summary>ユーザリスト</summary>
        protected List<UserData> m_userlist = new List<UserData>();

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択中の明細（表示順）
        /// </summary>
        protected List<T> SelectedData
        {
            get
            {
                // Sorting by Index puts the records in grid order, so list[0] in the edit handler
                // is the topmost selected row.
                return DetailGrd.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index).Select(row => (T)row.Tag).ToList();
            }
        }

        #endregion

        #region 抽象メンバ

        /// <summary>指定月の明細リストを取得する（DBアクセス）</summary>
        protected abstract List<T> GetList(DateTime month);
        /// <summary>カテゴリリストを取得する（DBアクセス）</summary>
        protected abstract List<CategoryData> GetCategoryList();
        /// <summary>カテゴリを一括変更する（DBアクセス）</summary>
        protected abstract void CategoryUpdate(ulong categoryid, List<ulong> idlist);
        /// <summary>ユーザを一括変更する（DBアクセス）</summary>
        protected abstract void UserUpdate(ulong userid, List<ulong> idlist);
        /// <summary>明細を削除する（DBアクセス）</summary>
        protected abstract void RemoveData(List<ulong> idlist);
        /// <summary>一覧の1行分の値（派生クラスの列の並び）</summary>
        protected abstract object[] GetValues(T data);
        /// <summary>明細ID</summary>
        protected abstract ulong GetID(T data);
        /// <summary>項目名</summary>
        protected abstract string GetItemName(T data);
        /// <summary>カテゴリID</summary>
        protected abstract ulong GetCategoryID(T data);
        /// <summary>ユーザID</summary>
        protected abstract ulong GetUserID(T data);
        /// <summary>絞込に使う金額</summary>
        protected abstract decimal GetAmount(T data);

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected DetailControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <remarks>アプリ起動時に１度だけ呼ばれます（DB接続前のためDBにはアクセスしません）。</remarks>
        public void Initialize()
        {
            // Resets only the filter controls; the data lists stay empty until SetData is called.
            ItemNameFlt.Reset();
            CategoryFlt.Reset();
            UserFlt.Reset();
            AmountFlt.Reset();
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <remarks>前回の選択行へ誤って操作しないよう選択を解除します。</remarks>
        public void Shown()
        {
            DetailGrd.ClearSelection();
        }

        /// <summary>
        /// 非アクティブ
        /// </summary>
        /// <remarks>一覧は読取専用のため、保留中の編集はなく処理はありません。</remarks>
        public void Deactive()
        {
        }

        /// <summary>
        /// データを設定する（UIスレッドで呼ぶこと）
        /// </summary>
        public void SetData(List<CategoryData> categorylist, List<T> datalist, List<UserData> userlist)
        {
            // 作り直すと先頭が選択されて絞込条件が変わるため、リストが変わった時だけ作り直す
            if (!IsSameList(m_categorylist, categorylist)) CategoryFlt.CreateList(categorylist.ToArray());
            if (!IsSameList(m_userlist, userlist)) UserFlt.CreateList(userlist.ToArray());

            // Stored only after the comparisons above, which need the previous lists.
            m_categorylist = categorylist;
            m_datalist = datalist;
            m_userlist = userlist;

            // The combo boxes are rebuilt every time; CreateCombo keeps a selection whose item is
            // still present.
            CreateCombo(CategoryCmb, categorylist.ToArray());
            CreateCombo(UserCmb, userlist.ToArray());

            ShowList();
        }

        /// <summary>
        /// 対象月のデータを読み込んで設定する
        /// </summary>
        public void SetTarget(DateTime target)
        {
            List<CategoryData> categorylist = null;
            List<T> datalist = null;
            List<UserData> userlist = null;

            // The lambda fills the captured locals, which are read only after DoWork reports
            // success.
            var result = DoWork("取得中...", () =>
            {
                categorylist = GetCategoryList();
                datalist = GetList(target);
                userlist = DataManager.GetInstance().DataItem<UserDataItem>("ユーザデータ管理").GetList();
            });
            // On failure the error has already been shown, and the current lists and grid stay
            // unchanged.
            if (!result) return;

            SetData(categorylist, datalist, userlist);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// カテゴリ名を取得する（不明なIDは既定の名称）
        /// </summary>
        protected string GetCategoryName(ulong id)
        {
            // An unknown ID yields the Name of a default-constructed CategoryData.
            return (m_categorylist.Find(c => c.ID == id) ?? new CategoryData()).Name;
        }

        /// <summary>
        /// ユーザ名を取得する（不明なIDは既定の名称）
        /// </summary>
        protected string GetUserName(ulong id)
        {
            return (m_userlist.Find(u => u.ID == id) ?? new UserData()).Name;
        }

        /// <summary>
        /// 絞込条件に合う明細を日付順で一覧に表示する
        /// </summary>
        /// <remarks>行を追加すると先頭行が選択されるため、選択していない明細を操作しないよう選択を解除します。</remarks>
        protected void ShowList()
        {
            DetailGrd.Rows.Clear();
            // OrderBy with no key selector uses T's own comparison, so T must be comparable or
            // sorting more than one record throws.
            m_datalist.Where(IsMatched).OrderBy(data => data).ToList().ForEach(data =>
            {
                // Rows.Add returns the new row's index; the record goes into Tag so that a
                // selection maps back to it.
                DetailGrd.Rows[DetailGrd.Rows.Add(GetValues(data))].Tag = data;
            });
            DetailGrd.ClearSelection();
        }

        /// <summary>
        /// 絞込条件に合うか判定する
        /// </summary>
        protected bool IsMatched(T data)
        {
            // A disabled combo filter lets every record through, while an enabled one whose Item
            // is not the expected type gives a null ID that matches nothing. For example, a
            // category filter on ID 4 passes a record whose category is 4.
            return ItemNameFlt.IsMatched(GetItemName(data))
                && (!CategoryFlt.Enabled || (CategoryFlt.Item as CategoryData)?.ID == GetCategoryID(data))
                && (!UserFlt.Enabled || (UserFlt.Item as UserData)?.ID == GetUserID(data))
                && AmountFlt.IsMatched(GetAmount(data));
        }

        /// <summary>
        /// コンボボックスを作り直す（同じIDの選択は残す）
        /// </summary>
        protected void CreateCombo(ComboBox combo, object[] list)
        {
            var selected = combo.SelectedItem;
            combo.Items.Clear();
            combo.Items.AddRange(list);
            var index = (selected == null) ? -1 : combo.Items.IndexOf(selected);
            // If the old selection equals no new item, index is -1 and the first item is chosen;
            // an empty list stays at -1.
            combo.SelectedIndex = (index < 0 && combo.Items.Count > 0) ? 0 : index;
        }

        /// <summary>
        /// 並び・ID・表示名が同じリストか判定する
        /// </summary>
        protected static bool IsSameList<TItem>(List<TItem> lhs, List<TItem> rhs)
        {
            // Counts are compared first because Zip stops at the shorter list; elements must match
            // both by Equals and by ToString, so a renamed entry that is still Equal counts as
            // changed.
            return lhs.Count == rhs.Count && lhs.Zip(rhs, (l, r) => l.Equals(r) && l.ToString() == r.ToString()).All(same => same);
        }

        /// <summary>
        /// DB処理をプログレスダイアログで実行する（失敗時はエラーを表示）
        /// </summary>
        /// <returns>成功したか</returns>
        protected bool DoWork(string message, Action work)
        {
            using (var dlg = new ProgressDialog((sender, e) => work()) { Message = message })
            {
                // Any result other than Abort counts as success; on Abort the dialog's Exception
                // carries the error.
                if (dlg.ShowDialog(this) != DialogResult.Abort) return true;

                using (var edlg = new MessageDialog { Title = "エラー", Message = dlg.Exception.Message })
                {
                    edlg.ShowDialog(this);
                }
                return false;
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 絞込ボタン押下
        /// </summary>
        private void FilterBtn_Click(object sender, EventArgs e)
        {
            ShowList();
        }

        /// <summary>
        /// 編集ボタン押下
        /// </summary>
        private void EditBtn_Click(object sender, EventArgs e)
        {
            // When several rows are selected, only the topmost is passed on.
            var list = SelectedData;
            if (list.Count < 1) return;

            EditButtonClicked?.Invoke(this, list[0]);
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            var idlist = SelectedData.ConvertAll(GetID);
            if (idlist.Count < 1) return;

            using (var dlg = new YesNoDialog(string.Format("選択した{0}件を削除しますか？", idlist.Count)))
            {
                // Only OK goes on to the delete; any other result cancels it.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
            }

            // 削除後はデータ更新イベントでメインパネルが再表示する
            DoWork("削除中...", () => RemoveData(idlist));
        }

        /// <summary>
        /// カテゴリ変更ボタン押下
        /// </summary>
        private void CategoryBtn_Click(object sender, EventArgs e)
        {
            var category = CategoryCmb.SelectedItem as CategoryData;
            var idlist = SelectedData.ConvertAll(GetID);
            // Does nothing when no category is chosen or no row is selected.
            if (category == null || idlist.Count < 1) return;

            // The grid is not refreshed here; the change appears once new data is set.
            DoWork("更新中...", () => CategoryUpdate(category.ID, idlist));
        }

        /// <summary>
        /// ユーザ変更ボタン押下
        /// </summary>
        private void UserBtn_Click(object sender, EventArgs e)
        {
            var user = UserCmb.SelectedItem as UserData;
            var idlist = SelectedData.ConvertAll(GetID);
            // Same guards as the category change, applied to the chosen user.
            if (user == null || idlist.Count < 1) return;

            DoWork("更新中...", () => UserUpdate(user.ID, idlist));
        }

        #endregion
    }
}
