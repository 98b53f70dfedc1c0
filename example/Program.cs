/*
 * Runs a scripted sign-in session through the AppleAuth proxies and prints each callback. It
 * creates one native manager for a user id and zeroed native login-args objects. It then runs each
 * manager call inside Step, which prints a heading, makes the call and pumps Update so that the
 * queued callbacks print under that heading. The three shared callback fields format credentials,
 * errors and states, and the steps depend on order: sign-in must come before a quick login
 * succeeds, and the revocation must come before the last state query.
 */
using System;
using System.Runtime.InteropServices;
using AppleAuth.Enums;
using AppleAuth.Extensions;
using AppleAuth.Interfaces;
using Il2CppStandIn;
using UnhollowerBaseLib;

namespace AppleAuth.Example
{
	/// <summary>
	/// Does the host's part over the stand-in, then signs in through the proxies as a mod would.
	/// </summary>
	public static class Program
	{
		private static readonly Action<ICredential> OnCredential = credential => Console.WriteLine("  credential of " + UserOf(credential));

		private static readonly Action<IAppleError> OnError = error => Console.WriteLine("  error " + error.Code + " in " + error.Domain + ": " + error.GetAuthorizationErrorCode());

		private static readonly Action<CredentialState> OnState = state => Console.WriteLine("  state " + state);

		public static void Main(string[] args)
		{
			// Without an argument the user id is a fixed sample, and the state queries below
			// compare against it.
			string userId = args.Length > 0 ? args[0] : "000123.a1b2c3.0456";
			IAppleAuthManager manager = new IAppleAuthManager(AppleAuthImage.CreateManager(userId));
			// Reading NativeClassPtr first runs the proxy's static constructor, which binds the
			// native class; the object it allocates is zeroed.
			AppleAuthQuickLoginArgs quickLoginArgs = new AppleAuthQuickLoginArgs(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<AppleAuthQuickLoginArgs>.NativeClassPtr));
			AppleAuthLoginArgs loginArgs = new AppleAuthLoginArgs(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<AppleAuthLoginArgs>.NativeClassPtr));
			void Step(string what, Action call)
			{
				Console.WriteLine(what + ":");
				call();
				// The manager calls only queue their callbacks and Update runs them, so the output
				// of each step appears under its own heading.
				manager.Update();
			}
			// Before any sign-in, quick login reports error 1001 (Canceled) instead of a
			// credential.
			Step("quick login before any sign-in", () => manager.QuickLogin(quickLoginArgs, OnCredential, OnError));
			Step("sign in", () => manager.LoginWithAppleId(loginArgs, OnCredential, OnError));
			Step("quick login", () => manager.QuickLogin(quickLoginArgs, OnCredential, OnError));
			Step("state of " + userId, () => manager.GetCredentialState(userId, OnState, OnError));
			Step("state of another id", () => manager.GetCredentialState("000999.other.0001", OnState, OnError));
			// An empty id gives error 1004 (Failed) rather than a state.
			Step("state of an empty id", () => manager.GetCredentialState("", OnState, OnError));
			Step("revocation", () =>
			{
				manager.SetCredentialsRevokedCallback(new Action<string>(revoked => Console.WriteLine("  revoked " + revoked)));
				// Revoke queues the revoked callback with the user id and marks the credential
				// revoked.
				AppleAuthImage.Revoke(manager.Pointer);
			});
			Step("state of " + userId, () => manager.GetCredentialState(userId, OnState, OnError));
		}

		// ICredential exposes no member, so the native credential's user field is read as a mod
		// reads any field: through the class's field offset.
		private static string UserOf(ICredential credential)
		{
			// An object's first word is its class, and the class's field table gives the byte
			// offset of the user field within the object.
			IntPtr field = IL2CPP.GetIl2CppField(Marshal.ReadIntPtr(credential.Pointer), "user");
			return IL2CPP.Il2CppStringToManaged(Marshal.ReadIntPtr(credential.Pointer + (int)IL2CPP.il2cpp_field_get_offset(field)));
		}
	}
}
