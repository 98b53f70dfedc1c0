// Stand-in for Il2Cppmscorlib's Il2CppSystem.Type: a native System.Type over a class's type handle.
using System;
using Il2CppStandIn;

namespace Il2CppSystem
{
	public class Type : Object
	{
		public Type(IntPtr pointer)
			: base(pointer)
		{
		}

		public string FullName => Runtime.Class(Runtime.Get(Pointer, 0)).FullName;

		public static Type internal_from_handle(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
			{
				return null;
			}
			IntPtr type = Runtime.New(Runtime.Find("System.Type"));
			Runtime.Set(type, 0, handle);
			return new Type(type);
		}
	}
}
