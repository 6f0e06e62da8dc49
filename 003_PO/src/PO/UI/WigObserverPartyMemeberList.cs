/*
 * Shows observer party-member portraits split into two grids by alliance, one for Arkand and one
 * for Belzabue. For each alliance, a template prefab is loaded once, parked inactive under this
 * widget, and cloned for every added member. All clones share one list that is searched by hero
 * index. RefreshPlayerState, DisConnect and Logout only act on heroes that AddPartyMember has
 * already placed there. HP updates pick the portrait state and sub-hero revive marker, and Logout
 * destroys the portrait and re-lays out both grids.
 */
using PO;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigObserverPartyMemeberList : Widget
	{
		[SerializeField]
		UIGrid _arkandMemberListGrid;
		[SerializeField]
		UIGrid _belzabueMemberListGrid;

		/// <summary>
		/// Holds portraits of both alliances in add order; lookups scan it linearly, so the first
		/// entry with a matching HeroIdx wins.
		/// </summary>
		List<PartyMemberPortrait> _partyMemberList = new List<PartyMemberPortrait>();
		private GameObject	_arkandPrefab;
		private GameObject	_belzarbuePrefab;
		/// <summary>
		/// Fraction of max HP at or below which a living member shows the warning state.
		/// </summary>
		private const float PARTY_MEMBER_HP_WARNING = 0.15f;
		public WigObserverPartyMemeberList():base(PO.UpdateType.None){}

		public void AddPartyMember( long heroIdx, int heroPParamID, int secondClassID, int heroLevel, string heroName,AllianceType heroAllianceType)
		{
			UIGrid targetGrid	= null;
			GameObject targetPrefab = null;
			
			if (heroAllianceType == AllianceType.Arkand)
			{
				targetGrid = _arkandMemberListGrid;
				// The template is loaded only on the first Arkand add and kept inactive under this
				// widget, so it never shows itself while later clones are made from it.
				if(_arkandPrefab == null)
				{
					_arkandPrefab = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_PartyMemberPortrait") as GameObject;

					_arkandPrefab.transform.parent = this.transform;
					_arkandPrefab.SetActive(false);
				}
				// Clones copy the template's inactive state, which is why the shared code below
				// activates them.
				targetPrefab = GameObject.Instantiate(_arkandPrefab) as GameObject;
			}
			else if (heroAllianceType == AllianceType.Belzabue)
			{
				targetGrid = _belzabueMemberListGrid;
				if(_belzarbuePrefab == null)
				{
					_belzarbuePrefab = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_ObserverBelzabuePartyMemberPortrait") as GameObject;

					_belzarbuePrefab.transform.parent = this.transform;
					_belzarbuePrefab.SetActive(false);
				}
				targetPrefab = GameObject.Instantiate(_belzarbuePrefab) as GameObject;
			}

			targetPrefab.SetActive(true);
			// Parenting to the grid and resetting scale and position lets Reposition place the new
			// portrait like its siblings.
			targetPrefab.transform.parent = targetGrid.transform;
			targetPrefab.transform.localScale = Vector3.one;
			targetPrefab.transform.localPosition = Vector3.zero;
			
			PartyMemberPortrait partyMember = targetPrefab.GetComponent<PartyMemberPortrait>();
			partyMember.SetHeroInfo(heroIdx, heroPParamID, heroLevel, heroName, secondClassID);
			partyMember.SetLeader(false);
			partyMember.SetTouchCallback(_clickCallback);
			partyMember.ChangeState(PartyMemberPortrait.State.SameChannel);
			_partyMemberList.Add(partyMember);
			
			targetGrid.Reposition();
		}		

		public void RefreshPlayerState(long heroIdx, int curHp, int maxHp, bool subHero)
		{
			// The local player's own hero never gets a portrait update here.
			if( heroIdx == Singleton<Account>.Instance.CurrentHeroData.HIDX )
				return;

			PartyMemberPortrait target = _getMemberPortrait(heroIdx);

			if (target == null)
				return;

			// The die color is reapplied on every refresh, before the state change, according to
			// whether the hero is a sub hero.
			if (subHero)
				target.SetPortraitDieColor(Utility.hexToColor("808080"));
			else
				target.SetPortraitDieColor(Color.red);

			// Example with maxHp 1000: curHp 0 gives Die, 150 gives HPWarning (150 <= 1000 *
			// 0.15), and 151 gives SameChannel. The float cast keeps the product fractional, so 7
			// * 0.15 stays 1.05.
			if (curHp <= 0)
			{
				target.ChangeState(PartyMemberPortrait.State.Die);
			}
			else if (curHp <= (float)maxHp * PARTY_MEMBER_HP_WARNING)
			{
				target.ChangeState(PartyMemberPortrait.State.HPWarning);
			}
			else
			{
				target.ChangeState(PartyMemberPortrait.State.SameChannel);
			}
			
			target.SetHP(curHp, maxHp, false);

			// Only sub heroes toggle the revive object, on when HP is zero or less and off
			// otherwise.
			if (subHero)
			{
				if (curHp <= 0)
					target.ActiveReviveObject(true);
				else
					target.ActiveReviveObject(false);
			}
		}
		
		private PartyMemberPortrait _getMemberPortrait(long heroIdx)
		{	
			return _partyMemberList.Find(x => x.HeroIdx == heroIdx);
		}
		
		private void _clickCallback(long heroIdx)
		{

		}
		
		/// <summary>
		/// A disconnected member keeps its portrait and only switches to the StandBy state.
		/// </summary>
		public void DisConnect(long heroIdx)
		{
			PartyMemberPortrait target = _getMemberPortrait(heroIdx);
			if (target == null)
				return;

			target.ChangeState(PartyMemberPortrait.State.StandBy);
		}
		
		public void Logout(long heroIdx)
		{
			PartyMemberPortrait target = _getMemberPortrait(heroIdx);
			if (target == null)
				return;

			World.Instance.SystemMsgDeliverer.PushMessage(100652, target.GetHeroName());
			// The portrait is destroyed immediately and dropped from the list, so later lookups
			// for this hero return null and do nothing.
			DestroyImmediate(target.gameObject);
			_partyMemberList.Remove(target);

			// The portrait could have been in either grid, so both are re-laid out.
			_arkandMemberListGrid.Reposition();
			_belzabueMemberListGrid.Reposition();
		}
		
	}
}
