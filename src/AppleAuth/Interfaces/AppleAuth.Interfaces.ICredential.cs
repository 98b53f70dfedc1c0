/*
 * Gives a managed type for the native credential objects handed to login success callbacks. It has
 * no members of its own beyond the class pointer and the pointer-wrapping constructor.
 */
using UnhollowerBaseLib;

namespace AppleAuth.Interfaces
{
	public class ICredential : Il2CppObjectBase
	{
		static ICredential()
		{
			Il2CppClassPointerStore<ICredential>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth.Interfaces", "ICredential");
		}

		public ICredential(System.IntPtr pointer)
			: base(pointer)
		{
		}

		[System.Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<ICredential>.NativeClassPtr));
			}
		}
	}
}
