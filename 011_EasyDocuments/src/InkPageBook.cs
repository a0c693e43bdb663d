using System;
using System.Collections.Generic;

namespace EasyDocuments
{
    /// <summary>
    /// The page order of an InkDocument: its list of pages and the current page number, kept in
    /// step when pages are inserted, moved, removed or the count is changed. Every page is told
    /// its index (0-based) after each change.
    /// </summary>
    internal class InkPageBook<TPage> where TPage : class
    {
        private readonly List<TPage> _pages;
        private readonly Action<TPage, int> _setPageNo;

        internal InkPageBook(List<TPage> pages, Action<TPage, int> setPageNo)
        {
            _pages = pages;
            _setPageNo = setPageNo;
        }

        public int Current { get; private set; }

        public TPage CurrentPage
        {
            get { return (Current >= 0 && Current < _pages.Count) ? _pages[Current] : null; }
        }

        /// <summary>
        /// Makes pageNo current; a number outside the book changes nothing and returns false.
        /// </summary>
        public bool Goto(int pageNo)
        {
            if (pageNo < 0 || pageNo >= _pages.Count)
                return false;
            Current = pageNo;
            return true;
        }

        /// <summary>
        /// Puts page at index (clamped to 0..Count). With gotoPage it becomes current, otherwise
        /// the current page stays current under its new number.
        /// </summary>
        public int Insert(int index, TPage page, bool gotoPage)
        {
            index = Math.Max(0, Math.Min(index, _pages.Count));
            _pages.Insert(index, page);
            if (gotoPage)
                Current = index;
            else if (index <= Current && _pages.Count > 1)
                Current++;
            Renumber();
            return index;
        }

        /// <summary>
        /// Moves the page at from so that it stands at to. With gotoPage the moved page becomes
        /// current, otherwise the page that was current stays current.
        /// </summary>
        public void Move(int from, int to, bool gotoPage)
        {
            TPage current = CurrentPage;
            TPage page = _pages[from];
            _pages.RemoveAt(from);
            _pages.Insert(to, page);
            Current = gotoPage ? to : _pages.IndexOf(current);
            Renumber();
        }

        /// <summary>
        /// Takes the page at index out. The page after it takes its place as current; removing
        /// the last page makes the one before it current.
        /// </summary>
        public TPage Remove(int index)
        {
            TPage page = _pages[index];
            _pages.RemoveAt(index);
            if (index < Current)
                Current--;
            if (Current >= _pages.Count)
                Current = Math.Max(_pages.Count - 1, 0);
            Renumber();
            return page;
        }

        /// <summary>
        /// Brings the book to count pages, dropping pages from the end or appending ones made by
        /// newPage(index). Returns the dropped pages.
        /// </summary>
        public List<TPage> Resize(int count, Func<int, TPage> newPage)
        {
            List<TPage> dropped = new List<TPage>();
            while (_pages.Count > count)
            {
                dropped.Add(_pages[_pages.Count - 1]);
                _pages.RemoveAt(_pages.Count - 1);
            }
            while (_pages.Count < count)
                _pages.Add(newPage(_pages.Count));
            if (Current >= _pages.Count)
                Current = Math.Max(_pages.Count - 1, 0);
            Renumber();
            return dropped;
        }

        private void Renumber()
        {
            for (int i = 0; i < _pages.Count; i++)
                _setPageNo(_pages[i], i);
        }
    }
}
