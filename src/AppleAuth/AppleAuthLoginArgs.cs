using UnhollowerBaseLib;

namespace AppleAuth
{
	/// <summary>
	/// Proxy for the boxed native AppleAuthLoginArgs value type; only the class handle is bound.
	/// </summary>
	public class AppleAuthLoginArgs : Il2CppSystem.ValueType
	{
		static AppleAuthLoginArgs()
		{
			Il2CppClassPointerStore<AppleAuthLoginArgs>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth", "AppleAuthLoginArgs");
		}

		public AppleAuthLoginArgs(System.IntPtr pointer)
			: base(pointer)
		{
		}

		[System.Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<AppleAuthLoginArgs>.NativeClassPtr));
			}
		}
	}
}
