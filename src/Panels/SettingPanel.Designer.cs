namespace App.Panels
{
	partial class SettingPanel
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を得も。それ以外の場合は false を得も。</param>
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
			this.SettleCategoryBtn = new System.Windows.Forms.Button();
			this.IncomeCategoryBtn = new System.Windows.Forms.Button();
			this.UserBtn = new System.Windows.Forms.Button();
			this.VersionBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SettleCategoryBtn
			// 
			this.SettleCategoryBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.SettleCategoryBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SettleCategoryBtn.Location = new System.Drawing.Point(114, 91);
			this.SettleCategoryBtn.Name = "SettleCategoryBtn";
			this.SettleCategoryBtn.Size = new System.Drawing.Size(196, 53);
			this.SettleCategoryBtn.TabIndex = 1;
			this.SettleCategoryBtn.Text = "精算カテゴリ設定";
			this.SettleCategoryBtn.UseVisualStyleBackColor = true;
			this.SettleCategoryBtn.Click += new System.EventHandler(this.SettleCategoryBtn_Click);
			// 
			// IncomeCategoryBtn
			// 
			this.IncomeCategoryBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IncomeCategoryBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.IncomeCategoryBtn.Location = new System.Drawing.Point(114, 191);
			this.IncomeCategoryBtn.Name = "IncomeCategoryBtn";
			this.IncomeCategoryBtn.Size = new System.Drawing.Size(196, 53);
			this.IncomeCategoryBtn.TabIndex = 2;
			this.IncomeCategoryBtn.Text = "収入カテゴリ設定";
			this.IncomeCategoryBtn.UseVisualStyleBackColor = true;
			this.IncomeCategoryBtn.Click += new System.EventHandler(this.IncomeCategoryBtn_Click);
			// 
			// UserBtn
			// 
			this.UserBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.UserBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.UserBtn.Location = new System.Drawing.Point(114, 291);
			this.UserBtn.Name = "UserBtn";
			this.UserBtn.Size = new System.Drawing.Size(196, 53);
			this.UserBtn.TabIndex = 3;
			this.UserBtn.Text = "ユーザ設定";
			this.UserBtn.UseVisualStyleBackColor = true;
			this.UserBtn.Click += new System.EventHandler(this.UserBtn_Click);
			// 
			// VersionBtn
			// 
			this.VersionBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.VersionBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.VersionBtn.Location = new System.Drawing.Point(700, 91);
			this.VersionBtn.Name = "VersionBtn";
			this.VersionBtn.Size = new System.Drawing.Size(196, 53);
			this.VersionBtn.TabIndex = 3;
			this.VersionBtn.Text = "バージョン";
			this.VersionBtn.UseVisualStyleBackColor = true;
			this.VersionBtn.Click += new System.EventHandler(this.VersionBtn_Click);
			// 
			// SettingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VersionBtn);
			this.Controls.Add(this.UserBtn);
			this.Controls.Add(this.IncomeCategoryBtn);
			this.Controls.Add(this.SettleCategoryBtn);
			this.Name = "SettingPanel";
			this.Controls.SetChildIndex(this.BackBtn, 0);
			this.Controls.SetChildIndex(this.SettleCategoryBtn, 0);
			this.Controls.SetChildIndex(this.IncomeCategoryBtn, 0);
			this.Controls.SetChildIndex(this.UserBtn, 0);
			this.Controls.SetChildIndex(this.VersionBtn, 0);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button SettleCategoryBtn;
		private System.Windows.Forms.Button IncomeCategoryBtn;
		private System.Windows.Forms.Button UserBtn;
		private System.Windows.Forms.Button VersionBtn;
	}
}
