// Stand-in for the UnityScript and Boo runtimes that scripts converted from UnityScript call: working code, not the real libraries.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's untyped, growing list.</summary>
	public class Array : CollectionBase
	{
		public Array() { }

		public Array(params object[] items) { foreach (var i in items) List.Add(i); }

		public int length => Count;

		public object this[int index] { get => List[index]; set => List[index] = value; }

		public void Add(object value) => List.Add(value);

		public System.Array ToBuiltin(Type type)
		{
			var a = System.Array.CreateInstance(type, Count);
			for (int i = 0; i < Count; i++) a.SetValue(List[i], i);
			return a;
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array a) => a.Length;
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		public static object Coerce(object value, Type toType) =>
			value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		public static int UnboxInt32(object value) => Convert.ToInt32(value);

		public static bool EqualityOperator(object lhs, object rhs) =>
			lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string)
				? Convert.ToDouble(lhs) == Convert.ToDouble(rhs)
				: Equals(lhs, rhs);
	}
}
