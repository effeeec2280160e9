/*
 * A scrollable single-column list whose rows are ListPanelItem controls in a top-down,
 * non-wrapping FlowLayoutPanel. Items and SelectedItems rebuild their lists from the panel's
 * controls on each call, and removing rows disposes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.UserControls
{
    /// <summary>
    /// 行（ListPanelItem）を縦に並べるスクロール可能なリスト
    /// </summary>
    public partial class ListPanel : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 行一覧（表示順のコピー）
        /// </summary>
        public List<ListPanelItem> Items
        {
            // A new list is built on every get, so adding to it or removing from it doesn't change
            // the rows shown.
            get { return ItemFlp.Controls.OfType<ListPanelItem>().ToList(); }
        }

        /// <summary>
        /// 選択中の行一覧（表示順）
        /// </summary>
        public List<ListPanelItem> SelectedItems
        {
            get { return Items.FindAll(item => item.Selected); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 行を末尾に追加
        /// </summary>
        /// <param name="item">行</param>
        public void AddItem(ListPanelItem item)
        {
            ItemFlp.Controls.Add(item);
        }

        /// <summary>
        /// 行を削除（削除した行は破棄します）
        /// </summary>
        /// <param name="item">行</param>
        public void RemoveItem(ListPanelItem item)
        {
            ItemFlp.Controls.Remove(item);
            // The row is disposed after removal, so callers must not reuse it.
            item.Dispose();
        }

        /// <summary>
        /// 全ての行を削除（削除した行は破棄します）
        /// </summary>
        public void ClearItems()
        {
            // Iterates the copy returned by Items, so removing controls during the loop doesn't
            // disturb enumeration.
            Items.ForEach(item => RemoveItem(item));
        }

        #endregion
    }
}
