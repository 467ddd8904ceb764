using System;

namespace FLDWAV.Data
{
	/// <summary>
	/// 검사 조건을 나타냅니다.
	/// </summary>
	/// <typeparam name="T">계산할 자료형입니다.</typeparam>
	internal class Condition<T> : ICondition
	{
		private readonly string name;
		private T value; 
		ConvertDelegate<T, object> convert;
		/// <summary>
		/// <see cref="T:Condition`1"/> 명시된 이름과 값을 이용해 초기화 하는 생성자입니다.
		/// </summary>
		/// <param name="name">비교하고자 하는 조건의 이름입니다.</param>
		/// <param name="value">값입니다.</param>
		public Condition(string name, T value)
		{
			// Value types must use the overload with a converter, because the untyped setter needs
			// it to turn an object into T.
			if (IsValueType())
				throw new ArgumentNullException("구조체의 경우 값변경 메서드가 지정되어야 합니다.");
			
			this.name = name;
			this.value = value;
		}
		/// <summary>
		/// <see cref="T:Condition`1"/> 명시된 이름과 값을 이용해 초기화 하는 생성자입니다.
		/// </summary>
		/// <param name="name">비교하고자 하는 조건의 이름입니다.</param>
		/// <param name="value">값입니다.</param>
		/// <param name="convert">값변경 대리자입니다.</param>
		public Condition(string name, T value, ConvertDelegate<T, object> convert)
		{
			this.name = name;
			this.value = value;

			// For reference types the converter is ignored and stays null; the untyped setter
			// casts instead.
			if (IsValueType())
			{
				if (convert == null)
					throw new ArgumentNullException("convert", "구조체의 경우 값변경 메서드가 지정되어야 합니다.");

				this.convert = convert;
			}
		}

		bool IsValueType()
		{
			return typeof(T).IsValueType;
		}
		/// <summary>
		/// 조건의 이름을 가져옵니다.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}
		/// <summary>
		/// 실제 값을 가져오거나 설정합니다.
		/// </summary>
		public T Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		object ICondition.Value
		{
			get { return Value; }
			set 
			{
				// A value that is not a T throws InvalidCastException for reference types; for
				// value types the converter decides.
				if (IsValueType())
					Value = convert(value);
				else
					Value = (T)value;
			}
		}
	}
}
