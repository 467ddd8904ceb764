using System.Collections;
using DRARODOR.Data;

namespace FLDWAV.Data
{
	class ConditionColl: ArrayList
	{
		public void AddNewLine()
		{
			ConditionBase cond = new ConditionBase();
			// A marker entry recognised by the name "NEWLINE" and carrying no value.
			cond.Name = "NEWLINE";
			Add(cond);
		}
	}


	/// <summary>
	/// 입력데이터 각 유역의 조건을 설명하기 위한 개체 입니다.
	/// </summary>
	class ConditionBase : IDataObject
	{

		string _name;
		object _value;

		/// <summary>
		/// 조건명 속성 입니다.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// 조건 값 속성 입니다.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public void Initialize()
		{
		}
	}
}
