using HiClass;
using Xunit;

namespace HiClass.Tests.HiClassPart
{
    public class SelectionTests
    {
        [Fact]
        public void Selecting_FillsLevelsAboveWithNothing_AndReportsDeepestLevel()
        {
            Selection s = new Selection();
            s.SetSelection(2, 5);

            Assert.Equal(-1, s.GetSelection(0));
            Assert.Equal(-1, s.GetSelection(1));
            Assert.Equal(5, s.GetSelection(2));
            Assert.Equal(-1, s.GetSelection(3));
            Assert.Equal(2, s.GetLevel());
        }

        [Fact]
        public void Reselecting_ClearsThatLevel_AndAnyChoiceClearsDeeperLevels()
        {
            Selection s = new Selection();
            s.SetSelection(0, 2);
            s.SetSelection(1, 5);

            s.SetSelection(0, 3);
            Assert.Equal(3, s.GetSelection(0));
            Assert.Equal(-1, s.GetSelection(1));
            Assert.Equal(0, s.GetLevel());

            s.SetSelection(0, 3);
            Assert.Equal(-1, s.GetSelection(0));
            Assert.Equal(-1, s.GetLevel());
        }
    }
}
