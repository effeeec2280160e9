/*
 * Settings menu: three buttons switch to setting panels by name through ChangeView, and the
 * version button opens a modal dialog.
 */
using System;
using System.Windows.Forms;
using App.Data;
using App.Dialog;
using Common.Panels;

namespace App.Panels
{
	/// <summary>
	/// 設定パネル
	/// </summary>
	public partial class SettingPanel : BasePanel
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingPanel() : base()
		{
			InitializeComponent();
		}

		private void SettleCategoryBtn_Click(object sender, EventArgs e)
		{
			// These target panels are named by string literals, so renaming them means updating
			// this text too.
			this.ChangeView("SettleCategorySettingPanel");
		}

		private void IncomeCategoryBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView("IncomeCategorySettingPanel");
		}

		private void UserBtn_Click(object sender, EventArgs e)
		{
			this.ChangeView(nameof(UserSettingPanel));
		}

		private void VersionBtn_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once ShowDialog returns.
			using (var dlg = new VersionDialog())
				dlg.ShowDialog(this);
		}
	}
}
