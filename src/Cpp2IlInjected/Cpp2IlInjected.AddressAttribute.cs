/*
 * Wraps a native attribute class that holds four string fields, RVA, Offset, VA and Slot, and
 * reads or writes them directly in native object memory. The static constructor resolves the
 * class, runs its static initialization, and looks up the four field handles and the parameterless
 * constructor by name. Each property accessor adds the field's offset to the object pointer.
 * Getters convert the stored native string to a managed one, and setters store a newly converted
 * native string.
 */
using System;
using System.Runtime.CompilerServices;
using UnhollowerBaseLib;
using UnhollowerBaseLib.Attributes;

namespace Cpp2IlInjected
{
	public class AddressAttribute : Il2CppSystem.Attribute
	{
		/// <summary>
		/// The field handles are used only to ask for each field's byte offset within the object,
		/// and that is done on every access.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_RVA;

		private static readonly IntPtr NativeFieldInfoPtr_Offset;

		private static readonly IntPtr NativeFieldInfoPtr_VA;

		private static readonly IntPtr NativeFieldInfoPtr_Slot;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

		[CallerCount(0)]
		public unsafe AddressAttribute()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr))
		{
			IntPtr exc = default(IntPtr);
			// il2cpp_object_new only allocates, so the native constructor is invoked explicitly on
			// the new object here.
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		static AddressAttribute()
		{
			Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("AppleAuth.dll", "Cpp2IlInjected", "AddressAttribute");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr);
			NativeFieldInfoPtr_RVA = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr, "RVA");
			NativeFieldInfoPtr_Offset = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr, "Offset");
			NativeFieldInfoPtr_VA = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr, "VA");
			NativeFieldInfoPtr_Slot = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr, "Slot");
			// The constructor is found by name and an empty parameter list rather than by token.
			NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethod(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr, false, ".ctor", "System.Void", new string[0]);
		}

		public AddressAttribute(IntPtr pointer)
			: base(pointer)
		{
		}

		[Obsolete("Use Il2CppType.Of<T>() instead. This will be removed in a future version of unhollower.")]
		public static Il2CppSystem.Type Il2CppType
		{
			get
			{
				return Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<AddressAttribute>.NativeClassPtr));
			}
		}

		public unsafe string RVA
		{
			get
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Example: if the field offset were 16, the string pointer would be read from the
				// 8 bytes starting 16 bytes past the object's start in a 64-bit process.
				IntPtr fieldPtr = (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RVA));
				return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// The store goes through the GC write barrier so the collector learns of the new
				// reference. A plain pointer write could let it miss the string.
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RVA)), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}

		/// <summary>
		/// Offset, VA and Slot follow the same read and write pattern as RVA, each with its own
		/// field handle.
		/// </summary>
		public unsafe string Offset
		{
			get
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr fieldPtr = (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Offset));
				return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Offset)), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}

		public unsafe string VA
		{
			get
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr fieldPtr = (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_VA));
				return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_VA)), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}

		public unsafe string Slot
		{
			get
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr fieldPtr = (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Slot));
				return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Slot)), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}
	}
}
