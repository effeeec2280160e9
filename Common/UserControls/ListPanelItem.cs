/*
 * A row that can be selected: clicking it, or any Label added to it, toggles Selected, and the
 * background color shows the state. ListPanel.SelectedItems reads this flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.UserControls
{
    /// <summary>
    /// リストパネルの行
    /// </summary>
    /// <remarks>行（背景またはラベル）をクリックすると選択状態が切り替わります。</remarks>
    public class ListPanelItem : UserControl
    {
        #region 変数

        /// <summary>
        /// 選択状態
        /// </summary>
        protected bool m_selected = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                // Color is the only visible selection cue: LightSkyBlue when selected, the system
                // control color otherwise.
                BackColor = value ? Color.LightSkyBlue : SystemColors.Control;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListPanelItem()
        {
        }

        #endregion

        #region イベント

        /// <summary>
        /// クリックで選択状態を切り替える
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Toggled before base.OnClick, so Click handlers already see the new state.
            Selected = !Selected;
            base.OnClick(e);
        }

        /// <summary>
        /// 追加されたラベルのクリックも行のクリックとする
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Only Label children forward their clicks, each hooked as it is added; clicks on
            // other child types don't toggle the row.
            if (e.Control is Label) e.Control.Click += (sender, args) => OnClick(args);
        }

        #endregion
    }
}
