namespace App.UserControls
{
    partial class DetailControl<T>
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ItemNameLbl = new System.Windows.Forms.Label();
            this.ItemNameFlt = new App.UserControls.Filter.StringFilterControl();
            this.CategoryFltLbl = new System.Windows.Forms.Label();
            this.CategoryFlt = new App.UserControls.Filter.ComboFilterControl();
            this.UserFltLbl = new System.Windows.Forms.Label();
            this.UserFlt = new App.UserControls.Filter.ComboFilterControl();
            this.AmountLbl = new System.Windows.Forms.Label();
            this.AmountFlt = new App.UserControls.Filter.RangeNumberFilterControl();
            this.FilterBtn = new System.Windows.Forms.Button();
            this.DetailGrd = new System.Windows.Forms.DataGridView();
            this.EditBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.CategoryCmb = new System.Windows.Forms.ComboBox();
            this.CategoryBtn = new System.Windows.Forms.Button();
            this.UserCmb = new System.Windows.Forms.ComboBox();
            this.UserBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrd)).BeginInit();
            this.SuspendLayout();
            // 
            // ItemNameLbl
            // 
            this.ItemNameLbl.AutoSize = true;
            this.ItemNameLbl.Location = new System.Drawing.Point(3, 9);
            this.ItemNameLbl.Name = "ItemNameLbl";
            this.ItemNameLbl.Size = new System.Drawing.Size(58, 28);
            this.ItemNameLbl.TabIndex = 0;
            this.ItemNameLbl.Text = "項目:";
            // 
            // ItemNameFlt
            // 
            this.ItemNameFlt.Location = new System.Drawing.Point(64, 3);
            this.ItemNameFlt.Name = "ItemNameFlt";
            this.ItemNameFlt.Size = new System.Drawing.Size(255, 40);
            this.ItemNameFlt.TabIndex = 1;
            // 
            // CategoryFltLbl
            // 
            this.CategoryFltLbl.AutoSize = true;
            this.CategoryFltLbl.Location = new System.Drawing.Point(327, 9);
            this.CategoryFltLbl.Name = "CategoryFltLbl";
            this.CategoryFltLbl.Size = new System.Drawing.Size(96, 28);
            this.CategoryFltLbl.TabIndex = 2;
            this.CategoryFltLbl.Text = "カテゴリ:";
            // 
            // CategoryFlt
            // 
            this.CategoryFlt.Location = new System.Drawing.Point(423, 3);
            this.CategoryFlt.Name = "CategoryFlt";
            this.CategoryFlt.Size = new System.Drawing.Size(222, 40);
            this.CategoryFlt.TabIndex = 3;
            // 
            // UserFltLbl
            // 
            this.UserFltLbl.AutoSize = true;
            this.UserFltLbl.Location = new System.Drawing.Point(653, 9);
            this.UserFltLbl.Name = "UserFltLbl";
            this.UserFltLbl.Size = new System.Drawing.Size(77, 28);
            this.UserFltLbl.TabIndex = 4;
            this.UserFltLbl.Text = "ユーザ:";
            // 
            // UserFlt
            // 
            this.UserFlt.Location = new System.Drawing.Point(736, 3);
            this.UserFlt.Name = "UserFlt";
            this.UserFlt.Size = new System.Drawing.Size(222, 40);
            this.UserFlt.TabIndex = 5;
            // 
            // AmountLbl
            // 
            this.AmountLbl.AutoSize = true;
            this.AmountLbl.Location = new System.Drawing.Point(3, 55);
            this.AmountLbl.Name = "AmountLbl";
            this.AmountLbl.Size = new System.Drawing.Size(58, 28);
            this.AmountLbl.TabIndex = 6;
            this.AmountLbl.Text = "金額:";
            // 
            // AmountFlt
            // 
            this.AmountFlt.Location = new System.Drawing.Point(64, 49);
            this.AmountFlt.Name = "AmountFlt";
            this.AmountFlt.Size = new System.Drawing.Size(337, 40);
            this.AmountFlt.TabIndex = 7;
            // 
            // FilterBtn
            // 
            this.FilterBtn.Location = new System.Drawing.Point(409, 48);
            this.FilterBtn.Name = "FilterBtn";
            this.FilterBtn.Size = new System.Drawing.Size(100, 42);
            this.FilterBtn.TabIndex = 8;
            this.FilterBtn.Text = "絞込";
            this.FilterBtn.UseVisualStyleBackColor = true;
            this.FilterBtn.Click += new System.EventHandler(this.FilterBtn_Click);
            // 
            // DetailGrd
            // 
            this.DetailGrd.AllowUserToAddRows = false;
            this.DetailGrd.AllowUserToDeleteRows = false;
            this.DetailGrd.AllowUserToResizeRows = false;
            this.DetailGrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailGrd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DetailGrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DetailGrd.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DetailGrd.Location = new System.Drawing.Point(3, 95);
            this.DetailGrd.MultiSelect = true;
            this.DetailGrd.Name = "DetailGrd";
            this.DetailGrd.ReadOnly = true;
            this.DetailGrd.RowHeadersVisible = false;
            this.DetailGrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DetailGrd.Size = new System.Drawing.Size(967, 370);
            this.DetailGrd.TabIndex = 9;
            // 
            // EditBtn
            // 
            this.EditBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditBtn.Location = new System.Drawing.Point(3, 472);
            this.EditBtn.Name = "EditBtn";
            this.EditBtn.Size = new System.Drawing.Size(100, 42);
            this.EditBtn.TabIndex = 10;
            this.EditBtn.Text = "編集";
            this.EditBtn.UseVisualStyleBackColor = true;
            this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeleteBtn.Location = new System.Drawing.Point(109, 472);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(100, 42);
            this.DeleteBtn.TabIndex = 11;
            this.DeleteBtn.Text = "削除";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // CategoryCmb
            // 
            this.CategoryCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CategoryCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryCmb.FormattingEnabled = true;
            this.CategoryCmb.Location = new System.Drawing.Point(219, 475);
            this.CategoryCmb.Name = "CategoryCmb";
            this.CategoryCmb.Size = new System.Drawing.Size(200, 36);
            this.CategoryCmb.TabIndex = 12;
            // 
            // CategoryBtn
            // 
            this.CategoryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CategoryBtn.Location = new System.Drawing.Point(425, 472);
            this.CategoryBtn.Name = "CategoryBtn";
            this.CategoryBtn.Size = new System.Drawing.Size(150, 42);
            this.CategoryBtn.TabIndex = 13;
            this.CategoryBtn.Text = "カテゴリ変更";
            this.CategoryBtn.UseVisualStyleBackColor = true;
            this.CategoryBtn.Click += new System.EventHandler(this.CategoryBtn_Click);
            // 
            // UserCmb
            // 
            this.UserCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UserCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserCmb.FormattingEnabled = true;
            this.UserCmb.Location = new System.Drawing.Point(585, 475);
            this.UserCmb.Name = "UserCmb";
            this.UserCmb.Size = new System.Drawing.Size(200, 36);
            this.UserCmb.TabIndex = 14;
            // 
            // UserBtn
            // 
            this.UserBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UserBtn.Location = new System.Drawing.Point(791, 472);
            this.UserBtn.Name = "UserBtn";
            this.UserBtn.Size = new System.Drawing.Size(150, 42);
            this.UserBtn.TabIndex = 15;
            this.UserBtn.Text = "ユーザ変更";
            this.UserBtn.UseVisualStyleBackColor = true;
            this.UserBtn.Click += new System.EventHandler(this.UserBtn_Click);
            // 
            // DetailControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ItemNameLbl);
            this.Controls.Add(this.ItemNameFlt);
            this.Controls.Add(this.CategoryFltLbl);
            this.Controls.Add(this.CategoryFlt);
            this.Controls.Add(this.UserFltLbl);
            this.Controls.Add(this.UserFlt);
            this.Controls.Add(this.AmountLbl);
            this.Controls.Add(this.AmountFlt);
            this.Controls.Add(this.FilterBtn);
            this.Controls.Add(this.DetailGrd);
            this.Controls.Add(this.EditBtn);
            this.Controls.Add(this.DeleteBtn);
            this.Controls.Add(this.CategoryCmb);
            this.Controls.Add(this.CategoryBtn);
            this.Controls.Add(this.UserCmb);
            this.Controls.Add(this.UserBtn);
            this.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DetailControl";
            this.Size = new System.Drawing.Size(973, 517);
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ItemNameLbl;
        private App.UserControls.Filter.StringFilterControl ItemNameFlt;
        private System.Windows.Forms.Label CategoryFltLbl;
        private App.UserControls.Filter.ComboFilterControl CategoryFlt;
        private System.Windows.Forms.Label UserFltLbl;
        private App.UserControls.Filter.ComboFilterControl UserFlt;
        private System.Windows.Forms.Label AmountLbl;
        private App.UserControls.Filter.RangeNumberFilterControl AmountFlt;
        private System.Windows.Forms.Button FilterBtn;
        /// <summary>明細一覧（列は派生クラスのデザイナーで追加）</summary>
        protected System.Windows.Forms.DataGridView DetailGrd;
        private System.Windows.Forms.Button EditBtn;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.ComboBox CategoryCmb;
        private System.Windows.Forms.Button CategoryBtn;
        private System.Windows.Forms.ComboBox UserCmb;
        private System.Windows.Forms.Button UserBtn;
    }
}
