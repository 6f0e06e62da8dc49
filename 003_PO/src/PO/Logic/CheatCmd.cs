/*
 * Holds a cheat command string and an optional callback that defaults to null.
 */
using System;

namespace PO.Logic
{
    public class CheatCmd
    {
        public CheatCmd(string cmd, Action callback = null)
        {
            _cmd = cmd;
            _callback = callback;
        }

        public string _cmd;
        public Action _callback;
    }
}
