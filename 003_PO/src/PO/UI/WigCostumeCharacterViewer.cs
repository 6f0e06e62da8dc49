/*
 * Shows the player's hero through an inner hero viewer and puts the currently equipped wing, if
 * any, on that hero.
 */
using System;
using UnityEngine;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeCharacterViewer : Widget
		{
            public System.Action OnTouchHeroCallback;
			[SerializeField] private WigInvenHeroViewer _wigInvenHeroViewer;

			public WigCostumeCharacterViewer() : base(UpdateType.None)
			{
			}

			protected override void Awake()
			{
				base.Awake();
				// This copies the delegate's current value, so OnTouchHeroCallback must be set
				// before Awake runs.
				_wigInvenHeroViewer.OnTouchHeroCallback = OnTouchHeroCallback;
            }

            public void Init(Action initCallback = null, Action heroLoadComplete = null)
            {
                // heroLoadComplete goes to the hero viewer. initCallback runs at the end of this
                // method, after the wing step, which is skipped when no wing is equipped.
                _wigInvenHeroViewer.Init(heroLoadComplete, true);

				WingData wingData = Account.Instance.WingContainer.GetEquippedWing();
				if(wingData != null)
					PO.Logic.Wing.EquipWingObject(_wigInvenHeroViewer.GetHero(), (PParam3.PParamData_One._ID_WingInfo)wingData.PParamID, Account.Instance.WingContainer.DISPLAY_WING_ID, "RTT_Hero", null);

				if (initCallback != null) initCallback();
			}

			public void ResetHeroSpecialIdling()
			{
				_wigInvenHeroViewer.ResetHeroSpecialIdling();
			}
			
			public HeroRef GetHero()
			{
				return _wigInvenHeroViewer.GetHero();
			}
		}
	}
}
