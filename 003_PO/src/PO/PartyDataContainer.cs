/*
 * Holds the client-side party lists for the current hero: incoming invites, join requests, current
 * members, recommended heroes and parties, and search results, plus one Shared.PartyInfoBase.
 * Callers add and look up entries by heroIdx, or by partyIDX for recommended parties, and the list
 * getters hand out the live List objects, so edits made through them change the container's state.
 * Invites and join requests age in update. Each call subtracts the frame time, queues expired
 * unanswered entries in _removeList and sends a refusal. The next call removes those entries and
 * reports the change through Logic.Party.InviteAndJoinListModified.
 */
namespace PO
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class PartyDataContainer
    {
        /// <summary>
        /// The invite and join lists are capped at 10 entries by their Add methods, and
        /// RemainQuickMsg counts both lists together.
        /// </summary>
        private List<PartyData> _inviteList = new List<PartyData>();
        private List<PartyData> _joinList = new List<PartyData>();
        private List<PartyData> _partyMemberList = new List<PartyData>();
        private List<PartyData> _recommandHeroList = new List<PartyData>();
        private List<PartyData> _recommandPartyList = new List<PartyData>();
        private List<PartyData> _findList = new List<PartyData>();
        /// <summary>
        /// Holds entries that expired during one update call; they are taken out of the invite and
        /// join lists at the start of the next call.
        /// </summary>
        private List<PartyData> _removeList = new List<PartyData>();
        private Shared.PartyInfoBase _partyInfoBase = new Shared.PartyInfoBase();

        /// <summary>
        /// Field initializers run before this body, so _partyInfoBase already exists here and every
        /// container starts with AcceptableLevel 1.
        /// </summary>
        public PartyDataContainer()
        {
            if (this._partyInfoBase != null)
            {
                this._partyInfoBase.AcceptableLevel = 1;
            }
        }

        /// <summary>
        /// Skips data that List.Contains already finds, so a repeated search result is not listed
        /// twice.
        /// </summary>
        public void AddFindList(PartyData data)
        {
            if (!this._findList.Contains(data))
            {
                this._findList.Add(data);
            }
        }

        /// <summary>
        /// When the list already holds 10 entries, the oldest one (index 0) is dropped first. For
        /// example, with 10 invites, adding a new one leaves 9 old entries plus the new one, still
        /// 10. AddJoinData follows the same rule.
        /// </summary>
        public void AddInviteData(PartyData newData)
        {
            if (this._inviteList.Count >= 10)
            {
                this._inviteList.RemoveAt(0);
            }
            this._inviteList.Add(newData);
        }

        public void AddJoinData(PartyData newData)
        {
            if (this._joinList.Count >= 10)
            {
                this._joinList.RemoveAt(0);
            }
            this._joinList.Add(newData);
        }

        /// <summary>
        /// There is no duplicate check here; a hero added twice appears twice, and GetMemberData
        /// returns the first of them.
        /// </summary>
        public void AddMemberData(PartyData newData)
        {
            this._partyMemberList.Add(newData);
        }

        public void AddRecommandHeroListData(PartyData newData)
        {
            this._recommandHeroList.Add(newData);
        }

        public void AddRecommandPartyListData(PartyData newData)
        {
            this._recommandPartyList.Add(newData);
        }

        /// <summary>
        /// Resets only the member and recommendation lists; invites, join requests, search results
        /// and the party info are kept.
        /// </summary>
        public void Clear()
        {
            this._partyMemberList.Clear();
            this._recommandHeroList.Clear();
            this._recommandPartyList.Clear();
        }

        public void ClearFindList()
        {
            this._findList.Clear();
        }

        public void ClearRecommandHeroList()
        {
            this._recommandHeroList.Clear();
        }

        public void ClearRecommandPartyList()
        {
            this._recommandPartyList.Clear();
        }

        /// <summary>
        /// Returns the live list, not a copy; the other list getters do the same.
        /// </summary>
        public List<PartyData> GetFindList()
        {
            return this._findList;
        }

        /// <summary>
        /// List.Find yields the first entry with this heroIdx, or null when none matches; the other
        /// single-entry getters behave the same way.
        /// </summary>
        public PartyData GetInviteData(long heroIdx)
        {
            return this._inviteList.Find(v => v.heroIdx == heroIdx);
        }

        public List<PartyData> GetInviteDataList()
        {
            return this._inviteList;
        }

        public PartyData GetJoinData(long heroIdx)
        {
            return this._joinList.Find(v => v.heroIdx == heroIdx);
        }

        public List<PartyData> GetJoinDataList()
        {
            return this._joinList;
        }

        public PartyData GetMemberData(long heroIdx)
        {
            return this._partyMemberList.Find(v => v.heroIdx == heroIdx);
        }

        public List<PartyData> GetMemberDataList()
        {
            return this._partyMemberList;
        }

        public PartyData GetRecommandHeroListData(long heroIdx)
        {
            return this._recommandHeroList.Find(v => v.heroIdx == heroIdx);
        }

        public List<PartyData> GetRecommandHeroListDataList()
        {
            return this._recommandHeroList;
        }

        public PartyData GetRecommandPartyListData(int partyId)
        {
            return this._recommandPartyList.Find(v => v.partyIDX == partyId);
        }

        public List<PartyData> GetRecommandPartyListDataList()
        {
            return this._recommandPartyList;
        }

        public Shared.PartyInfoBase GetPartyInfoBase()
        {
            return this._partyInfoBase;
        }

        /// <summary>
        /// Checks the hero the account is currently playing, identified by its HIDX.
        /// </summary>
        public bool IsPartyLeader()
        {
            long hidx = Singleton<Account>.Instance.CurrentHeroData.HIDX;
            return this.IsPartyLeader(hidx);
        }

        public bool IsPartyLeader(long heroIdx)
        {
            // Find returns null when no member has the leader flag, so a non-empty list without a
            // leader returns false.
            PartyData leader = this._partyMemberList.Find(v => v.isLeader);
            return (!this._partyMemberList.Count.Equals(0) && (leader != null) && (leader.heroIdx == heroIdx));
        }

        public bool IsPartyMember(long heroIdx)
        {
            return (!this._partyMemberList.Count.Equals(0) && this._partyMemberList.Exists(v => v.heroIdx == heroIdx));
        }

        /// <summary>
        /// Returns true once invites and join requests together reach
        /// SharedConstants.PARTY_ALARM_STACK_COUNT. With both lists capped at 10 by the Add
        /// methods, the total reached that way is at most 20.
        /// </summary>
        public bool RemainQuickMsg()
        {
            bool remains;
            int inviteCount = this._inviteList.Count;
            int joinCount = this._joinList.Count;
            if ((inviteCount + joinCount) >= SharedConstants.PARTY_ALARM_STACK_COUNT)
            {
                remains = true;
            }
            else
            {
                remains = false;
            }
            return remains;
        }

        /// <summary>
        /// Removes only the first entry with this heroIdx and does nothing when none is found;
        /// RemoveJoinData works the same way.
        /// </summary>
        public void RemoveInviteData(long heroIdx)
        {
            PartyData item = this.GetInviteData(heroIdx);
            if (item != null)
            {
                this._inviteList.Remove(item);
            }
        }

        public void RemoveJoinData(long heroIdx)
        {
            PartyData item = this.GetJoinData(heroIdx);
            if (item != null)
            {
                this._joinList.Remove(item);
            }
        }

        /// <summary>
        /// Removes the first member with this heroIdx. If none matches, the null result is passed
        /// to Remove, which leaves a list holding no null entries unchanged.
        /// </summary>
        public void RemoveMemberData(long heroIdx)
        {
            PartyData data = this.GetMemberData(heroIdx);
            this._partyMemberList.Remove(data);
        }

        public void RemoveRecommandHeroListData(long heroIdx)
        {
            PartyData data = this.GetRecommandHeroListData(heroIdx);
            this._recommandHeroList.Remove(data);
        }

        public void RemoveRecommandPartyListData(int partyId)
        {
            PartyData data = this.GetRecommandPartyListData(partyId);
            this._recommandPartyList.Remove(data);
        }

        /// <summary>
        /// Clears inviteOrJoinRequested on every recommended-hero entry;
        /// RequestingReadyRecommandPartyList does the same for recommended parties.
        /// </summary>
        public void RequestingReadyRecommandHeroList()
        {
            for (int i = 0; i < this._recommandHeroList.Count; i++)
            {
                this._recommandHeroList[i].inviteOrJoinRequested = false;
            }
        }

        public void RequestingReadyRecommandPartyList()
        {
            for (int i = 0; i < this._recommandPartyList.Count; i++)
            {
                this._recommandPartyList[i].inviteOrJoinRequested = false;
            }
        }

        /// <summary>
        /// Removal is deferred through _removeList because removing entries inside the index loops
        /// below would shift later entries down and skip one. deltaTime is subtracted unchanged, so
        /// it must be in the same unit as remainMilliSecTime.
        /// </summary>
        public void update(float deltaTime)
        {
            // Entries queued on the previous call are flushed before the countdown, so an expired
            // entry is removed before it can be queued a second time.
            if (this._removeList.Count > 0)
            {
                for (int index = 0; index < this._removeList.Count; index++)
                {
                    this._inviteList.Remove(this._removeList[index]);
                    this._joinList.Remove(this._removeList[index]);
                }
                this._removeList.Clear();
                Logic.Party.InviteAndJoinListModified();
            }
            for (int i = 0; i < this._inviteList.Count; i++)
            {
                this._inviteList[i].remainMilliSecTime -= deltaTime;
                // Entries with inviteOrJoinRequested set never expire here. For example,
                // remainMilliSecTime 50 with deltaTime 30 becomes 20; the next call brings it to
                // -10, which queues the entry and sends a refusal; the call after that removes it.
                if ((this._inviteList[i].remainMilliSecTime <= 0f) && !this._inviteList[i].inviteOrJoinRequested)
                {
                    this._removeList.Add(this._inviteList[i]);
                    // Passes false for a refused invite; the join loop below passes true for a
                    // refused join request.
                    Logic.Party.RequestRefuseToParty(false, this._inviteList[i].heroIdx, 0, null);
                }
            }
            for (int j = 0; j < this._joinList.Count; j++)
            {
                this._joinList[j].remainMilliSecTime -= deltaTime;
                if ((this._joinList[j].remainMilliSecTime <= 0f) && !this._joinList[j].inviteOrJoinRequested)
                {
                    this._removeList.Add(this._joinList[j]);
                    Logic.Party.RequestRefuseToParty(true, this._joinList[j].heroIdx, 0, null);
                }
            }
        }
    }
}
