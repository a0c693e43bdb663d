/*
 * Holds shared static progress state (four Progress fields, two int counters and a flag), each
 * marked FixedAddressValueType so its storage keeps a fixed address for its lifetime.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static Progress progress1;

	[FixedAddressValueType]
	internal static int progressCount1;

	[FixedAddressValueType]
	internal static Progress progress2;

	[FixedAddressValueType]
	internal static int progressCount2;

	[FixedAddressValueType]
	internal static Progress progress3;

	[FixedAddressValueType]
	internal static bool progressFlag3;

	[FixedAddressValueType]
	internal static Progress progress4;
}
