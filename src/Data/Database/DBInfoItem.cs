/*
 * Keeps a DBInfo in a file, dbinfo.dat unless FileName is changed, through the base class's Load
 * and Save, which are called from Recycle and Freeze.
 */
using Common.Data;

namespace App.Data.Database
{
	public class DBInfoItem : NonvolatileCryptDataItem
	{
		protected string m_filename = "dbinfo.dat";
		protected DBInfo m_info;

		public override string FileName
		{
			get
			{
				return m_filename;
			}
			set
			{
				m_filename = value;
			}
		}

		public DBInfo DBInfo
		{
			get
			{
				return m_info;
			}
			set
			{
				m_info = value;
			}
		}
        public DBInfoItem()
        {
        }

		public override bool Recycle()
		{
			var loaded = Load() as DBInfo;

			if (loaded != null)
			{
				m_info = loaded;
				return true;
			}
			
			// If loading yields null or another type, a default DBInfo is put in place so the
			// property isn't left null, and false is returned.
			m_info = new DBInfo();
			return false;
		}

		public override bool Freeze()
		{
			return Save(m_info);
		}
	}
}
