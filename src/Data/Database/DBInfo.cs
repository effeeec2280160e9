/*
 * Holds database connection settings (host, port, database name, credentials and an SSH flag) with
 * defaults. The settings are serialized through ISerializable under fixed keys. The serialization
 * constructor reads back the keys GetObjectData writes, and it treats the SSH flag as optional.
 */
using System;
using System.Runtime.Serialization;
using Common.Data;

namespace App.Data.Database
{
	/// <summary>
	/// データベース接続情報
	/// </summary>
	[Serializable()]
	public class DBInfo : ISerializable
	{
		#region メンバ変数
		/// <summary>
		/// These defaults apply only with the parameterless constructor. The six-argument
		/// constructor and SetInfo replace all of them.
		/// </summary>
		protected string m_server = "localhost";
		protected int m_portno = 3306;
		protected string m_database = "PasswordManagerDB";
		protected string m_user = String.Empty;
		protected string m_password = String.Empty;
		protected bool m_usessh = false;
		#endregion

		#region プロパティ
		public string Server
		{
			get { return m_server; }
			set { m_server = value; }
		}

		public int PortNo
		{
			get { return m_portno; }
			set { m_portno = value; }
		}

		public string Database
		{
			get { return m_database; }
			set { m_database = value; }
		}

		public string User
		{
			get { return m_user; }
			set { m_user = value; }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}

		public bool UseSSH
		{
			get { return m_usessh; }
			set { m_usessh = value; }
		}
		#endregion

		#region コンストラクタ
		public DBInfo()
		{ }

		public DBInfo(string server, int port, string database, string user, string password, bool ssh)
		{
			this.m_server = server;
			this.m_portno = port;
			this.m_database = database;
			this.m_user = user;
			this.m_password = password;
			this.m_usessh = ssh;
		}
		#endregion

		/// <summary>
		/// Overwrites all six settings on an existing instance, exactly as the full constructor
		/// does.
		/// </summary>
		public void SetInfo(string server, int port, string database, string user, string password, bool ssh)
		{
			this.m_server = server;
			this.m_portno = port;
			this.m_database = database;
			this.m_user = user;
			this.m_password = password;
			this.m_usessh = ssh;
		}

		#region ISerializable メンバ

		public DBInfo(SerializationInfo info, StreamingContext context)
		{
			// Keys must match the strings in GetObjectData exactly. If any of these five is
			// missing, GetValue throws SerializationException and the object can't be restored.
			m_server = (string) info.GetValue("m_server", typeof(string));
			m_portno = (int) info.GetValue("m_portno", typeof(int));
			m_database = (string) info.GetValue("m_database", typeof(string));
			m_user = (string) info.GetValue("m_user", typeof(string));
			m_password = (string) info.GetValue("m_password", typeof(string));

			try
			{
				// m_usessh is the only key read inside try, so data stored without it still loads,
				// with SSH off.
				m_usessh = (bool) info.GetValue("m_usessh", typeof(bool));
			}
			catch
			{
				m_usessh = false;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("m_server", m_server);
			info.AddValue("m_portno", m_portno);
			info.AddValue("m_database", m_database);
			info.AddValue("m_user", m_user);
			info.AddValue("m_password", m_password);
			info.AddValue("m_usessh", m_usessh);
		}

		#endregion
	}
}
