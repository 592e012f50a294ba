using System.Data.SqlClient;

namespace Common.Utility
{
	/// <summary>
	/// 事务管理：BeginTransaction 在 connStr 上打开自己的连接并开始事务，
	/// Trans 交给 SqlHelper 的事务重载，Commit/Rollback 结束事务并关闭连接。
	/// </summary>
	public class TransactionManager
	{
		private SqlConnection _conn = null;
		private SqlTransaction _trans = null;

		public TransactionManager()
		{
		}

		/// <summary>
		/// 当前事务
		/// </summary>
		public SqlTransaction Trans
		{
			get { return _trans; }
		}

		/// <summary>
		/// 打开连接并开始事务
		/// </summary>
		public void BeginTransaction()
		{
			_conn = new SqlConnection(SqlHelper.ConnectionString);
			_conn.Open();
			_trans = _conn.BeginTransaction();
		}

		/// <summary>
		/// 提交事务
		/// </summary>
		public void Commit()
		{
			try
			{
				_trans.Commit();
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// 回滚事务(事务已结束或未开始时不做任何事)
		/// </summary>
		public void Rollback()
		{
			try
			{
				if (_trans != null && _trans.Connection != null)
				{
					_trans.Rollback();
				}
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			if (_conn != null)
			{
				_conn.Close();
			}
		}
	}
}
