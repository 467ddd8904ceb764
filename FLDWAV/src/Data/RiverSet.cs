using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Policy;
using DRARODOR.Data;
using DRARODOR.Component;
using FLDWAV.Data;
using FLDWAV.IO;
using DRARODOR;
using System.Collections;
using Exception = System.Exception;

namespace FLDWAV.Data
{
	/// <summary>
	/// Keeps one River per line of FLDWAV.SPEC and tracks which one is current. ReadRiver parses
	/// the file's default block to find the river by name, parses the whole file into a clone of
	/// that river and swaps the clone into its slot. ReadCurrentRiver does the same for the current
	/// river. Setting CurrentRiver to a river with another parent file code clears the static
	/// boundary-condition result caches.
	/// </summary>
	public class RiverSet : IEnumerable, IDataObject
	{
		private River[] rivers;
		private River currentRiver;

		public RiverSet()
		{
			this.Initialize();
		}

		#region IDataObject 구현
		public void Initialize()
		{
			#region 입력 Spec 파일 읽어들이기

			// The spec path is fixed, and a missing file makes the constructor throw, since it
			// calls Initialize.
			string specPath = Path.Combine(@"C:\COSFIM\GUI\수리모형", "FLDWAV.SPEC");

			if (!File.Exists(specPath))
			{
				throw new FileNotFoundException("수리모형 GUI 기본 스팩 파일이 존재하지 않습니다.", specPath);
			}

			SpecReader reader = new SpecReader(specPath);

			rivers = new River[reader.Count];

			int index = 0;
			foreach (WaterSystem specLine in reader)
			{
				// Each river starts from its spec line alone, and its input data comes later from
				// ReadRiver or ReadCurrentRiver.
				rivers[index] = new River(specLine.Name, specLine.Code, this, specLine.ParentFileCode, specLine.FileCode, 0, specLine.KrchtCount, 0);

				index++;
			}
			#endregion
		}

		/// <summary>
		/// 수리모형 수계를 열거하기 위한 Enumerator 개체를 제공 합니다.
		/// </summary>
		/// <returns>IEnumerator 개체</returns>
		public IEnumerator GetEnumerator()
		{
			return rivers.GetEnumerator();
		}
		#endregion

		public int ReadRiver(string filePath)
		{
			DefaultData defaultData = null;
			string[] lines = DRARODOR.IO.StreamReader.Open(filePath).ReadLines();

            try
            {
                defaultData = new DefaultData();
                defaultData.Parse(lines);
            }
            catch (Exception ex)
            {
                throw new Exception(Path.GetFileName(filePath) + " 파일의 기본 설정 데이터를 읽어들이는중 문제가 발생 했습니다.", ex);
            }


			River readRiver = null;
			try
			{
				// An unknown name throws here, and the catch below wraps it with the name from the
				// default block.
				River copy = this.GetRiver(defaultData.Name);

				if (copy == null)
				{
					throw new Exception("알 수 없는 수계의 입력 파일 입니다.");
				}

				// Parsing into a clone means a failed parse leaves the stored river in rivers
				// unchanged.
				readRiver = copy.Clone();
				readRiver.Parse(lines);
			}
			catch (Exception ex)
			{
				throw new Exception(defaultData.Name + " 수계 입력 파일을 읽어들이는중 문제가 발생 했습니다.", ex);
			}

			if (readRiver != null)
			{
				int index = this.GetRiverIndex(readRiver.Name);

				rivers[index] = readRiver;
				// Goes through the CurrentRiver setter so the upstream result caches are cleared
				// when the parent file code changes.
				this.CurrentRiver = rivers[index];

				return index;
			}


			throw new ArgumentException(filePath + " 파일은 올바른 수계 입력 파일이 아닙니다.");
		}

		public void ReadCurrentRiver(string filePath)
		{
			try
			{
				// Requires currentRiver to be set. Any failure, including reading the file, is
				// rethrown as ArgumentException.
				River clone = currentRiver.Clone();
				string[] lines = DRARODOR.IO.StreamReader.Open(filePath).ReadLines();
				clone.Parse(lines);

				rivers[this.CurrentRiverIndex] = clone;
				this.CurrentRiver = clone;
			}
			catch(Exception ex)
			{
				throw new ArgumentException(filePath + "파일은 올바른 수계의 입력 파일이 아닙니다.", ex);
			}
		}

		private int GetRiverIndex(string name)
		{
			for (int i = 0; i < rivers.Length; i++)
			{
				if (rivers[i].Name == name)
				{
					return i;
				}
			}

			throw new NullReferenceException("지정 이름의 수계는 존재하지 않습니다.");
		}

		public River GetRiver(string name)
		{
			foreach (River river in rivers)
			{
				if (river.Name == name)
				{
					return river;
				}
			}

			return null;
		}

        public River GetRiver(int code)
        {
            foreach (River river in rivers)
            {
                if (river.Code == code)
                {
                    return river;
                }
            }

            return null;
        }

		public River GetRiverFromFileCode(string fileCode)
		{
			foreach (River river in rivers)
			{
				if (river.FileCode == fileCode)
				{
					return river;
				}
			}

			return null;
		}

		public River CurrentRiver
		{
			get { return currentRiver; }
			set 
			{
				// The old parent file code is captured before the swap so the two codes can be
				// compared afterwards.
				string currentParentFileCode = string.Empty;

				if (currentRiver != null)
				{
					currentParentFileCode = currentRiver.ParentFileCode;
				}

				currentRiver = value;
				if (currentParentFileCode != currentRiver.ParentFileCode)
				{
					this.ClearCosfimCache();
				}
			}
		}

		internal void ClearCosfimCache()
		{
			// All three caches are static, so clearing them makes the next GetRow on any condition
			// reload its result file.
			ChannelCondition.ResultCache = null;
			SmallBasinCondition.ResultCache = null;
			ForecastCondition.ResultCache = null;
		}

		/// <summary>
		/// Matches by name and returns -1 when nothing matches. currentRiver must already be set.
		/// </summary>
		public int CurrentRiverIndex
		{
			get 
			{
				for (int i = 0; i < rivers.Length; i++)
				{
					if (rivers[i].Name == currentRiver.Name)
					{
						return i;
					}
				} 
				
				return -1;
			}
		}

		public River this[int index]
		{
			get { return rivers[index]; }
		}

		/// <summary>
		/// Returns null for an unknown name, while GetRiverIndex throws instead.
		/// </summary>
		public River this[string name]
		{
			get { return this.GetRiver(name); }
		}

		public int Count
		{
			get { return rivers.Length; }
		}
	}
}
