/*
 * Plain data holder for one entry in a reusable list of recommended guilds: its index, guild
 * identifier, symbol and symbol-back names, selection flag and click handler. Each property only
 * stores and returns its value, with no checks or side effects.
 */
namespace PO.UI
{
    using System;
    using System.Runtime.CompilerServices;

    internal class RecommendGuildItemData : IReuseCellData
    {
        private int _index;
        private long _GuildIdx;
        private string _SymbolName;
        private string _SymbolBackName;

        /// <summary>
        /// Click handler that receives a GameObject; this class only stores it.
        /// </summary>
        public System.Action<UnityEngine.GameObject> OnClickListItem { get; set; }

        public bool Selected { get; set; }

        public int Index
        {
            get => 
                this._index;
            set => 
                this._index = value;
        }

        public long GuildIdx
        {
            get => 
                this._GuildIdx;
            set => 
                this._GuildIdx = value;
        }

        public string SymbolName
        {
            get => 
                this._SymbolName;
            set => 
                this._SymbolName = value;
        }

        public string SymbolBackName
        {
            get => 
                this._SymbolBackName;
            set => 
                this._SymbolBackName = value;
        }
    }
}
