// Stand-in for UnhollowerBaseLib's Il2CppException: a native exception object rethrown as a managed one.
using System;
using Il2CppStandIn;

namespace UnhollowerBaseLib
{
	public class Il2CppException : Exception
	{
		public Il2CppException(IntPtr exception)
			: base(IL2CPP.Il2CppStringToManaged(Runtime.Get(exception, 0)))
		{
		}

		public static void RaiseExceptionIfNecessary(IntPtr returnedException)
		{
			if (returnedException != IntPtr.Zero)
			{
				throw new Il2CppException(returnedException);
			}
		}
	}
}
