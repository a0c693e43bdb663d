// The tests compile 009's TabPacketToken.cs directly (HiClass is an x86 WPF exe). It needs this enum of
// 009's Enums.cs, which cannot be compiled here (its delegates name WPF types): same name and values.
namespace HiClass
{
    public enum enTabPacketType : byte
    {
        Text = 0,
        Binary = 1
    };
}
