// Stand-in for Il2Cppmscorlib's Il2CppSystem.Object: the proxy of the native System.Object.
using System;
using UnhollowerBaseLib;

namespace Il2CppSystem
{
	public class Object : Il2CppObjectBase
	{
		public Object(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
