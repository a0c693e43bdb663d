using EasyDocuments;
using Xunit;

namespace HiClass.Tests.EasyDocuments
{
    public class InkHistoryTests
    {
        private static InkHistory<string> History(params string[] steps)
        {
            var history = new InkHistory<string>();
            foreach (string step in steps)
                history.Push(step, false);
            return history;
        }

        [Fact]
        public void UndoThenRedo_GiveTheStepsBackInOrder()
        {
            var history = History("a", "b");
            Assert.Equal("b", history.Undo());
            Assert.Equal("a", history.Undo());
            Assert.Null(history.Undo());
            Assert.Equal("a", history.Redo());
            Assert.Equal("b", history.Redo());
            Assert.False(history.CanRedo);
        }

        [Fact]
        public void NewStep_AfterUndo_DropsTheUndoneSteps()
        {
            var history = History("a", "b");
            history.Undo();
            history.Push("c", false);
            Assert.False(history.CanRedo);
            Assert.Equal("c", history.Undo());
            Assert.Equal("a", history.Undo());
        }

        [Fact]
        public void Disabled_KeepsNothing_AndUndoesNothing()
        {
            var history = History("a");
            history.Disabled = true;
            history.Push("b", true);
            Assert.False(history.CanUndo);
            Assert.Null(history.Undo());
            Assert.Null(history.Open);
            history.Disabled = false;
            Assert.Equal("a", history.Undo());
        }

        [Fact]
        public void Push_TellsTheDocumentOfTheChange()
        {
            var history = new InkHistory<string>();
            int changed = 0;
            history.Changed = () => changed++;
            history.Push("a", false);
            Assert.Equal(1, changed);
        }

        [Fact]
        public void OpenStep_StaysOpenUntilClosedOrAnotherStep()
        {
            var history = new InkHistory<string>();
            history.Push("a", true);
            Assert.Equal("a", history.Open);
            history.Close();
            Assert.Null(history.Open);
            history.Push("b", true);
            history.Push("c", false);
            Assert.Null(history.Open);
            history.Push("d", true);
            history.Undo();
            Assert.Null(history.Open);
        }
    }
}
