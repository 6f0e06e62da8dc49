/*
 * Keeps a grid of party member portraits, looked up by hero index and cloned from a prefab that is
 * loaded once. AddPartyMember creates a portrait in StandBy and repositions the grid.
 * LoadComplete, DisConnect and RefreshPlayerState move portraits between states, while Logout and
 * DestroyAll destroy them and reposition. Calls with an unknown hero index are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace PO.UI
{
    public class WigSimplePartyMemeberList : Widget
    {
		[SerializeField]
		private UIGrid _memberListGrid;

		private GameObject _prefab;
		/// <summary>
		/// Fraction of max HP at or below which a living member shows the HP warning state.
		/// </summary>
		private const float PARTY_MEMBER_HP_WARNING = 0.15f;

		/// <summary>
		/// Live portraits; lookups return the first entry with a matching HeroIdx.
		/// </summary>
		private List<PartyMemberPortrait> _memberList = new List<PartyMemberPortrait>();

        public WigSimplePartyMemeberList()
            : base(UpdateType.None)
        {
        }

		public PartyMemberPortrait AddPartyMember(long heroIdx, int heroID, int secondClassID, int level, string heroName)
		{
			var member = _createMemberPortrait(heroIdx, heroID, secondClassID, level, heroName);

			_memberListGrid.Reposition();

			return member;
		}

		public void RefreshPlayerState(long heroIdx, long curHp, long maxHp, bool subHero)
		{
			// The player's own hero is never shown here, so its updates are ignored.
			if(heroIdx == Account.Instance.CurrentHeroData.HIDX)
				return;
			
			var member = _getMemberPortrait(heroIdx);

			if(member == null)
				return;

			// Sub heroes get a different die colour than regular members, which get red.
			if(subHero)
				member.SetPortraitDieColor(Utility.hexToColor("808080"));
			else
				member.SetPortraitDieColor(Color.red);
			
			// With maxHp 1000: curHp 0 gives Die, 150 gives HPWarning (150 <= 150.0), and 151
			// gives SameChannel.
			if(curHp <= 0)
				member.ChangeState(PartyMemberPortrait.State.Die);
			else if(curHp <= maxHp * PARTY_MEMBER_HP_WARNING)
				member.ChangeState(PartyMemberPortrait.State.HPWarning);
			else
				member.ChangeState(PartyMemberPortrait.State.SameChannel);
			
			member.SetHP(curHp, maxHp);

			// The revive object is toggled only for sub heroes, shown while their HP is zero or
			// below.
			if(subHero)
			{
				if(curHp <= 0)
				{
					member.ActiveReviveObject(true);
				}
				else
				{
					member.ActiveReviveObject(false);
				}
			}
		}

		private PartyMemberPortrait _createMemberPortrait(long heroIdx, int pparamID, int secondClassID, int heroLevel, string name)
		{
			// The prefab is loaded once, placed under this transform and kept inactive as the
			// template for every clone.
			if(_prefab == null)
			{
				_prefab = ResourceManager.Instance.Load("UI/Prefabs/Component/UIPrefab_PartyMemberPortrait") as GameObject;
				_prefab.transform.parent = transform;
				_prefab.SetActive(false);
			}

			// Each clone is activated and moved under the grid, with scale and position reset so
			// the grid can lay it out.
			var setObj = GameObject.Instantiate(_prefab) as GameObject;
			setObj.SetActive(true);
			setObj.transform.parent = _memberListGrid.transform;
			setObj.transform.localScale = Vector3.one;
			setObj.transform.localPosition = Vector3.zero;
			var member = setObj.GetComponent<PartyMemberPortrait>();

			member.SetHeroInfo(heroIdx, pparamID, heroLevel, name, secondClassID);
			member.SetLeader(false);
			member.SetTouchCallback(_clickCallback);
			// New members start in StandBy until LoadComplete or RefreshPlayerState changes their
			// state.
			member.ChangeState(PartyMemberPortrait.State.StandBy);
			
			_memberList.Add(member);

			return member;
		}

		private PartyMemberPortrait _getMemberPortrait(long heroIdx)
		{
			return _memberList.Find(x=>x.HeroIdx == heroIdx);
		}

		private void _clickCallback(long heroIdx)
		{
		}
		public void LoadComplete(long heroIdx)
		{
			var member = _getMemberPortrait(heroIdx);
			if(member == null)
				return;

			// Posts system message 100651 with the member's name, then marks the member as
			// SameChannel.
			World.Instance.SystemMsgDeliverer.PushMessage(100651, member.GetHeroName());
			member.ChangeState(PartyMemberPortrait.State.SameChannel);
		}
		public void DisConnect(long heroIdx)
		{
			var member = _getMemberPortrait(heroIdx);
			if(member == null)
				return;
			member.ChangeState(PartyMemberPortrait.State.StandBy);
		}
		public void Logout(long heroIdx)
		{
			var member = _getMemberPortrait(heroIdx);
			if(member == null)
				return;
			World.Instance.SystemMsgDeliverer.PushMessage(100652, member.GetHeroName());
			// The portrait is destroyed at once and removed from the list before the grid
			// repositions, so no empty slot is left.
			DestroyImmediate(member.gameObject);
			_memberList.Remove(member);

			_memberListGrid.Reposition();
		}

		public bool IsPartyMember(long heroIdx)
		{
			return _memberList.Exists(x=>x.HeroIdx == heroIdx);
		}

		public void DestroyAll()
		{
			for (int i = 0; i < _memberList.Count; ++i)
			{
				DestroyImmediate(_memberList[i].gameObject);
			}

			// The list is cleared only after the loop, so the loop's indices stay valid while
			// objects are destroyed.
			_memberList.Clear();

			_memberListGrid.Reposition();
		}
    }
}
