// Stand-in for UnhollowerBaseLib's CachedScanResultsAttribute: the generator's cross-reference scan ranges.
using System;

namespace UnhollowerBaseLib.Attributes
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public class CachedScanResultsAttribute : Attribute
	{
		public int RefRangeStart;
		public int RefRangeEnd;
		public int XrefRangeStart;
		public int XrefRangeEnd;
		public long MetadataInitTokenRva;
		public long MetadataInitFlagRva;
	}
}
