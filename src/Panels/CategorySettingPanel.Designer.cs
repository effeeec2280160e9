namespace App.Panels
{
	partial class CategorySettingPanel
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.CategoryList = new Common.UserControls.ListPanel();
			this.AddBtn = new System.Windows.Forms.Button();
			this.DeleteBtn = new System.Windows.Forms.Button();
			this.SaveBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// BackBtn
			// 
			this.BackBtn.Font = new System.Drawing.Font("メイリオ", 14.25F);
			this.BackBtn.Location = new System.Drawing.Point(13, 636);
			this.BackBtn.Size = new System.Drawing.Size(142, 42);
			this.BackBtn.TabIndex = 100;
			// 
			// CategoryList
			// 
			this.CategoryList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.CategoryList.Location = new System.Drawing.Point(13, 13);
			this.CategoryList.Name = "CategoryList";
			this.CategoryList.Size = new System.Drawing.Size(982, 610);
			this.CategoryList.TabIndex = 1;
			// 
			// AddBtn
			// 
			this.AddBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.AddBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AddBtn.Location = new System.Drawing.Point(508, 636);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(155, 42);
			this.AddBtn.TabIndex = 101;
			this.AddBtn.Text = "追加";
			this.AddBtn.UseVisualStyleBackColor = true;
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// DeleteBtn
			// 
			this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.DeleteBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeleteBtn.Location = new System.Drawing.Point(674, 636);
			this.DeleteBtn.Name = "DeleteBtn";
			this.DeleteBtn.Size = new System.Drawing.Size(155, 42);
			this.DeleteBtn.TabIndex = 102;
			this.DeleteBtn.Text = "削除";
			this.DeleteBtn.UseVisualStyleBackColor = true;
			this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
			// 
			// SaveBtn
			// 
			this.SaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SaveBtn.Enabled = false;
			this.SaveBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SaveBtn.Location = new System.Drawing.Point(840, 636);
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.Size = new System.Drawing.Size(155, 42);
			this.SaveBtn.TabIndex = 103;
			this.SaveBtn.Text = "保存";
			this.SaveBtn.UseVisualStyleBackColor = true;
			this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// CategorySettingPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.SaveBtn);
			this.Controls.Add(this.DeleteBtn);
			this.Controls.Add(this.AddBtn);
			this.Controls.Add(this.CategoryList);
			this.Name = "CategorySettingPanel";
			this.Controls.SetChildIndex(this.CategoryList, 0);
			this.Controls.SetChildIndex(this.BackBtn, 0);
			this.Controls.SetChildIndex(this.AddBtn, 0);
			this.Controls.SetChildIndex(this.DeleteBtn, 0);
			this.Controls.SetChildIndex(this.SaveBtn, 0);
			this.ResumeLayout(false);

		}

		#endregion

		private Common.UserControls.ListPanel CategoryList;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.Button DeleteBtn;
		private System.Windows.Forms.Button SaveBtn;
	}
}
