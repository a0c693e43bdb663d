using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace EasyDocuments
{
    /// <summary>
    /// The 100 yellow stickers (E001 to E100, index 0 to 99) and what each runs: a command (a
    /// file, a web address or a template image) and its link type (0 file, 1 web address, 2
    /// template). Kept as one "type TAB command" line per sticker.
    /// </summary>
    internal sealed class YellowStickerTable
    {
        internal const int Count = 100;
        internal const int TemplateLink = 2;
        private readonly string[] _commands = Enumerable.Repeat("", Count).ToArray();
        private readonly int[] _types = new int[Count];

        /// <summary>The sticker's command; "" for none or an index outside 0..99.</summary>
        internal string Command(int index)
        {
            return is_Sticker(index) ? _commands[index] : "";
        }

        internal int Type(int index)
        {
            return is_Sticker(index) ? _types[index] : 0;
        }

        /// <summary>Sets the sticker's command (null counts as none); an index outside 0..99 is ignored.</summary>
        internal void SetCommand(int index, string command)
        {
            if (is_Sticker(index))
                _commands[index] = command ?? "";
        }

        internal void SetType(int index, int type)
        {
            if (is_Sticker(index))
                _types[index] = type;
        }

        internal IEnumerable<string> ToLines()
        {
            for (int i = 0; i < Count; i++)
                yield return _types[i].ToString(CultureInfo.InvariantCulture) + "\t" + _commands[i];
        }

        /// <summary>The table of the lines ToLines wrote; missing or unreadable lines leave their sticker empty.</summary>
        internal static YellowStickerTable FromLines(IEnumerable<string> lines)
        {
            YellowStickerTable table = new YellowStickerTable();
            int index = 0;
            foreach (string line in lines.Take(Count))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0 && int.TryParse(line.Substring(0, tab), NumberStyles.Integer, CultureInfo.InvariantCulture, out int type))
                {
                    table._types[index] = type;
                    table._commands[index] = line.Substring(tab + 1);
                }
                index++;
            }
            return table;
        }

        private static bool is_Sticker(int index)
        {
            return index >= 0 && index < Count;
        }
    }
}
