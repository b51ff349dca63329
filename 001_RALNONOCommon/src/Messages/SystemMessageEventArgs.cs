/*
 * Event arguments for a system message box: text, type, caption, icon code, and a callback that
 * receives the MessageBoxResult.
 */
using System;
using System.Windows;

namespace RALNONO.Common.Messages
{
    public class SystemMessageEventArgs : EventArgs
    {
        public SystemMessageEventArgs()
        {
            // IconInt is 48 unless a caller sets another value.
            IconInt = 48;
        }
        public string Message { get; set; }
        public MBoxTypes MessageType { get; set; }
        public string Caption { get; set; }
        public int IconInt { get; set; }
        public Action<MessageBoxResult> Callback { get; set; }
    }
}
