/*
 * Describes one set of operation result files for upload. The constructor fixes the main file,
 * picture file and optional extra file paths and names, plus the current time as text. After
 * construction only the codes and the contents can be changed.
 */
using System;
using DRARODOR.Data;
using System.IO;

namespace COSFIM.Provider
{
	public struct OptFileData
	{
		string contents;
		string currentDate;
		string optFileName;
		string optFilePath;
		string picFileName;
		string picFilePath;
        string etcFileName;
        string etcFilePath;
		public string HYDCD;
		public string DAMCD;
		public string PLTTYPE;
		public string BBSNCD;
		public string BBSNNM;

		public OptFileData(string optFilePath, string picFilePath, string etcFilePath, SimpleDateTime current)
		{	
			this.optFilePath = optFilePath;
			this.optFileName = Path.GetFileName(optFilePath);
			this.picFilePath = picFilePath;
			this.picFileName = Path.GetFileName(picFilePath);

            // An extra file that does not exist is stored as one space for both its path and its
            // name rather than null or empty.
            if (File.Exists(etcFilePath))
            {
                this.etcFilePath = etcFilePath;
                this.etcFileName = Path.GetFileName(etcFilePath);                
            }
            else
            {                
                this.etcFilePath = " ";
                this.etcFileName = " ";
            }
			
			this.currentDate = current.ToString();

			// A struct constructor must assign every field before it returns, hence the explicit
			// nulls.
			BBSNCD = null;
			BBSNNM = null;
			contents = null;
			DAMCD = null;
			HYDCD = null;
			PLTTYPE = null;
		}
		public string CONTENTS
		{
			get
			{
				return this.contents;
			}
			set
			{
				// Trims on set, so assigning null throws.
				this.contents = value.Trim();
			}
		}
		public string CurrentDate
		{
			get
			{
				return this.currentDate;
			}
		}
		public string OptFileName
		{
			get
			{
				return this.optFileName;
			}
		}
		public string PicFileName
		{
			get
			{
				return this.picFileName;
			}
		}
		public string EtcFileName
		{
			get
			{
				return this.etcFileName;
			}
		}
		public string OptFilePath
		{
			get
			{
				return this.optFilePath;
			}
		}
		public string PicFilePath
		{
			get
			{
				return this.picFilePath;
			}
		}
		public string EtcFilePath
		{
			get
			{
				return this.etcFilePath;
			}
		}
	}
}
