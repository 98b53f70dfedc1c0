/*
 * Drives the sign-in manager through its proxy and checks which callbacks arrive and in what
 * order. xUnit builds a new instance for each test, so each test starts with a fresh manager for
 * one user, new login-args objects and an empty received list. The credential and error callbacks
 * add the proxies they are given to that list, and nothing arrives until Update drains the
 * manager's queue. The tests cover login, quick login before and after sign-in, credential states
 * and revocation, null login args and a null error.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AppleAuth.Enums;
using AppleAuth.Extensions;
using AppleAuth.Interfaces;
using Il2CppStandIn;
using UnhollowerBaseLib;
using Xunit;

namespace AppleAuth.Tests
{
	public class SignInTests
	{
		private const string UserId = "000123.a1b2c3.0456";

		private readonly IAppleAuthManager manager = new IAppleAuthManager(AppleAuthImage.CreateManager(UserId));

		private readonly AppleAuthLoginArgs loginArgs = new AppleAuthLoginArgs(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<AppleAuthLoginArgs>.NativeClassPtr));

		private readonly AppleAuthQuickLoginArgs quickLoginArgs = new AppleAuthQuickLoginArgs(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<AppleAuthQuickLoginArgs>.NativeClassPtr));

		private readonly List<object> received = new List<object>();

		/// <summary>
		/// Each read builds a new native delegate, but all of them add to the same list, so the
		/// order in received is the order in which callbacks were queued.
		/// </summary>
		private Il2CppSystem.Action<ICredential> OnCredential => new Action<ICredential>(received.Add);

		private Il2CppSystem.Action<IAppleError> OnError => new Action<IAppleError>(received.Add);

		[Fact]
		public void LoginWithAppleIdGivesTheUsersCredentialOnUpdate()
		{
			manager.LoginWithAppleId(loginArgs, OnCredential, OnError);
			// Callbacks wait for Update, so nothing has been received right after the call.
			Assert.Empty(received);
			manager.Update();

			ICredential credential = Assert.IsType<ICredential>(Assert.Single(received));
			// The credential's class gives the offset of its user field, and the string stored
			// there must be the manager's user id.
			IntPtr field = IL2CPP.GetIl2CppField(Marshal.ReadIntPtr(credential.Pointer), "user");
			Assert.Equal(UserId, IL2CPP.Il2CppStringToManaged(Marshal.ReadIntPtr(credential.Pointer + (int)IL2CPP.il2cpp_field_get_offset(field))));
		}

		[Fact]
		public void QuickLoginFailsAsCanceledBeforeSignInThenGivesTheCredential()
		{
			manager.QuickLogin(quickLoginArgs, OnCredential, OnError);
			manager.Update();
			IAppleError error = Assert.IsType<IAppleError>(Assert.Single(received));
			Assert.Equal((int)AuthorizationErrorCode.Canceled, error.Code);
			Assert.Equal("com.apple.AuthenticationServices.AuthorizationError", error.Domain);
			Assert.Equal(AuthorizationErrorCode.Canceled, error.GetAuthorizationErrorCode());

			received.Clear();
			manager.LoginWithAppleId(loginArgs, OnCredential, OnError);
			manager.QuickLogin(quickLoginArgs, OnCredential, OnError);
			manager.Update();
			Assert.All(received, callback => Assert.IsType<ICredential>(callback));
			// Sign-in sets the signed-in flag during the call rather than on Update, so the quick
			// login queued after it also yields a credential: two in all.
			Assert.Equal(2, received.Count);
		}

		[Fact]
		public void CredentialStatesAndRevocationArriveInOrderOnUpdate()
		{
			Il2CppSystem.Action<CredentialState> onState = new Action<CredentialState>(state => received.Add(state));
			// No credential callback is passed, so received holds only state results, the error
			// and the revocation.
			manager.LoginWithAppleId(loginArgs, null, OnError);
			manager.SetCredentialsRevokedCallback(new Action<string>(received.Add));
			manager.GetCredentialState(UserId, onState, OnError);
			manager.GetCredentialState("000999.other.0001", onState, OnError);
			manager.GetCredentialState("", onState, OnError);
			AppleAuthImage.Revoke(manager.Pointer);
			manager.GetCredentialState(UserId, onState, OnError);
			manager.Update();

			// The expected order is Authorized for the signed-in user, NotFound for the other id,
			// error 1004 for the empty id, then the revoked callback with the user id, and finally
			// Revoked, because Revoke queues its callback between the state calls.
			Assert.Equal(new object[] { CredentialState.Authorized, CredentialState.NotFound }, received.GetRange(0, 2));
			Assert.Equal((int)AuthorizationErrorCode.Failed, Assert.IsType<IAppleError>(received[2]).Code);
			Assert.Equal(new object[] { UserId, CredentialState.Revoked }, received.GetRange(3, 2));
		}

		[Fact]
		public void NullLoginArgsThrowAndQueueNothing()
		{
			// The call throws before anything is queued, so the Update that follows delivers
			// nothing.
			Assert.Throws<NullReferenceException>(() => manager.LoginWithAppleId(null, OnCredential, OnError));
			manager.Update();

			Assert.Empty(received);
		}

		[Fact]
		public void NullErrorFailsNativelyAndRaisesIl2CppException()
		{
			Il2CppException raised = Assert.Throws<Il2CppException>(() => AppleErrorExtensions.GetAuthorizationErrorCode(null));

			// Reading the code of a null error fails inside the native call, and the failure comes
			// back as an Il2CppException whose message starts with the managed exception's type
			// name.
			Assert.StartsWith(nameof(NullReferenceException), raised.Message);
		}
	}
}
