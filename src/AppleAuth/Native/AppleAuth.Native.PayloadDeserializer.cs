/*
 * Wraps the native payload deserializer class and lets managed code create new instances. The
 * parameterless constructor allocates a native object, wraps it through the pointer constructor,
 * and then runs the native constructor on it. This works only after the static constructor has
 * resolved the class and the constructor handle.
 */
using System;
using System.Runtime.CompilerServices;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace AppleAuth.Native
{
	public class PayloadDeserializer : Il2CppSystem.Object
	{
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

		[CallerCount(2468)]
		public unsafe PayloadDeserializer()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr))
		{
			IntPtr exc = default(IntPtr);
			// The allocation leaves the object unconstructed, so this call runs the native
			// constructor on it. Any exception it throws is raised on the next line.
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		static PayloadDeserializer()
		{
			Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "AppleAuth.Native", "PayloadDeserializer");
			// Runs the native class's own static initialization before any instance is allocated
			// from it.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr);
			NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr, 100663309);
		}

		public PayloadDeserializer(IntPtr pointer)
			: base(pointer)
		{
		}

		[Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<PayloadDeserializer>.NativeClassPtr));
			}
		}
	}
}
