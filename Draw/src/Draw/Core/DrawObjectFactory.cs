/*
 * Builds DrawObject instances from a Type, a type name, or an assembly plus a type name. Null,
 * abstract and non-DrawObject types are refused with NullReferenceException. The assembly-based
 * overloads, which DrawReader calls with the attributes saved by DrawObject.WriteXml, also append
 * a two-digit counter suffix to the new object's name.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;

namespace Draw.Core
{
	[CLSCompliant(true)]
	public class DrawObjectFactory
	{
		public static DrawObject Create(Type type)
		{
			if (type == null)
			{
				throw new NullReferenceException("지정 타입은 존재하지 않습니다.");
			}

			if (!IsDrawObjectType(type))
			{
				throw new NullReferenceException("DrawObject 객체 생성에 실패 하였습니다.");
			}

			DrawObject obj = Activator.CreateInstance(type) as DrawObject;
			if (obj == null)
			{
				throw new NullReferenceException("DrawObject 객체 생성에 실패 하였습니다.");
			}
			return obj;
		}

		private static bool IsDrawObjectType(Type type)
		{
			return type != null && !type.IsAbstract && typeof(DrawObject).IsAssignableFrom(type);
		}

		public static DrawObject Create(string typeName)
		{
			DrawObject obj = null;
			// Type.GetType yields null for an unknown name, and Create(Type) turns that into an
			// exception.
			Type type = Type.GetType(typeName);

			obj = Create(type);

			if (obj == null)
			{
				throw new NullReferenceException("DrawObject 객체 생성에 실패 하였습니다.");
			}

			return obj;
		}

		public static DrawObject Create(Assembly asm, string typeName)
		{
			// Passing true makes a missing type throw here instead of returning null.
			Type type = asm.GetType(typeName, true);
			if (!IsDrawObjectType(type))
			{
				throw new NullReferenceException("ShapeObject 객체 생성에 실패 하였습니다.");
			}

			ObjectHandle handle = Activator.CreateInstance(asm.FullName, typeName);

			DrawObject obj = handle.Unwrap() as DrawObject;
			if (obj == null)
			{
				throw new NullReferenceException("ShapeObject 객체 생성에 실패 하였습니다.");
			}

			// If the counter reports 4 for this type, countStr is "05": an empty name becomes
			// "05", and "Box" becomes "Box 05".
			string countStr = (Counter.ObjectCounter[obj.GetType()] + 1).ToString("00");
			obj.Name = string.IsNullOrEmpty(obj.Name) ? countStr : obj.Name + " " + countStr;

			return obj;
		}

		public static DrawObject Create(string asmName, string typeName)
		{
			return Create(Assembly.Load(asmName), typeName);
		}
	}
}
