using System;
using System.Reflection;

namespace COSFIM.IO
{
    /// <summary>
    /// 같은 값에 여러 이름이 붙은 열거형의 값을 파일에 쓸 이름으로 바꿉니다.
    /// Enum.ToString 은 같은 값의 이름 가운데 아무것이나 돌려주므로, 열거형에 처음 선언된 이름을 씁니다.
    /// </summary>
    public static class EnumName
    {
        /// <summary>
        /// 값과 같은 값을 가진 이름 가운데 처음 선언된 이름을 돌려줍니다.
        /// </summary>
        /// <param name="value">열거형 값</param>
        /// <returns>처음 선언된 이름, 선언되지 않은 값이면 ToString 의 결과</returns>
        public static string Of(Enum value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                    return field.Name;
            }

            return value.ToString();
        }
    }
}
