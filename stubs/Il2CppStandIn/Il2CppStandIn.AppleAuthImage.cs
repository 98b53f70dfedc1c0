// Stand-in for the game's native AppleAuth.dll, under the names and tokens that src/ binds, and for
// Apple's sign-in on a device whose Apple ID user the host names (no network): the host creates a
// sign-in manager for that user and may revoke the user's credential.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnhollowerBaseLib;

namespace Il2CppStandIn
{
	public static class AppleAuthImage
	{
		public const string ErrorDomain = "com.apple.AuthenticationServices.AuthorizationError";

		// Manager fields, by slot.
		private const int User = 0, SignedIn = 1, Revoked = 2, RevokedCallback = 3, Queue = 4;

		private static readonly NativeClass Manager;

		private static readonly NativeClass Credential;

		private static readonly NativeClass Error;

		static AppleAuthImage()
		{
			const string dll = "AppleAuth.dll";
			const string quickLoginArgs = "AppleAuth.AppleAuthQuickLoginArgs", loginArgs = "AppleAuth.AppleAuthLoginArgs", state = "AppleAuth.Enums.CredentialState";
			const string onCredential = "System.Action`1<AppleAuth.Interfaces.ICredential>", onError = "System.Action`1<AppleAuth.Interfaces.IAppleError>", onState = "System.Action`1<" + state + ">", onRevoked = "System.Action`1<System.String>";
			Runtime.Define(dll, quickLoginArgs, null);
			Runtime.Define(dll, loginArgs, null);
			Runtime.Define(dll, state, null);
			Runtime.Define(dll, "AppleAuth.Enums.AuthorizationErrorCode", null);
			// The error's code, read through its get_Code; a null error fails natively.
			Runtime.Define(dll, "AppleAuth.Extensions.AppleErrorExtensions", null)
				.Add(0, "GetAuthorizationErrorCode", "AppleAuth.Enums.AuthorizationErrorCode", (self, args) =>
					Marshal.ReadInt32(IL2CPP.il2cpp_object_unbox(Runtime.Call(args[0], "get_Code"))), "AppleAuth.Interfaces.IAppleError");
			Runtime.Define(dll, "Cpp2IlInjected.AddressAttribute", Runtime.Find("System.Attribute"), "RVA", "Offset", "VA", "Slot")
				.Add(0, ".ctor", "System.Void", (self, args) => null);
			Runtime.Define(dll, "AppleAuth.Native.PayloadDeserializer", Runtime.Define(dll, "AppleAuth.Interfaces.IPayloadDeserializer", null))
				.Add(100663309, ".ctor", "System.Void", (self, args) => null);
			Credential = Runtime.Define(dll, "AppleAuth.Native.AppleIDCredential", Runtime.Define(dll, "AppleAuth.Interfaces.ICredential", null), "user");
			Error = Runtime.Define(dll, "AppleAuth.Native.AppleError", Runtime.Define(dll, "AppleAuth.Interfaces.IAppleError", null)
				.Add(100663310, "get_Code", "System.Int32", null)
				.Add(100663311, "get_Domain", "System.String", null), "code", "domain")
				.Add(0, "get_Code", "System.Int32", (self, args) => (int)Runtime.Get(self, 0))
				.Add(0, "get_Domain", "System.String", (self, args) => Runtime.Get(self, 1));
			Manager = Runtime.Define(dll, "AppleAuth.AppleAuthManager", Runtime.Define(dll, "AppleAuth.IAppleAuthManager", null)
				.Add(100663304, "QuickLogin", "System.Void", null, quickLoginArgs, onCredential, onError)
				.Add(100663305, "LoginWithAppleId", "System.Void", null, loginArgs, onCredential, onError)
				.Add(100663306, "GetCredentialState", "System.Void", null, "System.String", onState, onError)
				.Add(100663307, "SetCredentialsRevokedCallback", "System.Void", null, onRevoked)
				.Add(100663308, "Update", "System.Void", null), "user", "signedIn", "revoked", "revokedCallback", "queue")
				.Add(0, "QuickLogin", "System.Void", (self, args) =>
					Runtime.Get(self, SignedIn) != IntPtr.Zero ? Enqueue(self, args[1], NewCredential(self)) : Enqueue(self, args[2], NewError(1001)), quickLoginArgs, onCredential, onError)
				.Add(0, "LoginWithAppleId", "System.Void", (self, args) =>
				{
					Runtime.Set(self, SignedIn, (IntPtr)1);
					// The login args are ignored and sign-in succeeds at once, whereas on a device
					// Apple's sign-in can be canceled by the user and its credential also carries
					// tokens and, when asked for, a name and email; this one holds only the user.
					return Enqueue(self, args[1], NewCredential(self));
				}, loginArgs, onCredential, onError)
				.Add(0, "GetCredentialState", "System.Void", (self, args) =>
				{
					string userId = IL2CPP.Il2CppStringToManaged(args[0]);
					if (string.IsNullOrEmpty(userId))
					{
						return Enqueue(self, args[2], NewError(1004));
					}
					// Authorized (1) for the signed-in user, Revoked (0) once revoked, NotFound (2) for any other id.
					bool known = userId == IL2CPP.Il2CppStringToManaged(Runtime.Get(self, User)) && Runtime.Get(self, SignedIn) != IntPtr.Zero;
					// Transferred (3) is never produced here, though Apple's provider can report
					// it.
					int credentialState = !known ? 2 : Runtime.Get(self, Revoked) != IntPtr.Zero ? 0 : 1;
					return Enqueue(self, args[1], IL2CPP.il2cpp_object_unbox(Runtime.Box(state, credentialState)));
				}, "System.String", onState, onError)
				.Add(0, "SetCredentialsRevokedCallback", "System.Void", (self, args) =>
				{
					Runtime.Set(self, RevokedCallback, args[0]);
					return null;
				}, onRevoked)
				.Add(0, "Update", "System.Void", (self, args) =>
				{
					List<KeyValuePair<IntPtr, IntPtr>> queue = Queued(self);
					KeyValuePair<IntPtr, IntPtr>[] due = queue.ToArray();
					queue.Clear();
					foreach (KeyValuePair<IntPtr, IntPtr> call in due)
					{
						Runtime.Call(call.Key, "Invoke", call.Value);
					}
					return null;
				});
		}

		// The host's side: a sign-in manager for the device's Apple ID user.
		public static IntPtr CreateManager(string userId)
		{
			IntPtr manager = Runtime.New(Manager);
			Runtime.Set(manager, User, IL2CPP.ManagedStringToIl2Cpp(userId));
			Runtime.Set(manager, Queue, Runtime.Handle(new List<KeyValuePair<IntPtr, IntPtr>>()));
			return manager;
		}

		// The host's side: the user's credential is revoked, and the revocation callback is told.
		public static void Revoke(IntPtr manager)
		{
			Runtime.Set(manager, Revoked, (IntPtr)1);
			Enqueue(manager, Runtime.Get(manager, RevokedCallback), Runtime.Get(manager, User));
		}

		private static List<KeyValuePair<IntPtr, IntPtr>> Queued(IntPtr manager)
		{
			return (List<KeyValuePair<IntPtr, IntPtr>>)Runtime.Target(Runtime.Get(manager, Queue));
		}

		// Queues a callback for the next Update; a zero callback is skipped.
		private static object Enqueue(IntPtr manager, IntPtr callback, IntPtr arg)
		{
			if (callback != IntPtr.Zero)
			{
				Queued(manager).Add(new KeyValuePair<IntPtr, IntPtr>(callback, arg));
			}
			return null;
		}

		private static IntPtr NewCredential(IntPtr manager)
		{
			IntPtr credential = Runtime.New(Credential);
			Runtime.Set(credential, 0, Runtime.Get(manager, User));
			return credential;
		}

		private static IntPtr NewError(int code)
		{
			IntPtr error = Runtime.New(Error);
			Runtime.Set(error, 0, (IntPtr)code);
			Runtime.Set(error, 1, IL2CPP.ManagedStringToIl2Cpp(ErrorDomain));
			return error;
		}
	}
}
