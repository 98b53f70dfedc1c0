// Stand-in for UnhollowerBaseLib's CallerCountAttribute: the generator's count of native callers.
using System;

namespace UnhollowerBaseLib.Attributes
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public class CallerCountAttribute : Attribute
	{
		public CallerCountAttribute(int count)
		{
		}
	}
}
