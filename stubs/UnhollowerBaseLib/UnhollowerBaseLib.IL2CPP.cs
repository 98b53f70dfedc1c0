// Stand-in for UnhollowerBaseLib's IL2CPP: the calls into the engine's IL2CPP runtime, here done by
// Il2CppStandIn.Runtime in process memory.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Il2CppStandIn;

namespace UnhollowerBaseLib
{
	public static class IL2CPP
	{
		public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
		{
			return obj?.Pointer ?? IntPtr.Zero;
		}

		public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
		{
			IntPtr pointer = Il2CppObjectBaseToPtr(obj);
			if (pointer == IntPtr.Zero)
			{
				throw new NullReferenceException();
			}
			return pointer;
		}

		public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className)
		{
			NativeClass found = Runtime.Find(c => c.Assembly == assemblyName && c.Namespace == namespaze && c.Name == className);
			return found?.Handle ?? IntPtr.Zero;
		}

		public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
		{
			return Runtime.Class(clazz).Methods.Find(m => m.Token == token)?.Handle ?? IntPtr.Zero;
		}

		public static IntPtr GetIl2CppMethod(IntPtr clazz, bool isGeneric, string methodName, string returnTypeName, params string[] argTypes)
		{
			return Runtime.Class(clazz).Methods.Find(m => m.Name == methodName && m.ReturnType == returnTypeName && m.ParamTypes.SequenceEqual(argTypes))?.Handle ?? IntPtr.Zero;
		}

		public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
		{
			Runtime.Class(clazz).Fields.TryGetValue(fieldName, out IntPtr field);
			return field;
		}

		public static uint il2cpp_field_get_offset(IntPtr field)
		{
			return (uint)Runtime.Target(field);
		}

		public static IntPtr il2cpp_object_new(IntPtr klass)
		{
			return Runtime.New(Runtime.Class(klass));
		}

		public static IntPtr il2cpp_object_unbox(IntPtr obj)
		{
			return obj + Runtime.Header;
		}

		// No class of the stand-in has a static initialiser to run; an absent class fails here.
		public static void il2cpp_runtime_class_init(IntPtr klass)
		{
			Runtime.Class(klass);
		}

		public static IntPtr il2cpp_class_get_type(IntPtr klass)
		{
			// A class and its type share one handle here.
			return klass;
		}

		public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
		{
			// The engine's version also tells the garbage collector about the new reference; this
			// one only writes the pointer.
			Marshal.WriteIntPtr(targetAddress, value);
		}

		public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
		{
			NativeMethod declared = Runtime.Method(method);
			NativeMethod found = Runtime.ClassOf(obj).Find(m => m.Body != null && m.Name == declared.Name && m.ParamTypes.SequenceEqual(declared.ParamTypes));
			return found?.Handle ?? method;
		}

		// Runs the method's body; a value result comes back boxed, and a failure as a native
		// exception object in exc.
		public unsafe static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
		{
			try
			{
				if (method == IntPtr.Zero)
				{
					throw new MissingMethodException("The method is not bound.");
				}
				NativeMethod called = Runtime.Method(method);
				if (called.Body == null)
				{
					throw new MissingMethodException(called.Name + " is abstract.");
				}
				IntPtr[] args = new IntPtr[called.ParamTypes.Length];
				for (int i = 0; i < args.Length; i++)
				{
					args[i] = ((IntPtr*)param)[i];
				}
				object result = called.Body(obj, args);
				return result is int value ? Runtime.Box(called.ReturnType, value) : (IntPtr)(result ?? IntPtr.Zero);
			}
			catch (Exception e)
			{
				IntPtr exception = Runtime.New(Runtime.Find("System.Exception"));
				// Every failure comes back as a plain System.Exception whose message is the
				// managed type name, a colon and the message, whereas the IL2CPP runtime hands
				// back the thrown exception object itself.
				Runtime.Set(exception, 0, ManagedStringToIl2Cpp(e.GetType().Name + ": " + e.Message));
				exc = exception;
				return IntPtr.Zero;
			}
		}

		// A native string is its length past the header, then its UTF-16 characters.
		public static IntPtr ManagedStringToIl2Cpp(string str)
		{
			if (str == null)
			{
				return IntPtr.Zero;
			}
			IntPtr native = Runtime.New(Runtime.Find("System.String"), 4 + 2 * str.Length);
			Marshal.WriteInt32(native, Runtime.Header, str.Length);
			Marshal.Copy(str.ToCharArray(), 0, native + Runtime.Header + 4, str.Length);
			return native;
		}

		public static string Il2CppStringToManaged(IntPtr il2CppString)
		{
			if (il2CppString == IntPtr.Zero)
			{
				return null;
			}
			return Marshal.PtrToStringUni(il2CppString + Runtime.Header + 4, Marshal.ReadInt32(il2CppString, Runtime.Header));
		}
	}
}
