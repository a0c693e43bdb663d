using System.Linq;
using EasyDocuments;
using Xunit;

namespace HiClass.Tests.EasyDocuments
{
    public class AnnotYellowStickerTests
    {
        [Fact]
        public void Table_WrittenAndReadBack_KeepsEachSticker_AndIgnoresIndexesOutside0To99()
        {
            var table = new YellowStickerTable();
            table.SetCommand(0, @"C:\notes\a b.pdf");
            table.SetType(0, 0);
            table.SetCommand(99, "www.example.org/x?a=1\tb");
            table.SetType(99, 1);
            table.SetCommand(100, "lost");
            table.SetType(-1, 2);

            var read = YellowStickerTable.FromLines(table.ToLines().ToList());
            Assert.Equal(@"C:\notes\a b.pdf", read.Command(0));
            Assert.Equal("www.example.org/x?a=1\tb", read.Command(99));
            Assert.Equal(1, read.Type(99));
            Assert.Equal("", read.Command(100));
            Assert.Equal(0, read.Type(-1));
            Assert.Equal("", read.Command(50));
        }

        [Fact]
        public void FromLines_LeavesUnreadableLinesEmpty_AndKeepsTheFollowingStickersInPlace()
        {
            var read = YellowStickerTable.FromLines(new[] { "x\tbad", "", "2\ttemplate.png" });
            Assert.Equal("", read.Command(0));
            Assert.Equal("", read.Command(1));
            Assert.Equal("template.png", read.Command(2));
            Assert.Equal(2, read.Type(2));
        }
    }
}
