extern alias U3D;
using Xunit;
using U3DModule1 = U3D::Module1;

namespace HiClass.Tests.U3DViewer
{
    public unsafe class Module1Tests
    {
        [Fact]
        public void FilterNameBySign_TurnsEachPathSignIntoUnderscore_InPlace()
        {
            char[] name = "a:b\\c.d/e-f,g h\0".ToCharArray();
            fixed (char* p = name)
            {
                Assert.True(U3DModule1.FilterNameBySign(p));
            }
            Assert.Equal("a_b_c_d_e_f_g h\0", new string(name));
        }

        [Theory]
        [InlineData("ab", "ac", 2u, -1)]
        [InlineData("\uffff", "a", 1u, 1)]
        [InlineData("abX", "abY", 2u, 0)]
        [InlineData("x", "y", 0u, 0)]
        public void WCharCompare_ComparesUnsignedWithinCount(string left, string right, uint count, int expected)
        {
            char[] l = left.ToCharArray(), r = right.ToCharArray();
            fixed (char* pl = l, pr = r)
            {
                Assert.Equal(expected, U3DModule1.WCharCompare(pl, pr, count));
            }
        }

        [Fact]
        public void WCharLength_CountsUpToTheTerminator()
        {
            fixed (char* p = "abc\0def")
            {
                Assert.Equal(3u, U3DModule1.WCharLength(p));
            }
        }

        [Theory]
        [InlineData(10, 11u, 15u)]
        [InlineData(10, 20u, 20u)]
        [InlineData(0, 1u, 1u)]
        public void IntVectorCalculateGrowth_GrowsByHalf_UnlessMoreIsAsked(int capacity, uint newSize, uint expected)
        {
            int* vector = stackalloc int[3] { 0, 0, capacity * 4 };
            Assert.Equal(expected, U3DModule1.IntVectorCalculateGrowth((U3D::std.bi*)vector, newSize));
        }

        [Fact]
        public void AllocationSize_IsMaxValueOncePastTheMaximumCount()
        {
            Assert.Equal(4294967292u, U3DModule1.IntAllocationSize(1073741823u));
            Assert.Equal(uint.MaxValue, U3DModule1.IntAllocationSize(1073741824u));
            Assert.Equal(4294967292u, U3DModule1.Float3AllocationSize(357913941u));
            Assert.Equal(uint.MaxValue, U3DModule1.Float3AllocationSize(357913942u));
            Assert.Equal(4294967168u, U3DModule1.MaterialAllocationSize(33554431u));
            Assert.Equal(uint.MaxValue, U3DModule1.MaterialAllocationSize(33554432u));
        }

        [Theory]
        [InlineData(12, 3, 0.25f)]
        [InlineData(12, 20, 1f)]
        [InlineData(0, 1, 1f)]
        [InlineData(12, -1, 0f)]
        [InlineData(0, 0, float.NaN)]
        public void ExportParamGetProgress_IsStepsOverCount_ClampedToZeroOne(int count, int steps, float expected)
        {
            // The 28-byte parameter block: the counted range at +12..+16, the steps at +24.
            int* block = stackalloc int[7] { 0, 0, 0, 64, 64 + count * 4, 0, steps };
            Assert.Equal(expected, U3DModule1.ExportParamGetProgress((U3D::U3DViewer.CKExportParam*)block));
        }
    }
}
