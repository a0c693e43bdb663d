using System.Globalization;
using System.Threading;
using Localization;
using Xunit;

namespace HiClass.Tests.Localization
{
    public class LocalStrsTests
    {
        [Fact]
        public void Str_ResolvesKeyToItsText_AndAbsentKeyToNull()
        {
            Assert.Equal("Simple Board", LocalStrs.Str("strSimpleBoard"));
            Assert.Null(LocalStrs.Str("strNoSuchKeyAnywhere"));
        }

        [Fact]
        public void SetCurrentCulture_WithBadName_LeavesUICultureAsItWas()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            LocalStrs.SetCurrentCulture("not a culture!");
            Assert.Equal(before, Thread.CurrentThread.CurrentUICulture);

            LocalStrs.SetCurrentCulture("ko-KR");
            Assert.Equal("ko-KR", Thread.CurrentThread.CurrentUICulture.Name);
            Thread.CurrentThread.CurrentUICulture = before;
        }
    }
}
