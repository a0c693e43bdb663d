extern alias Print3D;
using Xunit;

namespace HiClass.Tests.Handi3DPrintAgent
{
    using Print3DModule1 = Print3D::Module1;
    using DXGI_FORMAT = Print3D::DXGI_FORMAT;
    using IWorkStateBox = Print3D::BralaTec.IWorkStateBox;

    public unsafe class Module1Tests
    {
        [Fact]
        public void WorkStateBox_KeepsProgressAsWholePercent()
        {
            IWorkStateBox* box = stackalloc IWorkStateBox[1];
            Print3DModule1.WorkStateBoxCtor(box);
            Assert.Equal(0, Print3DModule1.WorkStateBoxGetProgress(box));
            Print3DModule1.WorkStateBoxSetProgress(box, 50, 200);
            Assert.Equal(25, Print3DModule1.WorkStateBoxGetProgress(box));
            Print3DModule1.WorkStateBoxSetProgress(box, 2, 3);
            Assert.Equal(66, Print3DModule1.WorkStateBoxGetProgress(box));
        }

        [Theory]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT, 128u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM, 32u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_B4G4R4A4_UNORM, 16u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_R1_UNORM, 1u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM, 4u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM, 8u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_NV12, 12u)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_UNKNOWN, 0u)]
        public void BitsPerPixel_FollowsTheFormat(int format, uint bits)
        {
            Assert.Equal(bits, Print3DModule1.BitsPerPixel(null, (DXGI_FORMAT)format));
        }

        [Theory]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_TYPELESS, (int)DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_R32_TYPELESS, (int)DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_BC3_TYPELESS, (int)DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM)]
        [InlineData((int)DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB, (int)DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB)]
        public void EnsureNotTypeless_GivesTheTypedFormat(int format, int typed)
        {
            Assert.Equal((DXGI_FORMAT)typed, Print3DModule1.EnsureNotTypeless(null, (DXGI_FORMAT)format));
        }

        [Fact]
        public void FilterNameBySign_TurnsEachPathSignIntoUnderscore_InPlace()
        {
            char[] name = "a:b\\c.d/e-f,g h\0".ToCharArray();
            fixed (char* p = name)
            {
                Assert.True(Print3DModule1.FilterNameBySign(p));
            }
            Assert.Equal("a_b_c_d_e_f_g h\0", new string(name));
        }
    }
}
