/*
 * Wraps a native error object and exposes its numeric code and domain string through virtual
 * dispatch on the object's own class. Both method handles are resolved by token once, in the
 * static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace AppleAuth.Interfaces
{
	public class IAppleError : Il2CppObjectBase
	{
		private static readonly IntPtr NativeMethodInfoPtr_get_Code_Public_Abstract_Virtual_New_Int32_0;

		private static readonly IntPtr NativeMethodInfoPtr_get_Domain_Public_Abstract_Virtual_New_String_0;

		public unsafe virtual int Code
		{
			[CallerCount(0)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = default(IntPtr);
				IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_Code_Public_Abstract_Virtual_New_Int32_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// The int comes back boxed, so unboxing yields a pointer to its payload, which is
				// read as the return value.
				return *(int*)IL2CPP.il2cpp_object_unbox(result);
			}
		}

		public unsafe virtual string Domain
		{
			[CallerCount(0)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = default(IntPtr);
				IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_Domain_Public_Abstract_Virtual_New_String_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// Converts the returned native string to a managed one on every read of the
				// property.
				return IL2CPP.Il2CppStringToManaged(result);
			}
		}

		static IAppleError()
		{
			Il2CppClassPointerStore<IAppleError>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth.Interfaces", "IAppleError");
			// Both lookups use the class pointer set on the line above, so that assignment must
			// stay first.
			NativeMethodInfoPtr_get_Code_Public_Abstract_Virtual_New_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleError>.NativeClassPtr, 100663310);
			NativeMethodInfoPtr_get_Domain_Public_Abstract_Virtual_New_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleError>.NativeClassPtr, 100663311);
		}

		/// <summary>
		/// Wraps an existing native pointer without running any native constructor.
		/// </summary>
		public IAppleError(IntPtr pointer)
			: base(pointer)
		{
		}

		[Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<IAppleError>.NativeClassPtr));
			}
		}
	}
}
