/*
 * Wraps a native AppleAuth manager object so managed code can start logins, query credential
 * state, register a revocation callback and drive updates. The static constructor resolves the
 * native class and one method handle per member by token. Each wrapper method packs its arguments
 * into a stack buffer, dispatches through the object's own native class, and rethrows any
 * exception the native side reported. The class pointer must be stored before the method lookups,
 * because each lookup is made against it. Instances only wrap native objects that already exist;
 * nothing here creates one.
 */
using System;
using System.Runtime.CompilerServices;
using AppleAuth.Enums;
using AppleAuth.Interfaces;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace AppleAuth
{
	public class IAppleAuthManager : Il2CppObjectBase
	{
		/// <summary>
		/// These handles are set once in the static constructor and shared by every instance. Each
		/// wrapper uses them to find the override for its own object.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr_QuickLogin_Public_Abstract_Virtual_New_Void_AppleAuthQuickLoginArgs_Action_1_ICredential_Action_1_IAppleError_0;

		private static readonly IntPtr NativeMethodInfoPtr_LoginWithAppleId_Public_Abstract_Virtual_New_Void_AppleAuthLoginArgs_Action_1_ICredential_Action_1_IAppleError_0;

		private static readonly IntPtr NativeMethodInfoPtr_GetCredentialState_Public_Abstract_Virtual_New_Void_String_Action_1_CredentialState_Action_1_IAppleError_0;

		private static readonly IntPtr NativeMethodInfoPtr_SetCredentialsRevokedCallback_Public_Abstract_Virtual_New_Void_Action_1_String_0;

		private static readonly IntPtr NativeMethodInfoPtr_Update_Public_Abstract_Virtual_New_Void_0;

		[CallerCount(0)]
		public unsafe virtual void QuickLogin(AppleAuthQuickLoginArgs quickLoginArgs, Il2CppSystem.Action<ICredential> successCallback, Il2CppSystem.Action<IAppleError> errorCallback)
		{
			// The result is discarded, so this call only runs the conversion's check on this,
			// before any argument is converted.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// There is one slot per parameter, in declaration order. The native method reads them
			// by position, so reordering them would swap the arguments.
			IntPtr* ptr = stackalloc IntPtr[3];
			*ptr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(quickLoginArgs));
			// The callbacks use the plain conversion, so unlike the args they are not passed
			// through the NotNull check here.
			ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(successCallback);
			ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(errorCallback);
			// The virtual lookup takes the implementation from the object's actual native class,
			// so the call reaches whichever concrete manager this pointer refers to.
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_QuickLogin_Public_Abstract_Virtual_New_Void_AppleAuthQuickLoginArgs_Action_1_ICredential_Action_1_IAppleError_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
			// The runtime writes any thrown native exception into exc instead of unwinding. This
			// line turns it into a managed exception for the caller.
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		[CallerCount(0)]
		public unsafe virtual void LoginWithAppleId(AppleAuthLoginArgs loginArgs, Il2CppSystem.Action<ICredential> successCallback, Il2CppSystem.Action<IAppleError> errorCallback)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// The layout matches QuickLogin: the unboxed login args come first, then the success
			// and error callbacks.
			IntPtr* ptr = stackalloc IntPtr[3];
			*ptr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(loginArgs));
			ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(successCallback);
			ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(errorCallback);
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_LoginWithAppleId_Public_Abstract_Virtual_New_Void_AppleAuthLoginArgs_Action_1_ICredential_Action_1_IAppleError_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		[CallerCount(0)]
		public unsafe virtual void GetCredentialState(string userId, Il2CppSystem.Action<CredentialState> successCallback, Il2CppSystem.Action<IAppleError> errorCallback)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// The user id is turned into a native string on each call and goes in the first slot,
			// ahead of the two callbacks.
			IntPtr* ptr = stackalloc IntPtr[3];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(userId);
			ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(successCallback);
			ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(errorCallback);
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_GetCredentialState_Public_Abstract_Virtual_New_Void_String_Action_1_CredentialState_Action_1_IAppleError_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		[CallerCount(0)]
		public unsafe virtual void SetCredentialsRevokedCallback(Il2CppSystem.Action<string> credentialsRevokedCallback)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// A single slot holds the callback. The wrapper keeps no reference to it, so holding
			// on to it is left to the native implementation.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(credentialsRevokedCallback);
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_SetCredentialsRevokedCallback_Public_Abstract_Virtual_New_Void_Action_1_String_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		[CallerCount(0)]
		public unsafe virtual void Update()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// With no parameters, the argument array is passed as null instead of an empty buffer.
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_Update_Public_Abstract_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		static IAppleAuthManager()
		{
			Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth", "IAppleAuthManager");
			// Each handle is looked up by token against the class pointer stored on the line
			// above.
			NativeMethodInfoPtr_QuickLogin_Public_Abstract_Virtual_New_Void_AppleAuthQuickLoginArgs_Action_1_ICredential_Action_1_IAppleError_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr, 100663304);
			NativeMethodInfoPtr_LoginWithAppleId_Public_Abstract_Virtual_New_Void_AppleAuthLoginArgs_Action_1_ICredential_Action_1_IAppleError_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr, 100663305);
			NativeMethodInfoPtr_GetCredentialState_Public_Abstract_Virtual_New_Void_String_Action_1_CredentialState_Action_1_IAppleError_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr, 100663306);
			NativeMethodInfoPtr_SetCredentialsRevokedCallback_Public_Abstract_Virtual_New_Void_Action_1_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr, 100663307);
			NativeMethodInfoPtr_Update_Public_Abstract_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr, 100663308);
		}

		/// <summary>
		/// Wraps an existing native object. No native constructor runs, and the pointer is taken as
		/// given.
		/// </summary>
		public IAppleAuthManager(IntPtr pointer)
			: base(pointer)
		{
		}

		[Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				// Builds the runtime Type from the stored class pointer, so it depends on the
				// static constructor having run.
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<IAppleAuthManager>.NativeClassPtr));
			}
		}
	}
}
