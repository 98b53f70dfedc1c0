// Stand-in for UnhollowerBaseLib's Il2CppObjectBase: a managed proxy holding a native object pointer.
using System;

namespace UnhollowerBaseLib
{
	public class Il2CppObjectBase
	{
		public Il2CppObjectBase(IntPtr pointer)
		{
			Pointer = pointer;
		}

		public IntPtr Pointer { get; }
	}
}
