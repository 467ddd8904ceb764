using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;

using DRARODOR.Data;

using COSFIM.IO.SPEC;

namespace COSFIM.Provider
{
	#region 클래스 이름 : WebServiceProvider
	/// <summary>
	/// COSFIM.Provider.BaseProvider를 상속받는 웹서비스 통신 프로바이더 클래스입니다.
	/// </summary>
	internal class WebServiceProvider : BaseProvider
	{
		private WebServiceWrapper service;
		/// <summary>
		/// One retry counter per operation kind, shared by every call on this instance.
		/// </summary>
		private int execDataSetCount, execCommandCount, fileUpLoadCount, fileDownLoadCount;

		#region 클래스 생성자 : WebServiceProvider()
		/// <summary>
		/// WebServiceProvider 클래스의 인스턴스를 초기화 합니다.
		/// <see cref="COSFIM.Provider.WebServiceProvider()">
		/// </see>
		/// </summary>
		public WebServiceProvider()
			: this(@"C:\COSFIM\GUI\SYSTEMFILE\")
		{

		}
		#endregion

		#region 클래스 생성자 : WebServiceProvider(string path)
		/// <summary>
		/// WebServiceProvider 클래스의 인스턴스를 초기화 합니다.
		/// <see cref="COSFIM.Provider.WebServiceProvider(string path)">
		/// </see>
		/// </summary>
		/// <param name="path">ServerInfo.txt 파일이 위치한 경로</param>
		public WebServiceProvider(string path)
		{
            // path must end with a separator, since the file name is appended directly.
            DRARODOR.Serialization ser = new DRARODOR.Serialization(DRARODOR.Serialization.SerializationType.Binary);
            
            DataSourceList = ser.DeSerialize(path + @"ServerInfo.txt") as DataSourceList;

            // Selects entry 1. With fewer than two entries no service is created and it stays
            // unset.
            SetDataSourceIndex(1);
		}
		#endregion

		#region 메서드 : ExecDataSet(string tableName, string query, DbType type)
		/// <summary>
		/// 지정된 테이블명으로 쿼리문의 결과로 나온 DataTable을 반환합니다.
		/// </summary>
		/// <param name="tableName">테이블이름</param>
		/// <param name="query">쿼리문</param>
		/// <param name="type">DB타입</param>
		/// <returns>쿼리문의 결과로 쓰여진 DataTable</returns>
		protected override DataTable ExecDataSet(string tableName, string query, DbType type)
		{
			try
			{
				DataSet ds = service.ExecDataSet(tableName, query, (WebServiceWrapper.DbType)type);
				DataTable table = ds.Tables[tableName];

				if (ds.Tables.Contains(tableName))
					ds.Tables.Remove(tableName);

				execDataSetCount = 0;

				return table;
			}
			catch (Exception)
			{
				// Retries by recursion: at most five attempts per call, then null. A success
				// resets the counter.
				execDataSetCount++;

				if (execDataSetCount == 5)
				{
					Trace.WriteLine(query, "쿼리 실패");
					execDataSetCount = 0;
					return null;
				}
				else
					return ExecDataSet(tableName, query, type);
			}
		}
		#endregion

		#region 메서드 : ExecCommand(string query, DbType type)
		/// <summary>
		/// 지정된 쿼리문을 수행합니다.
		/// </summary>
		/// <param name="query">쿼리문</param>
		/// <param name="type">DB타입</param>
		/// <returns>쿼리 수행 결과 줄 수</returns>
		protected override int ExecCommand(string query, DbType type)
		{
			try
			{
				int result = service.ExecCommand(query, (WebServiceWrapper.DbType)type);

				if (result == 0)
					Trace.WriteLine("쿼리 수행 결과 행이 0 입니다.");

				execCommandCount = 0;
				
				return result;
			}
			catch (Exception)
			{
				execCommandCount++;

				// After the fifth failure, returns -1.
				if (execCommandCount == 5)
				{
					Trace.WriteLine(query, "쿼리 실패");
					execCommandCount = 0;
					return -1;
				}
				else
					return ExecCommand(query, type);
			}
		}
		#endregion

		#region 메서드 : ExecCommand(string query, DbType type, params object[] values)
		/// <summary>
		/// 웹서비스는 매개변수를 나르지 못하므로 값을 ? 자리에 넣은 쿼리문을 수행합니다.
		/// </summary>
		/// <param name="query">쿼리문 (값 자리는 ?)</param>
		/// <param name="type">DB타입</param>
		/// <param name="values">? 자리에 차례로 들어갈 값</param>
		/// <returns>쿼리 수행 결과 줄 수</returns>
		protected override int ExecCommand(string query, DbType type, params object[] values)
		{
			return ExecCommand(Bind(query, values), type);
		}
		#endregion

		#region 메서드 : ExecDataSet(string tableName, string query, DbType type, params object[] values)
		/// <summary>
		/// 값을 ? 자리에 넣은 쿼리문의 결과를 반환합니다.
		/// </summary>
		/// <param name="tableName">테이블이름</param>
		/// <param name="query">쿼리문 (값 자리는 ?)</param>
		/// <param name="type">DB타입</param>
		/// <param name="values">? 자리에 차례로 들어갈 값</param>
		/// <returns>쿼리문의 결과로 쓰여진 DataTable</returns>
		protected override DataTable ExecDataSet(string tableName, string query, DbType type, params object[] values)
		{
			return ExecDataSet(tableName, Bind(query, values), type);
		}
		#endregion

		#region 메서드 : Bind(string query, object[] values)
		/// <summary>
		/// 쿼리문의 ? 자리에 값을 차례로 넣습니다. 문자열은 ' 를 겹쳐 따옴표로 싸고, 숫자는 그대로, null 은 NULL 입니다.
		/// </summary>
		private static string Bind(string query, object[] values)
		{
			// Each ? is filled in order, so values needs one entry per ? and extra entries are
			// ignored. For example, "a=? and b=?" with ("x'y", 3) gives "a='x''y' and b=3".
			string[] parts = query.Split('?');
			string result = parts[0];

			for (int i = 1; i < parts.Length; i++)
			{
				object value = values[i - 1];
				result += (value == null ? "NULL"
					: value is string ? "'" + ((string)value).Replace("'", "''") + "'"
					: Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) + parts[i];
			}
			return result;
		}
		#endregion

		#region 메서드 : Connect()
		/// <summary>
		/// 서버에 연결을 시도합니다.
		/// </summary>
		/// <returns>연결시도의 성공여부</returns>
		public override bool Connect()
		{
			OnProgress(new ProgressEventArgs("서버에 연결을 시도 합니다.", 0));

			IsConnect = service.Connect();

			if (IsConnect)
			{
				OnProgress(new ProgressEventArgs("서버연결 성공.", 100));
			}
			else
			{
				OnProgress(new ProgressEventArgs("서버연결 실패.", 0));
			}

			return IsConnect;
		}
		#endregion

		#region 메서드 : Login(string id, string password)
		/// <summary>
		/// 서버에 로그인을 시도합니다.
		/// </summary>
		/// <param name="id">사용자ID</param>
		/// <param name="password">사용자Password</param>
		/// <returns>로그인결과값</returns>
		public override LoginCheck Login(string id, string password)
		{
			OnProgress(new ProgressEventArgs("로그인을 시도 합니다.", 0));

			// Profile fields are copied from the reply whatever its LoginCheck. ID and Password
			// are kept as well.
			WebServiceWrapper.LoginSet set = service.Login(id, password);
           
			ID = id;
			Password = password;
			Name = set.Name;
			JBNM = set.JobName;
			ORG = set.Organization;
			Power = (Power)set.Power;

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

			return (LoginCheck)set.LoginCheck;
		}
		#endregion
		
		#region 메서드 : FileUpLoad(WebServiceWrapper.FileUpLoadData fileData)
		/// <summary>
		/// 파일을 업로드 합니다.
		/// </summary>
		/// <param name="fileData">파일 데이터</param>
		protected override void FileUpLoad(WebServiceWrapper.FileUpLoadData fileData)
		{
			try
			{
				service.FileUpLoad(fileData);

				fileUpLoadCount = 0;
			}
			catch (Exception)
			{
				fileUpLoadCount++;

				// After five failed attempts the upload is dropped with only a trace. The caller
				// gets no error.
				if (fileUpLoadCount == 5)
				{
					Trace.WriteLine("업로드 실패");
					fileUpLoadCount = 0;
				}
				else
					FileUpLoad(fileData);
			}
		}
		#endregion

		#region 메서드 : FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
		/// <summary>
		/// 파일을 다운로드 합니다.
		/// </summary>
		/// <param name="tableName">테이블 이름</param>
		/// <param name="fileColumnName">파일 칼럼 이름</param>
		/// <param name="byteColumnName">사이즈 칼럼 이름</param>
		/// <param name="indexColumnName">색인 칼럼 이름</param>
		/// <param name="indexColumnValue">색인 검색 값</param>
		/// <returns>파일 데이터</returns>
		protected override WebServiceWrapper.FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
		{
			try
			{
				WebServiceWrapper.FileData result = service.FileDownLoad(tableName, fileColumnName, byteColumnName, indexColumnName, indexColumnValue);

				fileDownLoadCount = 0;

				return result;
			}
			catch (Exception)
			{
				fileDownLoadCount++;

				if (fileDownLoadCount == 5)
				{
					Trace.WriteLine("다운로드 실패");
					fileDownLoadCount = 0;
					return null;
				}
				else
					return FileDownLoad(tableName, fileColumnName, byteColumnName, indexColumnName, indexColumnValue);
			}
		} 
		#endregion

		public override string Info
		{
			get
			{
				return string.Format("Web Service ({0})", ServiceName);
			}

		}

		public override bool SetDataSourceIndex(int index)
		{
			// The base call runs before the range check. On an out-of-range index, the previous
			// service is kept.
			base.SetDataSourceIndex(index);

			if (DataSourceList.Count - 1 < index)
				return false;

			// The service URL is built from the chosen source's ServiceIP.
			service = new WebServiceWrapper(
				string.Format("http://{0}/COSFIMWebService/Provider.asmx", DataSourceList[index].ServiceIP));

			return true;
		}
	}
	#endregion
}
