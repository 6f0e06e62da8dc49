/*
 * Plain holder for one party or guild member entry: hero identity, level, HP, zone, position,
 * battle power, shared party info, pending invite or join message type and portrait state. It has
 * no behavior; every field is public and set by its users.
 */
using PO.UI;
using Shared;
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace PO
{
    public class PartyData
    {
        public enum PartyContentsType
        {
            Party = 0,
            Guild = 1,
        }

        public enum QuickMsgType
        {
            None = 0,
            Invite,
            Join,
        }

        public bool isLeader;
        public int partyIDX;
        public long heroIdx;
        public int heroType;
        public int heroLv;
        public string heroName;
        public int heroCurrHP;
        public int heroMaxHP;
        public float remainMilliSecTime;
        public int zonePParamID;
        public Vector3 position;
        public int memberCount;
        public PartyContentsType partyContentsType;
        public QuickMsgType quickMessageType;
        public bool inviteOrJoinRequested;
        public int battlePower;
        public PartyInfoData partyInfo;

        public PartyMemberPortrait.State state;
    }
}
