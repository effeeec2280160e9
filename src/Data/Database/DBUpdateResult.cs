#region Using

#endregion

namespace App.Data.Database {

	/// <summary>
	/// DB更新の際に起こりうる結果の列挙
	/// </summary>
	public enum DBUpdateResult {

		/// <summary>失敗</summary>
		Failed = 0,

		/// <summary>更新なし</summary>
		Nothing = 1,

		/// <summary>更新完了</summary>
		Completed = 2,

		/// <summary>キャンセル</summary>
		Canceled = 3,
	}
}
