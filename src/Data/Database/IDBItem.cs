#region Using

using System.Collections.Generic;

using MySql.Data.MySqlClient;

#endregion

namespace App.Data.Database {
	/// <summary>
	/// DBアイテム Interface
	/// </summary>
	/// <remarks>
	/// システムDBにテーブルを作成するService　を作成する際に実装する
	/// </remarks>
	public interface IDBItem {

		/// <summary>
		/// テーブル名
		/// </summary>
		string TableName { get; }

		/// <summary>
		/// テーブ作成SQL
		/// </summary>
		/// <returns>作成SQL</returns>
		string CreateTable();

		/// <summary>
		/// 初期データ投入
		/// </summary>
		/// <param name="paramlist">バインド</param>
		/// <returns>処理SQL</returns>
		string Initialize(out List<MySqlParameter> paramlist);
	}
}
