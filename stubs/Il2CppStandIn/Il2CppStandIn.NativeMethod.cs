// Stand-in for a method in the IL2CPP runtime's metadata; a null body is an abstract method.
using System;

namespace Il2CppStandIn
{
	public class NativeMethod
	{
		public readonly int Token;
		public readonly string Name;
		public readonly string ReturnType;
		public readonly string[] ParamTypes;
		// Takes the instance and one pointer per parameter; gives an int for a value result,
		// an IntPtr for a reference, or null.
		public readonly Func<IntPtr, IntPtr[], object> Body;
		public readonly IntPtr Handle;

		public NativeMethod(int token, string name, string returnType, Func<IntPtr, IntPtr[], object> body, string[] paramTypes)
		{
			Token = token;
			Name = name;
			ReturnType = returnType;
			Body = body;
			ParamTypes = paramTypes;
			Handle = Runtime.Handle(this);
		}
	}
}
