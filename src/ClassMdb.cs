/*
 * Wraps one OleDb connection to a Jet database file, plus an optional local transaction, and runs
 * queries and commands on them. Connect opens the shared connection and BeginTransaction starts a
 * transaction on it. While that transaction is open, ExecuteSql, ExecuteNonQuery and
 * ExecuteNonQueryID join it, until CommitTransaction or RollbackTransaction ends it. The _con_trn要
 * variants run on a connection and transaction the caller supplies and leave this object's state
 * untouched. Every failure is rethrown as a plain Exception with a short message and the original
 * exception as InnerException.
 */
using System;
using System.Data;
using System.Data.OleDb;

class ClassMdb
{
	/// <summary>
	/// Created on the first Connect and reused afterwards; Disconnect closes it but keeps the
	/// object, so a later Connect reopens the same instance.
	/// </summary>
	public OleDbConnection _con;
	/// <summary>
	/// Null while no transaction is open; every command built on _con is given this value so it
	/// joins any pending transaction.
	/// </summary>
	public OleDbTransaction _trn;

	//-------------------------
	//ＤＢ接続
	//引数	dsn	：１		ＤＳＮ
	//		tot	：２		タイムアウト時間
	//-------------------------
	public void Connect(string dsn, int tot)
	{
		try
		{
			//DB接続
			if (_con == null)
			{
				_con = new OleDbConnection();
			}

			string cs = "";
			cs = cs + "Provider=Microsoft.Jet.OLEDB.4.0";
			cs = cs + ";Data Source=" + dsn;
			cs = cs + ";Jet OLEDB:Database Password=<DB_PASSWORD>";

			// A negative tot, such as the -1 the callers pass, leaves the connect timeout at the
			// provider default.
			if (tot > -1)
			{
				cs = cs + ";Connect Timeout=" + tot.ToString();
			}
			// Setting ConnectionString on a connection that is already open throws, so Disconnect
			// must come between two Connect calls on one object; that failure surfaces as Connect
			// Error.
			_con.ConnectionString = cs;
			_con.Open();
		}
		catch (Exception ex)
		{
			throw new Exception("Connect Error", ex);
		}
	}

	//-------------------------
	//ＤＢ切断
	//-------------------------
	public void Disconnect()
	{
		if (_con == null)
		{
			return;
		}

		try
		{
			//ＤＢ切断
			_con.Close();
		}
		catch (Exception ex)
		{
			throw new Exception("Disconnect Error", ex);
		}
	}

	//-------------------------
	//ExecuteSql
	//引数	sql	：１		ＳＱＬ文
	//		tot	：２		タイムアウト時間
	//-------------------------
	public DataTable ExecuteSql(string sql, int tot)
	{
		DataTable dt = new DataTable();

		try
		{
			// OleDb refuses to run a command on a connection with a pending transaction unless the
			// command carries that transaction, which is why _trn is passed here.
			OleDbCommand cm = new OleDbCommand(sql, _con, _trn);
			if (tot > -1)
			{
				cm.CommandTimeout = tot;
			}
			//アダプタをのせるためのおまじない
			OleDbDataAdapter da = new OleDbDataAdapter(cm);
			//データをＤＢからダウンロード
			da.Fill(dt);

			//ＤＢ要素を解放
			da.Dispose();

			//トランザクション要＆クエリー要のためメモリ解放
			cm.Dispose();
		}
		catch (Exception ex)
		{
			throw new Exception("ExecuteSql Error", ex);
		}

		return dt;
	}

	//-------------------------
	//ExecuteSql
	//引数	sql	：１		ＳＱＬ文
	//		con	：DB読込み接続　別の接続をした方が良い時に使う。SQL文は変数conとtrnを連結を要さない
	//		trn	：DB読込みトランザクション  別の接続をした方が良い時に使う。SQL文は変数conとtrnを連結を要さない
	//-------------------------
	public DataTable ExecuteSql_con_trn要(string sql, int tot, OleDbConnection con, OleDbTransaction trn)
	{
		DataTable dt = new DataTable();

		try
		{
			// Uses only the given connection and transaction; trn may be null when the caller has
			// no transaction open.
			OleDbCommand cm = new OleDbCommand(sql, con, trn);
			if (tot > -1)
			{
				cm.CommandTimeout = tot;
			}
			OleDbDataAdapter da = new OleDbDataAdapter(cm);
			da.Fill(dt);

			da.Dispose();

			cm.Dispose();
		}
		catch (Exception ex)
		{
			throw new Exception("ExecuteSql Error", ex);
		}

		return dt;
	}

	//-------------------------
	//BeginTransaction
	//-------------------------
	public void BeginTransaction()
	{
		try
		{
			//ＤＢのトランザクション開始
			_trn = _con.BeginTransaction();
		}
		catch (Exception ex)
		{
			throw new Exception("BeginTransaction Error", ex);
		}
	}

	//-------------------------
	//CommitTransaction
	//-------------------------
	public void CommitTransaction()
	{
		// Without an open transaction this does nothing. In every case _trn is cleared afterwards,
		// even when Commit throws, so later commands run outside any transaction.
		try
		{
			//ＤＢのコミット
			if (_trn != null)
			{
				_trn.Commit();
			}
		}
		catch (Exception ex)
		{
			throw new Exception("CommitTransaction Error", ex);
		}
		finally
		{
			//トランザクションを終了
			_trn = null;
		}
	}

	//-------------------------
	//RollbackTransaction
	//-------------------------
	public void RollbackTransaction()
	{
		// Follows the same rule as CommitTransaction: it does nothing when no transaction is open,
		// and it always clears _trn.
		try
		{
			//ＤＢのロールバック
			if (_trn != null)
			{
				_trn.Rollback();
			}
		}
		catch (Exception ex)
		{
			throw new Exception("RollbackTransaction Error", ex);
		}
		finally
		{
			//トランザクションを終了
			_trn = null;
		}
	}

	//-------------------------
	//ExecuteNonQuery
	//引数	sql	：１		ＳＱＬ文
	//-------------------------
	public void ExecuteNonQuery(string sql)
	{
		try
		{
			OleDbCommand cm = new OleDbCommand(sql, _con, _trn);

			cm.ExecuteNonQuery();
			cm.Dispose();
		}
		catch (Exception ex)
		{
			throw new Exception("ExecuteNonQuery Error", ex);
		}
	}

	//-------------------------
	//ExecuteNonQuery
	//引数	sql	：１		ＳＱＬ文
	//		con	：DB読込み接続　別の接続をした方が良い時に使う。SQL文は変数conとtrnを連結を要さない
	//		trn	：DB読込みトランザクション  別の接続をした方が良い時に使う。SQL文は変数conとtrnを連結を要さない
	//-------------------------
	public void ExecuteNonQuery_con_trn要(string sql, OleDbConnection con, OleDbTransaction trn)
	{
		try
		{
			OleDbCommand cm = new OleDbCommand(sql, con, trn);

			cm.ExecuteNonQuery();
			cm.Dispose();
		}
		catch (Exception ex)
		{
			throw new Exception("ExecuteNonQuery Error", ex);
		}
	}

	//-------------------------
	//ExecuteNonQuery
	//引数	sql	：１		ＳＱＬ文
	//-------------------------
	public long ExecuteNonQueryID(string sql)
	{
		long id = 0;

		try
		{
			OleDbCommand cm = new OleDbCommand(sql, _con, _trn);
			cm.ExecuteNonQuery();

			// Reuses the same command, connection and transaction, so @@Identity reports the
			// identity generated on this connection by the statement just executed.
			cm.CommandText = "SELECT @@Identity";
			// The scalar is unboxed straight to int, so the identity column must be a 32-bit
			// integer for this cast to succeed.
			int rs = (int)cm.ExecuteScalar();

			cm.Dispose();

			id = Convert.ToInt64(rs);
		}
		catch (Exception ex)
		{
			throw new Exception("ExecuteNonQuery Error", ex);
		}

		return id;
	}

	//-------------------------
	//Class_Terminate
	//-------------------------
	~ClassMdb()
	{
		//DB切断 (the finalizer thread must not throw)
		try { Disconnect(); } catch (Exception) { }
	}

}
