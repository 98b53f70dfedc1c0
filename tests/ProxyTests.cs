/*
 * Checks the generated proxies against the Il2CppStandIn runtime. Constructing a proxy must create
 * a native object of the bound class, and field properties must round-trip through native memory.
 * Each Il2CppType must name its native type, and a call through a zero pointer must throw
 * NullReferenceException before it reaches native code.
 */
using System;
using System.Runtime.InteropServices;
using AppleAuth;
using AppleAuth.Interfaces;
using AppleAuth.Native;
using Cpp2IlInjected;
using UnhollowerBaseLib;
using Xunit;

namespace AppleAuth.Tests
{
	public class ProxyTests
	{
		[Fact]
		public void PayloadDeserializerIsConstructedNatively()
		{
			PayloadDeserializer deserializer = new PayloadDeserializer();

			// A native object's first word is its class handle, so this compares it with the class
			// that the proxy bound.
			Assert.Equal(Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr, Marshal.ReadIntPtr(deserializer.Pointer));
		}

		[Fact]
		public void AddressAttributeFieldsReadBackWhatWasWritten()
		{
			// Slot is null to check that a null string reads back as null.
			AddressAttribute attribute = new AddressAttribute { RVA = "0x1A0", Offset = "0x9A0", VA = "0x1801A0", Slot = null };
			// A second proxy over the same pointer has no managed state of its own, so the values
			// it reads must come from native memory.
			AddressAttribute wrapped = new AddressAttribute(attribute.Pointer);

			Assert.Equal(new[] { "0x1A0", "0x9A0", "0x1801A0", null }, new[] { wrapped.RVA, wrapped.Offset, wrapped.VA, wrapped.Slot });
		}

		[Fact]
		public void Il2CppTypeNamesTheNativeType()
		{
			Assert.Equal("AppleAuth.IAppleAuthManager", IAppleAuthManager.Il2CppType.FullName);
			Assert.Equal("AppleAuth.AppleAuthLoginArgs", AppleAuthLoginArgs.Il2CppType.FullName);
			Assert.Equal("AppleAuth.AppleAuthQuickLoginArgs", AppleAuthQuickLoginArgs.Il2CppType.FullName);
			Assert.Equal("AppleAuth.Interfaces.IAppleError", IAppleError.Il2CppType.FullName);
			Assert.Equal("AppleAuth.Interfaces.ICredential", ICredential.Il2CppType.FullName);
			Assert.Equal("AppleAuth.Interfaces.IPayloadDeserializer", IPayloadDeserializer.Il2CppType.FullName);
			Assert.Equal("AppleAuth.Native.PayloadDeserializer", PayloadDeserializer.Il2CppType.FullName);
			Assert.Equal("Cpp2IlInjected.AddressAttribute", AddressAttribute.Il2CppType.FullName);
		}

		[Fact]
		public void ProxyOverZeroPointerThrowsBeforeNativeCode()
		{
			Assert.Throws<NullReferenceException>(() => new AddressAttribute(IntPtr.Zero).RVA);
			Assert.Throws<NullReferenceException>(() => new IAppleAuthManager(IntPtr.Zero).Update());
		}
	}
}
