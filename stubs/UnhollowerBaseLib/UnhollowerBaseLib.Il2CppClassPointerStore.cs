// Stand-in for UnhollowerBaseLib's Il2CppClassPointerStore: the native class each proxy binds.
using System.Runtime.CompilerServices;

namespace UnhollowerBaseLib
{
	public static class Il2CppClassPointerStore<T>
	{
		public static System.IntPtr NativeClassPtr;

		// The proxy's static constructor binds the class, so reading the store runs it first.
		static Il2CppClassPointerStore()
		{
			RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
		}
	}
}
