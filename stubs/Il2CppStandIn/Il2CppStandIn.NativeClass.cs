// Stand-in for a class in the IL2CPP runtime's metadata: its names, parent, word-sized fields
// and methods.
using System;
using System.Collections.Generic;

namespace Il2CppStandIn
{
	public class NativeClass
	{
		public readonly string Assembly;
		public readonly string Namespace;
		public readonly string Name;
		public readonly NativeClass Parent;
		// Field handles by name; each handle holds the field's offset.
		public readonly Dictionary<string, IntPtr> Fields = new Dictionary<string, IntPtr>();
		public readonly List<NativeMethod> Methods = new List<NativeMethod>();
		public readonly int Size;
		public readonly IntPtr Handle;

		public NativeClass(string assembly, string fullName, NativeClass parent, string[] fields)
		{
			int dot = fullName.LastIndexOf('.');
			Assembly = assembly;
			Namespace = fullName.Substring(0, dot);
			Name = fullName.Substring(dot + 1);
			Parent = parent;
			for (int i = 0; i < fields.Length; i++)
			{
				Fields[fields[i]] = Runtime.Handle((uint)(Runtime.Header + i * IntPtr.Size));
			}
			// A boxed value needs one word even where the class names no field.
			Size = Runtime.Header + Math.Max(1, fields.Length) * IntPtr.Size;
			Handle = Runtime.Handle(this);
		}

		public string FullName => Namespace + "." + Name;

		public NativeClass Add(int token, string name, string returnType, Func<IntPtr, IntPtr[], object> body, params string[] paramTypes)
		{
			Methods.Add(new NativeMethod(token, name, returnType, body, paramTypes));
			return this;
		}

		// Searches this class, then its parents.
		public NativeMethod Find(Predicate<NativeMethod> match)
		{
			return Methods.Find(match) ?? Parent?.Find(match);
		}
	}
}
