/*
 * Holds the description of one algorithm file to upload. The constructor fixes the path, the file
 * name and the apply date as read-only text. The code fields and the history stay settable after
 * construction.
 */
using System;
using DRARODOR.Data;
using System.IO;

namespace COSFIM.Provider
{
	/// <summary>
	/// 계산알고리즘파일(예비방류시스템상태)을 나타내는 구조체입니다.
	/// </summary>
	public struct BlcFileData
	{
		string history;
		string applyDate;
		string blcFilePath;
		string blcFileName;
		public string SYSFLTYPE;
		public string HYDCD;
		public string DAMCD;

		public BlcFileData(string blcFilePath, SimpleDateTime apply)
		{
			this.blcFilePath = blcFilePath;
			// The name is taken from the path once, and the path and name have no setters.
			this.blcFileName = Path.GetFileName(blcFilePath);
			this.applyDate = apply.ToString();
			// A struct constructor must assign every field before it returns, which is why the
			// settable fields are set to null explicitly.
			this.DAMCD = null;
			this.history = null;
			this.HYDCD = null;
            this.SYSFLTYPE = null;
		}

		public string ApplyDate
		{
			get
			{
				return this.applyDate;
			}
		}
		public string HISTORY
		{
			get
			{
				// A null or empty history is replaced by one space and stored, so the getter never
				// returns an empty string. The setter trims its input, so assigning null throws.
				if (string.IsNullOrEmpty(history))
					history = " ";

				return history;
			}
			set
			{
				this.history = value.Trim();
			}
		}
		public string BlcFilePath
		{
			get
			{
				return this.blcFilePath;
			}
			
		}
		public string BlcFileName
		{
			get
			{
				return this.blcFileName;
			}
		}
	}
}
