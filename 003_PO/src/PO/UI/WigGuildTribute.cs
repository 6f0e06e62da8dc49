/*
 * Hosts the guild tribute tab, linking a state widget and a donation widget. Awake wires each to
 * the other: the state widget can open donation, and the donation widget can ask the state widget
 * to initialize again. Init shows this widget, closes any open donation and initializes the state
 * once the tribute info request answers. Leave closes donation. Init and Leave are public and take
 * no parameters, matching the names WinGuild invokes by reflection on its tab widgets.
 */
using Shared;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class WigGuildTribute : Widget
    {
        [SerializeField]
        WigGuildTributeState _wigGuildTributeState;
        [SerializeField]
        WigGuildTributeDonation _wigGuildTributeDonation;

        public WigGuildTribute() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            _wigGuildTributeState.SetTributeDonationOpenCallback(() =>
            {
                if (_wigGuildTributeDonation != null)
                {
                    _wigGuildTributeDonation.OpenTributeDonation();
                }
            });

            _wigGuildTributeDonation.SetRefreshTributeStateCallback(() =>
            {
                if (_wigGuildTributeState != null)
                {
                    _wigGuildTributeState.Init();
                }
            });
        }

        public void Init()
        {
            if (gameObject.activeInHierarchy == false)
            {
                gameObject.SetActive(true);
            }

            if (_wigGuildTributeDonation != null)
            {
                _wigGuildTributeDonation.Close();
            }

            Logic.Guild.Req_GuildTributeInfo(() =>
            {                
                if (_wigGuildTributeState != null)
                {
                    _wigGuildTributeState.Init();
                }
            });
        }

        public void Leave()
        {
            if (_wigGuildTributeDonation != null)
            {
                _wigGuildTributeDonation.Close();
            }
        }


    }
}
