// Stand-in for the engine's IL2CPP runtime: the loaded classes, and native objects as blocks of
// unmanaged memory whose first word is their class and whose fields follow a two-word header.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnhollowerBaseLib;

namespace Il2CppStandIn
{
	public static class Runtime
	{
		public static readonly int Header = 2 * IntPtr.Size;

		private static readonly List<NativeClass> Classes = new List<NativeClass>();

		static Runtime()
		{
			const string mscorlib = "mscorlib.dll";
			Define(mscorlib, "System.Int32", null);
			Define(mscorlib, "System.String", null);
			Define(mscorlib, "System.Exception", null, "_message");
			Define(mscorlib, "System.Attribute", null);
			Define(mscorlib, "System.Type", null, "_impl");
			// A delegate holds a handle to the managed callback it stands for.
			Define(mscorlib, "System.Action`1", null, "target").Add(0, "Invoke", "System.Void", (self, args) =>
			{
				((Action<IntPtr>)Target(Get(self, 0)))(args[0]);
				return null;
			}, "T");
			// The game's image is loaded before any proxy binds.
			RuntimeHelpers.RunClassConstructor(typeof(AppleAuthImage).TypeHandle);
		}

		public static NativeClass Define(string assembly, string fullName, NativeClass parent, params string[] fields)
		{
			NativeClass clazz = new NativeClass(assembly, fullName, parent, fields);
			Classes.Add(clazz);
			return clazz;
		}

		public static NativeClass Find(Predicate<NativeClass> match)
		{
			return Classes.Find(match);
		}

		public static NativeClass Find(string fullName)
		{
			return Classes.Find(c => c.FullName == fullName);
		}

		public static IntPtr Handle(object target)
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(target));
		}

		public static object Target(IntPtr handle)
		{
			return GCHandle.FromIntPtr(handle).Target;
		}

		public static NativeClass Class(IntPtr klass)
		{
			return (NativeClass)Target(klass);
		}

		public static NativeMethod Method(IntPtr method)
		{
			return (NativeMethod)Target(method);
		}

		public static NativeClass ClassOf(IntPtr obj)
		{
			if (obj == IntPtr.Zero)
			{
				throw new NullReferenceException();
			}
			return Class(Marshal.ReadIntPtr(obj));
		}

		// Allocates a zeroed instance, with room for extra bytes past the fields.
		public static IntPtr New(NativeClass clazz, int extra = 0)
		{
			IntPtr obj = Marshal.AllocHGlobal(clazz.Size + extra);
			Marshal.Copy(new byte[clazz.Size + extra], 0, obj, clazz.Size + extra);
			Marshal.WriteIntPtr(obj, clazz.Handle);
			return obj;
		}

		public static IntPtr Get(IntPtr obj, int field)
		{
			return Marshal.ReadIntPtr(obj, Header + field * IntPtr.Size);
		}

		public static void Set(IntPtr obj, int field, IntPtr value)
		{
			Marshal.WriteIntPtr(obj, Header + field * IntPtr.Size, value);
		}

		public static IntPtr Box(string typeName, int value)
		{
			IntPtr boxed = New(Find(typeName));
			Marshal.WriteInt32(boxed, Header, value);
			return boxed;
		}

		// Calls the named method of the object's class through il2cpp_runtime_invoke.
		public unsafe static IntPtr Call(IntPtr obj, string name, params IntPtr[] args)
		{
			IntPtr exc = IntPtr.Zero;
			IntPtr result;
			fixed (IntPtr* param = args)
			{
				result = IL2CPP.il2cpp_runtime_invoke(ClassOf(obj).Find(m => m.Name == name && m.Body != null).Handle, obj, (void**)param, ref exc);
			}
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return result;
		}

		// Reads a native argument as T: a string, an enum from the value it points at, or a proxy.
		public static T FromNative<T>(IntPtr arg)
		{
			if (typeof(T) == typeof(string))
			{
				return (T)(object)IL2CPP.Il2CppStringToManaged(arg);
			}
			if (typeof(T).IsEnum)
			{
				return (T)Enum.ToObject(typeof(T), Marshal.ReadInt32(arg));
			}
			return arg == IntPtr.Zero ? default(T) : (T)Activator.CreateInstance(typeof(T), arg);
		}
	}
}
