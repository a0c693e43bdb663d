using System;
using System.Windows.Media;

namespace EasyUIControl
{
    /// <summary>
    /// Tells which surface the pen now writes on (smart sheet or film) and fades away like
    /// EasyMessageDialog: the message is shown with a blue border for the sheet and an orange one
    /// for the film, and timeticks counts 100 ms ticks before the fade starts.
    /// </summary>
    public class EasyPenboxDialog : EasyMessageDialog
    {
        public EasyPenboxDialog(string message, bool isSheet, int timeticks)
            : base(message, isSheet ? Colors.RoyalBlue : Colors.DarkOrange, timeticks)
        {
        }
    }
}
