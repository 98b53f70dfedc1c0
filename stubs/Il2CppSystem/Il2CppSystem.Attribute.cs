// Stand-in for Il2Cppmscorlib's Il2CppSystem.Attribute: the proxy of the native System.Attribute.
using System;

namespace Il2CppSystem
{
	public class Attribute : Object
	{
		public Attribute(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
