using System.Collections.Generic;
using System.Linq;
using EasyDocuments;
using Xunit;

namespace HiClass.Tests.EasyDocuments
{
    public class InkPageBookTests
    {
        private class Page
        {
            public string Name;
            public int No = -1;
            public Page(string name) { Name = name; }
        }

        private static InkPageBook<Page> Book(List<Page> pages, int current)
        {
            var book = new InkPageBook<Page>(pages, (p, no) => p.No = no);
            book.Resize(pages.Count, i => null);
            book.Goto(current);
            return book;
        }

        private static List<Page> Pages(params string[] names) => names.Select(n => new Page(n)).ToList();

        private static string Order(List<Page> pages) => string.Join("", pages.Select(p => p.Name + p.No));

        [Fact]
        public void Insert_WithGoto_MakesNewPageCurrent_AndRenumbers()
        {
            var pages = Pages("a", "b", "c");
            var book = Book(pages, 1);
            book.Insert(2, new Page("n"), true);
            Assert.Equal("a0b1n2c3", Order(pages));
            Assert.Equal("n", book.CurrentPage.Name);
        }

        [Fact]
        public void Insert_WithoutGoto_KeepsTheCurrentPage()
        {
            var pages = Pages("a", "b");
            var book = Book(pages, 1);
            book.Insert(0, new Page("n"), false);
            Assert.Equal("b", book.CurrentPage.Name);
            Assert.Equal(2, book.Current);
            book.Insert(pages.Count, new Page("z"), false);
            Assert.Equal("b", book.CurrentPage.Name);
        }

        [Fact]
        public void Move_FollowsMovedPageOnlyWithGoto()
        {
            var pages = Pages("a", "b", "c", "d");
            var book = Book(pages, 1);
            book.Move(0, 3, false);
            Assert.Equal("b0c1d2a3", Order(pages));
            Assert.Equal("b", book.CurrentPage.Name);
            book.Move(3, 1, true);
            Assert.Equal("b0a1c2d3", Order(pages));
            Assert.Equal(1, book.Current);
        }

        [Fact]
        public void Remove_NextPageTakesPlace_LastPageFallsBack_EarlierPageShiftsCurrent()
        {
            var pages = Pages("a", "b", "c", "d");
            var book = Book(pages, 1);
            book.Remove(1);
            Assert.Equal("c", book.CurrentPage.Name);
            book.Remove(0);
            Assert.Equal("c", book.CurrentPage.Name);
            Assert.Equal("c0d1", Order(pages));
            book.Goto(1);
            book.Remove(1);
            Assert.Equal("c", book.CurrentPage.Name);
        }

        [Fact]
        public void Resize_DropsFromEnd_AppendsNumberedPages_AndClampsCurrent()
        {
            var pages = Pages("a", "b", "c");
            var book = Book(pages, 2);
            List<Page> dropped = book.Resize(1, i => new Page("x"));
            Assert.Equal(new[] { "c", "b" }, dropped.Select(p => p.Name));
            Assert.Equal(0, book.Current);
            book.Resize(3, i => new Page("n" + i));
            Assert.Equal("a0n11n22", Order(pages));
        }

        [Fact]
        public void Goto_OutsideTheBook_ChangesNothing()
        {
            var book = Book(Pages("a", "b"), 1);
            Assert.False(book.Goto(2));
            Assert.False(book.Goto(-1));
            Assert.Equal(1, book.Current);
        }
    }
}
