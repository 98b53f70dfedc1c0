// Stand-in for Il2Cppmscorlib's Il2CppSystem.ValueType: the proxy of the native System.ValueType.
using System;

namespace Il2CppSystem
{
	public class ValueType : Object
	{
		public ValueType(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
