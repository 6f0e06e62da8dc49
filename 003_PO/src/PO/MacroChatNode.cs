/*
 * Holds one macro chat entry; Index and ChatOrder start at -1 and the text starts empty until a
 * caller sets them.
 */
namespace PO
{
    using System;
    using UnityEngine;

    public class MacroChatNode
    {
        public int Index = -1;
        public int ChatOrder = -1;
        
        public bool IsFavorite = false;
        public bool IsGeneralTypeMacro = false;
        public string MacroText = string.Empty;
    }
}
