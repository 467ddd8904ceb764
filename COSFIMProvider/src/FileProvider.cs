/*
 * Offline provider that needs no server. Selecting a source and connecting always succeed, and
 * Login ignores its arguments and always succeeds as Guest with Administrator power. Hydrological
 * data are read from local files through FileProviderWrapper. The query and file-transfer
 * overrides throw NotSupportedException and are marked Obsolete as errors, so a direct call
 * through a FileProvider reference fails to compile.
 */
using System;
using System.Collections.Generic;

using DRARODOR.Data;

namespace COSFIM.Provider
{
	/// <summary>
	/// COSFIM.Provider.BaseProvider를 상속받는 오프라인모드 프로바이더 클래스 입니다.
	/// </summary>
	internal class FileProvider : BaseProvider
	{
		/// <summary>
		/// 오프라인 모드에는 데이터 원본이 없으므로 빈 목록을 가집니다.
		/// </summary>
		public FileProvider()
		{
			DataSourceList = new DataSourceList();
		}

        [Obsolete("사용하지 않는 메서드 입니다.", true)]
		protected override int ExecCommand(string query, DbType type)
		{
            throw new NotSupportedException("오프라인 모드에서는 쿼리를 수행 할 수 없습니다.");
		}
		
        [Obsolete("사용하지 않는 메서드 입니다.", true)]
		protected override System.Data.DataTable ExecDataSet(string tableName, string query, DbType type)
		{
            throw new NotSupportedException("오프라인 모드에서는 쿼리를 수행 할 수 없습니다.");
		}
		
        [Obsolete("사용하지 않는 메서드 입니다.", true)]
		protected override void FileUpLoad(WebServiceWrapper.FileUpLoadData fileData)
		{
            throw new NotSupportedException("오프라인 모드에서는 파일을 업로드 할 수 없습니다.");
		}

        [Obsolete("사용하지 않는 메서드 입니다.", true)]
		protected override WebServiceWrapper.FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
		{
            throw new NotSupportedException("오프라인 모드에서는 파일을 다운로드 할 수 없습니다.");
		}

		public override string Info
		{
			get
			{
				return "OFFLINE 모드";
			}
		}

		/// <summary>
		/// Accepts any index without calling the base, because there is no source list to choose
		/// from.
		/// </summary>
		public override bool SetDataSourceIndex(int index)
		{			
			return true;
		}

		public override  bool Connect()
		{
			return true;
		}

		public override LoginCheck Login(string id, string password)
		{
			ID = "Guest";
			Power = COSFIM.Provider.Power.Administrator;

			OnProgress(new ProgressEventArgs("OFFLINE 모드로 구동합니다.", 100));

			return LoginCheck.Sucess;
		}
        
		public override System.Data.DataSet HydroLoadData(SimpleDateTime startDate, SimpleDateTime current, int timeUnit, System.Collections.Generic.List<System.Collections.Generic.List<string[]>> codeList, string fileCode)
		{
            OnProgress(new ProgressEventArgs("수문자료를 조회 합니다.", 0));

			// The folder string ends with a separator because the wrapper appends file names to it
			// directly.
			FileProviderWrapper fileProviderWrapper = new FileProviderWrapper(@"C:\COSFIM\WRKSPACE\", startDate, current, timeUnit, codeList, fileCode);
			System.Data.DataSet returnDataSet = fileProviderWrapper.DataSet;
			
			return returnDataSet;
		}
	}
}
