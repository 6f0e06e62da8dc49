/*
 * A guild creation widget that routes creation through the emblem manager. Init makes sure the
 * widget is active, initializes the manager and puts it in emblem-select mode, passing
 * _CreateGuild as the callback to run when that mode completes. Leave only forwards to the
 * manager.
 */
namespace PO.UI
{
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    internal class WigCreateGuild : Widget
    {
        [SerializeField]
        private WigGuildEmblemManager _emblemManager;

        public WigCreateGuild() : base(PO.UpdateType.None)
        {
        }

        private void _CreateGuild()
        {
            // The guild name comes from the emblem manager, but the emblem and emblem back are
            // read from the account's GuildContainer at the moment the callback runs.
            PO.Logic.Guild.ReqCreateGuild(this._emblemManager.GuildName, Singleton<PO.Account>.Instance.GuildContainer.Emblem, Singleton<PO.Account>.Instance.GuildContainer.EmblemBack);
        }

        public void Init()
        {
            if (!base.gameObject.activeInHierarchy)
            {
                base.gameObject.SetActive(true);
            }
            this._emblemManager.Init();
            WigGuildEmblemManager.Mode localMode = WigGuildEmblemManager.Mode.EmblemSelect;
            this._emblemManager.SetMode(localMode, new Action(this._CreateGuild));
        }

        public void Leave()
        {
            this._emblemManager.Leave();
        }
    }
}
