/*
 * Keeps one chosen index per level of a nested hierarchy, with -1 meaning no choice. SetSelection
 * grows the list as needed, toggles the choice at a level and clears every deeper level. GetLevel
 * then scans from the deepest level up and returns the deepest level that still holds a choice, or
 * -1 if none does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HiClass
{
    class Selection
    {
        List<int> _selection = new List<int>();
        public void SetSelection(int level, int selection)
        {
            while (_selection.Count < level + 1)
            {
                _selection.Add(-1);
            }
            // Picking the same index twice deselects it: for example, SetSelection(1, 3) when
            // level 1 already holds 3 sets it to -1.
            if (_selection[level] == selection) _selection[level] = -1; else _selection[level] = selection;
            for (int k = level + 1; k < _selection.Count; k++)
            {
                _selection[k] = -1;
            }
        }

        public int GetSelection(int level)
        {
            if (level >= _selection.Count) return -1;
            return _selection[level];
        }

        public int GetLevel()
        {
            for (int k = _selection.Count - 1; k >= 0; k--)
            {
                if (_selection[k] != -1) return k;
            }
            return -1;
        }
    }
}
