/*
 * Runs queries, commands, connection checks and logins against a database through OLE DB. Each
 * call opens and disposes its own connection, built from the base class's ConnectString. The list
 * of data sources is read from a binary-serialized file at construction, and then entry 1 is
 * selected. Failures are traced but not rethrown: queries return null, commands return -1, and
 * Login reports a LoginCheck value. File transfer is handed to DBManager.DbManager.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;

namespace COSFIM.Provider
{
	internal class DataBaseProvider : BaseProvider
	{
		#region 생성자
		
		public DataBaseProvider()
			: base()
		{
			DRARODOR.Serialization ser = new DRARODOR.Serialization(DRARODOR.Serialization.SerializationType.Binary);
			
			// The cast uses as, so a file that holds another type leaves DataSourceList null.
			DataSourceList = ser.DeSerialize(@"C:\COSFIM\GUI\SYSTEMFILE\DataBaseInfo.txt") as DataSourceList;

			// Selects the entry at index 1 of the loaded list as the active source.
			SetDataSourceIndex(1);
		}

		#endregion

		protected override DataTable ExecDataSet(string tableName, string query, DbType type)
		{
			DataSet ds = new DataSet();			
			OleDbConnection con = new OleDbConnection("Provider=OraOLEDB.Oracle;" + ConnectString);
			OleDbDataAdapter adapter = new OleDbDataAdapter(query, con);			
			
			try
			{
				// Fill opens and closes the connection by itself. On failure the query is traced
				// and the DataSet has no table of that name.
				adapter.Fill(ds, tableName);				
			}
			catch (Exception)
			{
				Trace.WriteLine(query + Environment.NewLine, "쿼리 실패");
			}
			finally
			{
				if (con != null)
					con.Dispose();

				if (adapter != null)
					adapter.Dispose();
			}
			
			// The indexer yields null when Fill failed. The table is detached before it is
			// returned because a DataTable can belong to only one DataSet, so the caller can add
			// it elsewhere.
			DataTable table = ds.Tables[tableName];

			if (ds.Tables.Contains(tableName))
				ds.Tables.Remove(tableName);

			return table;
		}

		protected override int ExecCommand(string query, DbType type)
		{			
			OleDbConnection con = new OleDbConnection("Provider=OraOLEDB.Oracle;" + ConnectString);			
			OleDbCommand cmd = new OleDbCommand(query, con);
			OleDbTransaction tran = null;
			// Stays -1 if opening, executing or committing fails, which keeps a failure apart from
			// zero affected rows.
			int result = -1;

			try
			{
				con.Open();

				//트랜잭션 시작
				tran = con.BeginTransaction();

				// OLE DB refuses to run a command on a connection with a pending transaction
				// unless the command is enlisted in it.
				cmd.Transaction = tran;
				
				result = cmd.ExecuteNonQuery();
				
				//트랜잭션 종료
				tran.Commit();
			}
			catch (Exception)
			{
				//롤백
				if (tran != null)
					tran.Rollback();
						
				Trace.WriteLine(query + Environment.NewLine, "쿼리 실패");
			}
			finally
			{
				if (con != null)
					con.Dispose();

				if (cmd != null)
					cmd.Dispose();
				
				if (tran != null)
					tran.Dispose();
			}

			return result;
		}

		protected override int ExecCommand(string query, DbType type, params object[] values)
		{
			OleDbConnection con = new OleDbConnection("Provider=OraOLEDB.Oracle;" + ConnectString);
			OleDbCommand cmd = new OleDbCommand(query, con);
			OleDbTransaction tran = null;
			int result = -1;

			// OLE DB parameters are positional: the values fill the ? marks in order, and the
			// names p0, p1 and so on are only labels. A null value is mapped to DBNull.Value so
			// that a database NULL is sent.
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);

			try
			{
				con.Open();
				tran = con.BeginTransaction();
				cmd.Transaction = tran;
				result = cmd.ExecuteNonQuery();
				tran.Commit();
			}
			catch (Exception)
			{
				if (tran != null)
					tran.Rollback();

				Trace.WriteLine(query + Environment.NewLine, "쿼리 실패");
			}
			finally
			{
				con.Dispose();
				cmd.Dispose();

				if (tran != null)
					tran.Dispose();
			}

			return result;
		}

		public override bool Connect()
		{        
			OnProgress(new ProgressEventArgs("서버에 연결을 시도 합니다.", 0));

			// Reset before the attempt, so a failed open leaves it false.
			IsConnect = false;

			IDbConnection conn = null;

			try
			{
				conn = new OleDbConnection("Provider=OraOLEDB.Oracle;" + ConnectString);				
				// The connection is opened only to test that the server can be reached, and it is
				// disposed right after.
				conn.Open();
				
				IsConnect = true;

				OnProgress(new ProgressEventArgs("서버연결 성공.", 100));
			}
			catch (Exception ex)
			{
				OnProgress(new ProgressEventArgs("서버연결 실패." + Environment.NewLine + ex.Message, 0));
				Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace, "서버연결 실패");
			}

			if (conn != null)
				conn.Dispose();

			return IsConnect;
		}

		public override LoginCheck Login(string id, string password)
		{            
			OnProgress(new ProgressEventArgs("로그인을 시도 합니다.", 0));

			ID = id;
			Password = password;

			// Serializes concurrent logins on the same instance while they write the shared user
			// properties and PowerList.
			lock (this)
			{
				OleDbConnection conn = null;
				OleDbCommand cmd = null;
				OleDbDataReader reader = null;

				try
				{
					//로그인 시도
					string query = string.Format("select USRID, DUTY, (select ORGNM from ORG where ORGCD = {0}.ORGCD) as ORG, USRPW, USRNM, POWER, EMPNO from {0} where USRID=?", DUBUSRIF);
					conn = new OleDbConnection("Provider=OraOLEDB.Oracle;" + ConnectString);
					cmd = new OleDbCommand(query, conn);
					cmd.Parameters.AddWithValue("USRID", ID ?? string.Empty);
					conn.Open();
					reader = cmd.ExecuteReader();

					OnProgress(new ProgressEventArgs("로그인이 진행중 입니다.", 80));

					//로그인 테이블에서 정보 가져오기
					//ID가 없을 경우
					if (!reader.HasRows)
						return LoginCheck.WrongId;

					string realPassword = null;
					// Only the first matching row is used.
					reader.Read();

					OnProgress(new ProgressEventArgs("로그인이 진행중 입니다.", 90));

					//비밀번호가 다를 경우
					realPassword = reader["USRPW"].ToString();
					if (realPassword != password)
						return LoginCheck.WrongPassword;

					Name = reader["USRNM"].ToString();
					JBNM = reader["DUTY"].ToString();
					ORG = reader["ORG"].ToString();

					// Enum.Parse throws on a POWER value that is not a member of Power; the catch
					// then returns Failed.
					Power = (Power)Enum.Parse(typeof(Power), reader["POWER"].ToString());

					// A non-zero Power loads the comma-separated POWLIST from the first
					// power-table row. For example, "a,b" adds a and b to PowerList.
					if ((int)Power != 0)
					{
						DataTable table = GetPowerTable();

						if (table != null)
						{
							DataRow row = table.Rows[0];

							string[] values = row["POWLIST"].ToString().Split(',');
				
							foreach (string value in values)
								PowerList.Add(value);
						}
					}

					OnProgress(new ProgressEventArgs("로그인이 완료 되었습니다.", 100));

					return LoginCheck.Sucess;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
					return LoginCheck.Failed;
				}
				finally
				{
					if (reader != null)
						reader.Dispose();

					if (conn != null)
						conn.Dispose();
				}
			}
		}

		protected override void FileUpLoad(WebServiceWrapper.FileUpLoadData fileData)
		{
			DBManager.DbManager mgr = new DBManager.DbManager();
			mgr.FileUpLoad(ConnectString, fileData);
		}

		protected override WebServiceWrapper.FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
		{
			WebServiceWrapper.FileData result = null;

			DBManager.DbManager mgr = new DBManager.DbManager();
			result = mgr.FileDownLoad(ConnectString, tableName, fileColumnName, byteColumnName, indexColumnName, indexColumnValue);

			return result;
		}

		public override string Info
		{
			get
			{
				return string.Format("DB ({0})", ServiceName) ;
			}
		}

	}
}
