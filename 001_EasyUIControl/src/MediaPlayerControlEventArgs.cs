/*
 * Event data pairing a player command with a text message; the media control raises it with
 * MaxBtnPressed and "minmax" on maximize.
 */
using System;

namespace EasyUIControl
{
    public class MediaPlayerControlEventArgs : EventArgs
    {
        public MediaPlayerControlEventArgs(enMediaPlayerCommand mpCommand, string message)
        {
            MediaPlayerCommand = mpCommand;
            MSG = message;
        }

        public string MSG { get; set; }
        public enMediaPlayerCommand MediaPlayerCommand { get; set; }
    }
}
