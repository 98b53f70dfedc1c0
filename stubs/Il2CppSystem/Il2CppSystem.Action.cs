// Stand-in for Il2Cppmscorlib's Il2CppSystem.Action<T>: a native delegate that native code calls
// through its Invoke method, handing its argument to the managed callback as T.
using System;
using Il2CppStandIn;

namespace Il2CppSystem
{
	public class Action<T> : Object
	{
		public Action(IntPtr pointer)
			: base(pointer)
		{
		}

		public static implicit operator Action<T>(System.Action<T> action)
		{
			if (action == null)
			{
				return null;
			}
			IntPtr native = Runtime.New(Runtime.Find("System.Action`1"));
			Runtime.Set(native, 0, Runtime.Handle(new System.Action<IntPtr>(arg => action(Runtime.FromNative<T>(arg)))));
			return new Action<T>(native);
		}
	}
}
