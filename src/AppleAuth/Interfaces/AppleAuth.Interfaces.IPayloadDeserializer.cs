/*
 * Gives a managed type for native payload deserializer objects. It resolves only the native class
 * pointer and wraps existing pointers, with no callable members on this side.
 */
using UnhollowerBaseLib;

namespace AppleAuth.Interfaces
{
	public class IPayloadDeserializer : Il2CppObjectBase
	{
		static IPayloadDeserializer()
		{
			Il2CppClassPointerStore<IPayloadDeserializer>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth.Interfaces", "IPayloadDeserializer");
		}

		public IPayloadDeserializer(System.IntPtr pointer)
			: base(pointer)
		{
		}

		[System.Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<IPayloadDeserializer>.NativeClassPtr));
			}
		}
	}
}
