/*
 * Defines the error message strings used when input has the wrong column count, a bad date format
 * or no data, plus an exception that defaults to the no-data message. The View constructor builds
 * every screen panel. Each panel is created, named and titled through SetInfo, and then appended
 * to the inherited m_panellist. The order of appending fixes each panel's position in that list.
 */
#region Using
using App.Data.Credit;
using App.Panels;
#endregion

namespace App.Config {

	/// <summary>
	/// 定数値クラス
	/// </summary>
	public class Constant {

		/// <summary>
		/// 列数が正しくない場合のエラー
		/// </summary>
		public const string COLUMN_COUNT_EXCEPTION = "データの項目数が異なります。";

		/// <summary>
		/// 日付フォーマットが正しくないエラー
		/// </summary>
		public const string DATETIME_FORMAT_EXCEPTION = "日付フォーマットが異なります。";

		/// <summary>
		/// データが見つからない場合のエラー
		/// </summary>
		public const string DATA_NOT_FOUND_EXCEPTION = "データがありません。";

		/// <summary>
		/// データが見つからない場合の例外
		/// </summary>
		public class DataNotFoundException : System.Exception {
			/// <summary>
			/// コンストラクタ
			/// </summary>
			public DataNotFoundException() : base(Constant.DATA_NOT_FOUND_EXCEPTION) { }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="message">メッセージ</param>
			public DataNotFoundException(string message) : base(message) { }
		}
	}

	/// <summary>
	/// 画面構成定義
	/// </summary>
	/// <remarks>継承クラスで追加処理を行う場合はコンストラクト内で基底を呼び出す</remarks>
	public class View : Common.Config.View {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>デザインの定義は全てここ</remarks>
		public View() {
			// ログインパネル
			Common.Panels.BasePanel loginpanel = new LoginPanel();
			// The first SetInfo argument comes from nameof, so the registered name follows the
			// class name and changes with it if the class is renamed.
			loginpanel.SetInfo(nameof(LoginPanel), "データベース接続");
			// The login panel is appended first, so it holds index 0 of m_panellist, and every
			// later panel follows in the order written here.
			this.m_panellist.Add(loginpanel);

			// メインパネル
			Common.Panels.BasePanel mainpanel = new MainPanel();
			mainpanel.SetInfo(nameof(MainPanel), "メイン");
			this.m_panellist.Add(mainpanel);

			// 設定パネル
			Common.Panels.BasePanel confpanel = new SettingPanel();
			confpanel.SetInfo(nameof(SettingPanel), "設定");
			this.m_panellist.Add(confpanel);

			// カテゴリ設定パネル
			Common.Panels.BasePanel categoryPanel = new CategorySettingPanel();
			// A literal name is used instead of nameof because CategorySettingPanel is
			// instantiated twice, and nameof would give both instances the same name.
			categoryPanel.SetInfo("SettleCategorySettingPanel", "精算カテゴリ設定");
			(categoryPanel as CategorySettingPanel).ItemName = "精算カテゴリデータ管理";
			// The cast always succeeds because the object was just created as a
			// CategorySettingPanel; ItemName is set before the panel joins the list.
			this.m_panellist.Add(categoryPanel);

			// 収入カテゴリ設定パネル
			Common.Panels.BasePanel incomecategoryPanel = new CategorySettingPanel();
			// This distinct literal keeps the income instance separate from the settle instance of
			// the same class.
			incomecategoryPanel.SetInfo("IncomeCategorySettingPanel", "収入カテゴリ設定");
			(incomecategoryPanel as CategorySettingPanel).ItemName = "収入カテゴリデータ管理";
			this.m_panellist.Add(incomecategoryPanel);

			// ユーザ設定パネル
			Common.Panels.BasePanel userPanel = new UserSettingPanel();
			userPanel.SetInfo(nameof(UserSettingPanel), "ユーザ設定");
			this.m_panellist.Add(userPanel);

			// 支出登録パネル
			Common.Panels.BasePanel registSettlePanel = new RegistSettlePanel();
			registSettlePanel.SetInfo(nameof(RegistSettlePanel), "支出登録");
			this.m_panellist.Add(registSettlePanel);

			// 収入登録パネル
			Common.Panels.BasePanel registIncomePanel = new RegistIncomePanel();
			registIncomePanel.SetInfo(nameof(RegistIncomePanel), "収入登録");
			this.m_panellist.Add(registIncomePanel);

      // 年間累計パネル
      Common.Panels.BasePanel yearlyPanel = new YearlyPanel();
			yearlyPanel.SetInfo(nameof(YearlyPanel), "年間累計");
			this.m_panellist.Add(yearlyPanel);

			// CSV入出力メニュー
			Common.Panels.BasePanel csvmenuPanel = new CSVMenuPanel();
			csvmenuPanel.SetInfo(nameof(CSVMenuPanel), "CSV入出力メニュー");
			this.m_panellist.Add(csvmenuPanel);

			// クレジットCSV入力パネル
			Common.Panels.BasePanel importCreditPanel = new ImportCreditPanel();
			importCreditPanel.SetInfo(nameof(ImportCreditPanel), "クレジットCSV入力");
			// A new panel needs the same three steps inside this constructor: create it, call
			// SetInfo, then Add.
			this.m_panellist.Add(importCreditPanel);
		}
	}
}
