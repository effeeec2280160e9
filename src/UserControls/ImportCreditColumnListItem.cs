/*
 * Shows one row of a list panel that lets the user assign a settlement data type to an imported
 * credit column. The row displays the column index, the read-only source value and a drop-down of
 * type names. The constructor fills the drop-down from SettlementDataType.StringList and selects
 * the position equal to the data's numeric type. The change handler maps the selected text back to
 * an enum value, which Type exposes, and Data exposes the source value.
 */
namespace App.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using App.Data;
    using App.Data.Credit;

    public class ImportCreditColumnListItem : Common.UserControls.ListPanelItem
    {
        private System.ComponentModel.IContainer components;
        private Label IdxLbl;
        private TextBox ValueTxb;
        private ComboBox TypeCmb;

        /// <summary>
        /// データタイプ
        /// </summary>
        public SettlementDataType.SettlementDataTypeEnum Type { get { return m_type; } }

        /// <summary>
        /// 元データ
        /// </summary>
        public string Data { get { return m_source; } }

        /// <summary>
        /// 元値
        /// </summary>
        protected string m_source = string.Empty;

        /// <summary>
        /// 項目の種別
        /// </summary>
        protected SettlementDataType.SettlementDataTypeEnum m_type = SettlementDataType.SettlementDataTypeEnum.None;

        /// <summary>
        /// The designer constructor
        /// </summary>
        private ImportCreditColumnListItem()
        {
            // Only reached through this() from the public constructor, so the controls exist
            // before they are filled.
            this.InitializeComponent();
        }
        /// <summary>
        /// The Main constructor
        /// </summary>
        public ImportCreditColumnListItem(CreditColumnData data)
            : this()
        {
            this.IdxLbl.Text = data.Idx.ToString();

            // 選択リストデータ取得
            this.TypeCmb.Items.Clear();
            this.TypeCmb.Items.AddRange(SettlementDataType.StringList);

            // データ値セット
            this.m_source = data.Data;
            this.ValueTxb.Text = this.m_source;
            // This raises SelectedIndexChanged, which sets m_type. For example, a type of 2
            // selects the third name. Without this step m_type would stay None.
            this.TypeCmb.SelectedIndex = (int)data.Type;
        }

        private void TypeCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Type therefore follows the user's latest choice, not the value passed in.
            this.m_type=SettlementDataType.GetEnum(TypeCmb.SelectedItem.ToString());
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The DropDownList style limits choices to StringList entries. The event hookup here is
        /// what keeps m_type in sync.
        /// </summary>
        private void InitializeComponent()
        {
            this.IdxLbl = new System.Windows.Forms.Label();
            this.ValueTxb = new System.Windows.Forms.TextBox();
            this.TypeCmb = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // IdxLbl
            // 
            this.IdxLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.IdxLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IdxLbl.Location = new System.Drawing.Point(3, 7);
            this.IdxLbl.Name = "IdxLbl";
            this.IdxLbl.Size = new System.Drawing.Size(48, 28);
            this.IdxLbl.TabIndex = 0;
            this.IdxLbl.Text = "0";
            this.IdxLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ValueTxb
            // 
            this.ValueTxb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ValueTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ValueTxb.Location = new System.Drawing.Point(57, 4);
            this.ValueTxb.Name = "ValueTxb";
            this.ValueTxb.ReadOnly = true;
            this.ValueTxb.Size = new System.Drawing.Size(432, 36);
            this.ValueTxb.TabIndex = 1;
            // 
            // TypeCmb
            // 
            this.TypeCmb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TypeCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TypeCmb.FormattingEnabled = true;
            this.TypeCmb.Location = new System.Drawing.Point(495, 4);
            this.TypeCmb.Name = "TypeCmb";
            this.TypeCmb.Size = new System.Drawing.Size(210, 36);
            this.TypeCmb.TabIndex = 25;
            this.TypeCmb.SelectedIndexChanged += new System.EventHandler(this.TypeCmb_SelectedIndexChanged);
            // 
            // ImportCreditColumnListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TypeCmb);
            this.Controls.Add(this.ValueTxb);
            this.Controls.Add(this.IdxLbl);
            this.Name = "ImportCreditColumnListItem";
            this.Size = new System.Drawing.Size(708, 44);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
