using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Policy;
using System.IO;
using DRARODOR.IO;
using DRARODOR.Configuration;
using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.COSFIM;
using COSFIM;
using COSFIM.IO;

namespace FLDWAV.Data
{
#if false // 같은 이름의 열거형은 StreamSet.cs, Formular 는 FormularSign.cs 의 것을 씁니다.
	enum FluxType
	{
		Discharge,
		Level,
	}

	enum BasinType
	{
		Channel = 0,
		SmallBasin = 1
	}

	enum FormularSign
	{
		Plus,
		Minus
	}

	class Formular
	{
		private string fileCode;
		private FormularSign sign;
		private int number;
		private FluxType fluxType;
		private BasinType basinType;

		public Formular(string fileCode, FormularSign sign, int number, FluxType fluxType, BasinType basinType)
		{
			this.fileCode = fileCode;
			this.sign = sign;
			this.number = number;
			this.fluxType = fluxType;
			this.basinType = basinType;
		}

		public BasinType BasinType
		{
			get { return basinType; }
		}

		public string FileCode
		{
			get { return fileCode; }
		}

		public FormularSign Sign
		{
			get { return sign; }
		}

		public int Number
		{
			get { return number; }
		}

		public FluxType FluxType
		{
			get { return fluxType; }
		}
	}
#endif

	/// <summary>
	/// Ordered name/value pairs of the DESC block. The shared NewLine marker separates file lines.
	/// </summary>
	class ConditionCollection : List<ICondition>
	{
		const string START = "DESC";
		const string END = "XT";

		static readonly ICondition NewLine = new NewLineCondition();

		public ConditionCollection()
		{
		}

		public ICondition this[string name]
		{
			get 
			{
				foreach (ICondition item in this)
				{
					if(item.Name == name)
					{
						return item;
					}
				} 
				
				throw new NullReferenceException("존재하지 않는 조건 입니다.");
			}
		}

		public void AddNewLine()
		{
			this.Add(NewLine);
		}

		public void Parse(string[] lines)
		{
			this.Clear();

			// Data starts on the line after DESC and comes in pairs, a name line then a value
			// line, until a line reading XT.
			int index = FLDWAV.IO.LineHelper.GetLineIndex(lines, START) + 1;
			SubParse(lines, index);
		}

		private void SubParse(string[] lines, int index)
		{
			string lineString = lines[index].Trim();
			index++;

			while (lineString != END)
			{
				string[] names = lineString.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				string[] values = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				index++;

				// Each value line must have at least as many tokens as its name line.
				for (int i = 0; i < names.Length; i++)
				{
					ICondition condition = null;
					double number;
					// Numeric values become double conditions, and anything else stays a string.
					if(double.TryParse(values[i], out number))
					{
						condition = new Condition<double>(names[i], number, new ConvertDelegate<double, object>(Convert.ToDouble));
					}
					else
					{
						condition = new Condition<string>(names[i], values[i]);
					}

					this.Add(condition);
				}

				this.Add(NewLine);

				lineString = lines[index].Trim();
				index++;
			}
		}

		public override string ToString()
		{
			StringBuilder name = new StringBuilder(256);
			StringBuilder value = new StringBuilder(256);
			StringBuilder result = new StringBuilder();
			result.AppendLine(START);

			foreach (ICondition condition in this)
			{
				// Reference comparison with the shared marker. Each marker flushes one name line
				// and one value line.
				if (condition == NewLine)
				{
					result.AppendLine(name.ToString());
					name.Length = 0;

					result.AppendLine(value.ToString());
					value.Length = 0;
				}
				else
				{
					// Fixed 11-character columns keep each name above its value.
					name.Append(condition.Name.PadRight(11));
					value.Append(condition.Value.ToString().PadRight(11));
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// Row separator only. It is never written as a column.
		/// </summary>
		class NewLineCondition : ICondition
		{
			[Obsolete("사용하면 항상 null을 반환 합니다.")]
			public string Name
			{
				get { return null; }
			}

			[Obsolete("사용하면 항상 null을 반환 합니다.")]
			public object Value
			{
				get
				{
					return null;
				}
				set
				{
				}
			}
		}
	}

#if false // 같은 인터페이스가 StreamSet.cs 에 있습니다.
	interface ICondition
	{
		[Obsolete("사용하지 마십시오. IConditionExtended.Names로 사용 하시기 바랍니다.")]
		string Name { get; }
		
		[Obsolete("사용하지 마십시오. IConditionExtended.Items로 사용 하시기 바랍니다.")]
		object Value { get; set; }
	}
#endif

#region 경계 조건

	abstract class BaseBoundaryCondition
	{
		/// <summary>
		/// 경계 조건의 유량 또는 수위를 제공 합니다.
		/// </summary>
		public abstract DataRow GetRow();

		private string fileCode;
		private FormularSign sign;
		private int number;
		private FluxType resultType;

		public BaseBoundaryCondition(string fileCode, FormularSign sign, int number, FluxType resultType)
		{
			this.fileCode = fileCode;
			this.sign = sign;
			this.number = number;
			this.resultType = resultType;
		}

		public int Number
		{
			get { return number; }
		}

		public FluxType ResultType
		{
			get { return resultType; }
		}

		public string FileCode
		{
			get { return fileCode; }
		}

		public FormularSign Sign
		{
			get { return sign; }
		}
	}

	/// <summary>
	/// ResultCache is static and shared by all instances. RiverSet.ClearCosfimCache resets it.
	/// </summary>
	class ChannelCondition : BaseBoundaryCondition
	{
		public static DRARODOR.COSFIM.Data ResultCache;

		public ChannelCondition(string fileCode, FormularSign sign, int number, FluxType resultType)
			: base(fileCode, sign, number, resultType)
		{ }

		public override DataRow GetRow()
		{
			DataRow result = new DataRow();

			ReadOuFile(FileCode);

			for (int i = 0; i < ResultCache.Count; i++)
			{
				double rowData;
				if ((int)ResultType == (int)FluxType.In)
				{
					// Results hold two columns per number. For number 1, discharge is column 0 and
					// level is column 1. For number 3, they are columns 4 and 5.
					rowData = ResultCache[i][(Number * 2) - 2];
				}
				else
				{
					rowData = ResultCache[i][(Number * 2) - 1];
				}

				result.Add(rowData);
			}

			return result;
		}

		/// <summary>
		/// Loads only when the cache is empty, so a later call with another file code reuses the
		/// first file's results until the cache is cleared.
		/// </summary>
		internal static void ReadOuFile(string fileCode)
		{
			if (ResultCache == null)
			{
				// For example, code AB gives C:\COSFIM\WRKSPACE\ABCHANN1.OU.
				string ouFilePath = string.Format("{0}{1}CHANN1.OU", @"C:\COSFIM\WRKSPACE\", fileCode);

				if (!File.Exists(ouFilePath))
				{
					throw new FileNotFoundException("하도의 유량 결과 파일이 존재하지 않습니다. 먼저 수문모형을 수행 하십시오.", ouFilePath);
				}

				DRARODOR.COSFIM.BaseReader reader = null;
				// File codes listed in basin.spec are read with HnOuReader.
				if (IsWaterSystem(fileCode))
				{
					reader = new COSFIM.IO.HnOuReader(ouFilePath);
				}
				else
				{
					reader = new COSFIM.IO.OuReader(ouFilePath);
				}

				ResultCache = reader.DataSet[0];
			}
		}

		internal static bool IsWaterSystem(string fileCode)
		{
			COSFIM.IO.SPEC.BasinSPECReader reader = new COSFIM.IO.SPEC.BasinSPECReader(@"C:\COSFIM\GUI\basin.spec");
			foreach (COSFIM.IO.SPEC.BasinSPECData data in reader)
			{
				if (fileCode == data.FileCode)
				{
					return true;
				}
			}

			return false;
		}
	}

	class Calculator
	{
		/// <summary>
		/// With a null dataRow, the first condition's row becomes the running total whatever its
		/// sign. Otherwise it adds or subtracts element by element into dataRow, which must be at
		/// least as long as the other row.
		/// </summary>
		public DataRow Do(BaseBoundaryCondition condition, DataRow dataRow)
		{
			DataRow other = condition.GetRow();

			if (dataRow == null)
			{
				dataRow = other;
			}
			else
			{
				for (int i = 0; i < other.Count; i++)
				{
					double value = 0;
					switch (condition.Sign)
					{
						case FormularSign.Plus:
							value = dataRow[i] + other[i];
							break;
						case FormularSign.Minus:
							value = dataRow[i] - other[i];
							break;
					}

					dataRow[i] = value;
				}
			}

			return dataRow;
		}
	}

	class BoundaryConditionFactory
	{
		public static BaseBoundaryCondition Create(string fileCode, Formular formular)
		{
			// Unknown basin types fall back to a channel condition.
			switch (formular.BasinType)
			{
				case BasinType.Channel:
					return new ChannelCondition(fileCode, formular.Sign, formular.Number, formular.FluxType);
				case BasinType.SmallBasin:
					return new SmallBasinCondition(fileCode, formular.Sign, formular.Number, formular.FluxType);
				default:
					return new ChannelCondition(fileCode, formular.Sign, formular.Number, formular.FluxType);
			}
		}
	}
#endregion
}
