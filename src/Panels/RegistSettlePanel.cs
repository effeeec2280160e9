/*
 * A panel for entering or editing one settlement record: date, item name, category, user, six
 * amounts and a memo. Initialize widens the amount limits and subscribes to cache updates that
 * refill the category and user combos. OnPanelShown fills both combos, then OnPanelActive loads
 * either a clone of the passed record or a new one into the controls through SetData. Any control
 * change sets Edited, which enables both register buttons. RegistData copies the controls back
 * into m_data and saves it under a progress dialog. Leaving with unsaved edits asks whether to
 * save, discard or stay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Common.Data;
using Common.Dialog;
using Common.Panels;

using App.Data;

namespace App.Panels
{
    /// <summary>
    /// 支出登録パネル。支出データの新規登録と編集を行います。
    /// </summary>
    public partial class RegistSettlePanel : BasePanel
    {
        /// <summary>
        /// The record shown in the controls; it is replaced rather than reused when a record is
        /// loaded or a new one is started.
        /// </summary>
        protected SettlementData m_data = new SettlementData();
        protected bool m_edited;
        /// <summary>
        /// The setter keeps both register buttons enabled exactly while there are unsaved edits.
        /// </summary>
        protected bool Edited
        {
            get { return m_edited; }
            set
            {
                m_edited = value;
                RegistBtn.Enabled = value;
                RegistContinueBtn.Enabled = value;
            }
        }

        public RegistSettlePanel() { InitializeComponent(); }

        public override void Initialize()
        {
            // The designer limits each amount to 0–100; widening to the full decimal range here
            // allows negative and large amounts.
            foreach (var num in new[] { CashNum, CreditNum, EMoneyNum, PrePaidNum, OtherNum, ReturnNum })
            {
                num.Minimum = decimal.MinValue;
                num.Maximum = decimal.MaxValue;
            }

            var categoryitem = DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
            categoryitem.CacheUpdated += (key, data) =>
            {
                // Only refreshes when the updated cache key matches this item's own key, since the
                // income categories share the same cache; the user list refreshes on any update.
                if (key == categoryitem.CacheKey)
                    CreateCombo(CategoryCmb, data.ToArray());
            };

            var useritem = DataManager.DataItem<UserDataItem>("ユーザデータ管理");
            useritem.CacheUpdated += (key, data) =>
            {
                CreateCombo(UserCmb, data.ToArray());
            };
        }

        public override bool OnPanelShown(params object[] param)
        {
            var categoryitem = DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
            CreateCombo(CategoryCmb, categoryitem.GetList().ToArray());

            var useritem = DataManager.DataItem<UserDataItem>("ユーザデータ管理");
            CreateCombo(UserCmb, useritem.GetList().ToArray());

            return true;
        }

        public override bool OnPanelActive(bool isHistoryBacking, params object[] param)
        {
            // Only a SettlementData in the first parameter is edited, and as a clone, so the
            // caller's object stays unchanged until saved; no parameter or any other type starts a
            // new record.
            var data = param.Length > 0 ? param[0] as SettlementData : null;
            if (data != null)
            {
                m_data = data.Clone();
                SetData();
            }
            else
                SetNewData();

            return true;
        }

        public override bool OnPanelDeactive(bool isHistoryBacking)
        {
            if (Edited)
            {
                // Yes falls through to the save below; No leaves without saving.
                using (var dlg = new YesNoCancelDialog { Message = "変更が保存されていません。保存しますか？" })
                {
                    var result = dlg.ShowDialog(this);
                    if (result == DialogResult.Cancel) return false;
                    else if (result == DialogResult.No) return true;
                }

                RegistData(false);
                // The save failed when the edits are still pending: stay on the panel.
                if (Edited) return false;
            }

            return true;
        }

        /// <summary>
        /// Clears and refills the combo, and runs that on the control's thread through Invoke when
        /// called from another thread, as the cache update handlers may be.
        /// </summary>
        protected void CreateCombo(ComboBox combo, object[] args)
        {
            MethodInvoker shaping =
                () =>
                {
                    combo.Items.Clear();
                    combo.Items.AddRange(args);
                };

            if (InvokeRequired) Invoke(shaping);
            else shaping();
        }

        protected void SetNewData()
        {
            // A new record takes the default user ID; every other field keeps the SettlementData
            // defaults.
            m_data = new SettlementData
            {
                UserID = DataManager.DataItem<UserDataItem>("ユーザデータ管理").GetDefaultID()
            };
            SetData();
        }

        protected void SetData()
        {
            DatePck.Value = m_data.Date;
            NameTxb.Text = m_data.ItemName;
            // Items are matched by ID, not by reference. An ID not in the list gives index -1 and
            // falls back to the first item, so an unknown category shows as item 0.
            var cdata = CategoryCmb.Items.Cast<CategoryData>().ToList().Find(c => c.ID == m_data.CategoryID);
            var cindex = (cdata == null) ? -1 : CategoryCmb.Items.IndexOf(cdata);
            CategoryCmb.SelectedIndex = (cindex < 0) ? 0 : cindex;
            var udata = UserCmb.Items.Cast<UserData>().ToList().Find(d => d.ID == m_data.UserID);
            var uindex = (udata == null) ? -1 : UserCmb.Items.IndexOf(udata);
            UserCmb.SelectedIndex = (uindex < 0) ? 0 : uindex;
            CashNum.Value = m_data.CashAmount;
            CreditNum.Value = m_data.CreditAmount;
            EMoneyNum.Value = m_data.EMoneyAmount;
            PrePaidNum.Value = m_data.PrePaidAmount;
            OtherNum.Value = m_data.OtherAmount;
            ReturnNum.Value = m_data.ReturnAmount;
            MemoTxb.Text = m_data.Memo;

            // Assigning the controls above fires OnEdited through their change events, so the flag
            // must be cleared last or a freshly loaded record would look edited.
            Edited = false;
        }

        protected void RegistData(bool iscontinue)
        {
            // Nothing is saved when there are no edits.
            if (!Edited) return;

            m_data.Date = DatePck.Value;
            m_data.ItemName = NameTxb.Text;
            m_data.CategoryID = (CategoryCmb.SelectedItem as CategoryData).ID;
            m_data.UserID = (UserCmb.SelectedItem as UserData).ID;
            m_data.CashAmount = CashNum.Value;
            m_data.CreditAmount = CreditNum.Value;
            m_data.EMoneyAmount = EMoneyNum.Value;
            m_data.PrePaidAmount = PrePaidNum.Value;
            m_data.OtherAmount = OtherNum.Value;
            m_data.ReturnAmount = ReturnNum.Value;
            m_data.Memo = MemoTxb.Text;

            var item = DataManager.DataItem<SettlementDataItem>("精算データ管理");
            // The save runs as the progress dialog's work; an exception it throws is kept in
            // dlg.Exception instead of propagating here.
            using (var dlg = new ProgressDialog((s, e) => { item.UpdateData(new List<SettlementData> { m_data }); }) { Message = "登録中..." })
            {
                if (InvokeRequired) Invoke((MethodInvoker)(() => { dlg.ShowDialog(this); }));
                else dlg.ShowDialog(this);

                // A failed save shows the error and keeps the edits, with no success message.
                if (dlg.Exception != null)
                {
                    using (var msg = new MessageDialog { Title = "エラー", Message = dlg.Exception.Message })
                        msg.ShowDialog(this);
                    return;
                }
            }

            // Clearing the flag only after a successful save is what lets OnPanelDeactive tell
            // success from failure.
            Edited = false;

            using (var dlg = new MessageDialog { Message = "登録しました。" })
                dlg.ShowDialog(this);

            // Continuing resets the form for another entry on this panel; otherwise the panel asks
            // to change view.
            if (iscontinue)
                SetNewData();

            if (!iscontinue)
                ChangeView("");
        }

        /// <summary>
        /// Every input control's change event is wired here by the designer.
        /// </summary>
        private void OnEdited(object sender, EventArgs e) { Edited = true; }

        private void RegistBtn_Click(object sender, EventArgs e) { RegistData(false); }
        private void RegistContinueBtn_Click(object sender, EventArgs e) { RegistData(true); }
    }
}
