/*
 * Shows one panel at a time inside a parent control and keeps a back stack of the panels shown. A
 * derived class fills m_panellist; Start must then run once, before any ChangeView call has an
 * effect, since ChangeView returns while the history is empty. ChangeView picks a target by name
 * or from the history, asks the current panel to let go, updates the history, and hands off to
 * Activate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Panels;

namespace Common.Config
{
    /// <summary>
    /// 画面構成定義
    /// </summary>
    /// <remarks>継承クラスのコンストラクタでm_panellistにパネルを登録します。先頭のパネルが最初に表示されます。</remarks>
    public class View
    {
        #region 変数

        /// <summary>
        /// パネル一覧
        /// </summary>
        protected List<BasePanel> m_panellist = new List<BasePanel>();

        /// <summary>
        /// 表示履歴（末尾が表示中のパネル）
        /// </summary>
        protected List<BasePanel> m_history = new List<BasePanel>();

        /// <summary>
        /// 画面切替中
        /// </summary>
        protected bool m_changing = false;

        #endregion

        #region メソッド

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="parent">パネルを配置する親コントロール</param>
        public void Start(Control parent)
        {
            // 親のハンドルを先に作成する（親より先に作成した子のハンドルは表示されないため）
            IntPtr parenthandle = parent.Handle;
            // Every panel is added hidden and filling the parent, so only the panel that Activate
            // makes visible is seen.
            foreach (BasePanel panel in m_panellist)
            {
                panel.View = this;
                panel.Dock = DockStyle.Fill;
                panel.Visible = false;
                parent.Controls.Add(panel);
                // 非表示のままでも別スレッドからInvokeできるようにハンドルを作成しておく
                IntPtr handle = panel.Handle;
            }
            // Initialize runs in a second pass, after all panels are attached and have handles.
            foreach (BasePanel panel in m_panellist)
            {
                panel.Initialize();
            }
            if (m_panellist.Count < 1) return;

            // The first panel becomes the root of the history; with current null, Activate hides
            // nothing.
            m_history.Add(m_panellist[0]);
            Activate(null, m_panellist[0], false, new object[0]);
        }

        /// <summary>
        /// 画面切替
        /// </summary>
        /// <param name="name">切替先のパネル名（空文字で前の画面に戻る）</param>
        /// <param name="param">切替先に渡すパラメータ</param>
        /// <remarks>切替中に要求された切替は無視します。</remarks>
        internal void ChangeView(string name, object[] param)
        {
            // Blocks re-entrant changes, such as one requested from OnPanelDeactive or
            // OnPanelActive while this call is still running.
            if (m_changing || m_history.Count < 1) return;

            bool isback = string.IsNullOrEmpty(name);
            BasePanel current = m_history[m_history.Count - 1];
            // Back goes to the entry below the top: with history [A, B] the target is A, and with
            // only [A] it is null, so the call is ignored. An unknown forward name also gives
            // null.
            BasePanel target = isback ? (m_history.Count > 1 ? m_history[m_history.Count - 2] : null) : m_panellist.Find(p => p.PanelName == name);
            if (target == null) return;

            m_changing = true;
            try
            {
                // A false return cancels the switch and leaves the history untouched; the finally
                // block still clears m_changing.
                if (!current.OnPanelDeactive(isback)) return;

                if (isback) m_history.RemoveAt(m_history.Count - 1);
                else m_history.Add(target);
                Activate(current, target, isback, param ?? new object[0]);
            }
            finally
            {
                m_changing = false;
            }
        }

        /// <summary>
        /// パネルを表示してアクティブにする
        /// </summary>
        /// <param name="current">表示中のパネル</param>
        /// <param name="target">表示するパネル</param>
        /// <param name="isback">戻り操作かどうか</param>
        /// <param name="param">パラメータ</param>
        protected void Activate(BasePanel current, BasePanel target, bool isback, object[] param)
        {
            // Moving forward to the panel already shown makes current equal target, so that panel
            // is not hidden.
            if (current != null && current != target) current.Visible = false;
            target.Visible = true;
            Form form = target.FindForm();
            if (form != null) form.Text = target.Title;

            // OnPanelShown runs before OnPanelActive, and both get the same param, which Start and
            // ChangeView never pass as null.
            target.OnPanelShown(param);
            target.OnPanelActive(isback, param);
        }

        #endregion
    }
}
