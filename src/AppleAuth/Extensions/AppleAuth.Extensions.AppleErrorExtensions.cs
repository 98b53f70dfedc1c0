using System;
using System.Runtime.CompilerServices;
using AppleAuth.Enums;
using AppleAuth.Interfaces;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace AppleAuth.Extensions
{
	/// <summary>
	/// Static extension that forwards to the native helper of the same name.
	/// </summary>
	public static class AppleErrorExtensions
	{
		private static readonly IntPtr NativeMethodInfoPtr_GetAuthorizationErrorCode_Public_Static_AuthorizationErrorCode_IAppleError_0;

		[CallerCount(3)]
		[CachedScanResults(RefRangeStart = 474458, RefRangeEnd = 474461, XrefRangeStart = 474443, XrefRangeEnd = 474458, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe static AuthorizationErrorCode GetAuthorizationErrorCode(this IAppleError error)
		{
			IntPtr exc = default(IntPtr);
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(error);
			// Static method, so the instance pointer is zero.
			IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetAuthorizationErrorCode_Public_Static_AuthorizationErrorCode_IAppleError_0, IntPtr.Zero, (void**)ptr, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			// The enum comes back boxed and is read as the enum's underlying value.
			return *(AuthorizationErrorCode*)IL2CPP.il2cpp_object_unbox(result);
		}

		static AppleErrorExtensions()
		{
			// The class is static, so it can't be a type argument of Il2CppClassPointerStore; a local
			// holds its pointer. No token is known for the method, so it is found by name and signature.
			IntPtr nativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth.Extensions", "AppleErrorExtensions");
			NativeMethodInfoPtr_GetAuthorizationErrorCode_Public_Static_AuthorizationErrorCode_IAppleError_0 = IL2CPP.GetIl2CppMethod(nativeClassPtr, false, "GetAuthorizationErrorCode", "AppleAuth.Enums.AuthorizationErrorCode", new string[1] { "AppleAuth.Interfaces.IAppleError" });
		}
	}
}
