/*
 * Serializes server-to-client remote calls for advertisements, item option rerolls, ranking
 * rewards, ranker buffs, non-PVP position updates and a jewellery box, and hands each one to the
 * ProudNet transport. Every method builds a fresh Message, copies the simple packet mode from the
 * shared base core, writes its RmiID first and then its arguments in a fixed order, and returns
 * what RmiSend reports. Custom types, lists and the Vector3 go through Shared.Marshaler, while
 * ints, longs, bytes and strings go through Nettention.Proud.Marshaler. Most messages have two
 * overloads: one for a single host, which wraps it into a one-element array, and one for an array
 * of hosts. No state is kept between calls apart from what base.core holds.
 */
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;
namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Each message name has one RmiID, and both of its overloads use the same one. The values
		/// run consecutively from 27598 to 27618. The ID is written first into every message, so
		/// the receiving side uses it to choose the handler. If a value here changes, the receiver
		/// must change to match, or the payload will be decoded by the wrong handler.
		/// </summary>
		const RmiID RmiID_Res_GetAdvertiseInfo = (RmiID)27598;
		const RmiID RmiID_Res_GetAdvertiseChoiceInfo = (RmiID)27599;
		const RmiID RmiID_Res_StartAdvertise = (RmiID)27600;
		const RmiID RmiID_Res_EndAdvertise = (RmiID)27601;
		const RmiID RmiID_Res_EndRestoreBeyondExpAdvertise = (RmiID)27602;
		const RmiID RmiID_Res_AdvertiseSkipData = (RmiID)27603;
		/// <summary>
		/// Send_AdvertiseSkipData has its own ID, separate from Res_AdvertiseSkipData, even though
		/// both carry an AdvertiseSkipData. The two are dispatched as different calls and also
		/// differ in payload: this one has no leading message field.
		/// </summary>
		const RmiID RmiID_Send_AdvertiseSkipData = (RmiID)27604;
		const RmiID RmiID_Res_ItemRandomOptionAllChange = (RmiID)27605;
		const RmiID RmiID_Res_ItemRandomOptionSelectChange = (RmiID)27606;
		const RmiID RmiID_Res_BPBonusAbilityIndex = (RmiID)27607;
		const RmiID RmiID_Res_GetViewRankReward = (RmiID)27608;
		const RmiID RmiID_Send_NonPVP_Info = (RmiID)27609;
		const RmiID RmiID_Send_NonPVP_End_Postion_Info = (RmiID)27610;
		const RmiID RmiID_Send_BPRankHeroEnterMsgNotify = (RmiID)27611;
		const RmiID RmiID_Send_BPRankHeroKilledMsgNotify = (RmiID)27612;
		const RmiID RmiID_Send_BPRankHeroBuffDeployMsgNotify = (RmiID)27613;
		const RmiID RmiID_Res_RankerBuffList = (RmiID)27614;
		const RmiID RmiID_Res_GetAllActiveRankerBuff = (RmiID)27615;
		const RmiID RmiID_Res_DeployRankerBuff = (RmiID)27616;
		const RmiID RmiID_Res_JewelleryBoxData = (RmiID)27617;
		const RmiID RmiID_Res_JewelleryInsertBox = (RmiID)27618;

		/// <summary>
		/// Sends an advertise message followed by a list of AdvertiseData to every host in remotes.
		/// The payload order is ID, message, then list, and the receiver must read the fields in
		/// that same order.
		/// </summary>
		public bool Res_GetAdvertiseInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, System.Collections.Generic.List<Shared.AdvertiseData> advertiseDataList)
		{
			// A new Message is created on every call, so concurrent or repeated sends never share
			// a buffer.
			Message __msgEzvVarName0 = new Message();
						// The mode is read from base.core on each call rather than cached, so a
						// change to the core's setting affects every message built after it.
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetAdvertiseInfo;
			// The ID has to go in before any argument because the receiver reads it first to
			// decide how to parse the rest.
			__msgEzvVarName0.Write(__msgEzvVarName1);

			// Shared.Marshaler handles the project's own types. Swapping the order of these two
			// writes would make the receiver read the list bytes as the message.
			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiseDataList);

			// The method returns whatever RmiSend reports for this send, so callers can detect a
			// failed send through this bool.
			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetAdvertiseInfo );
		}

		/// <summary>
		/// Single-host form of the choice-info response. It writes the same payload as the array
		/// overload below: ID, AdvertiseMessage, then the AdvertiseChoiceData list.
		/// </summary>
		public bool Res_GetAdvertiseChoiceInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, System.Collections.Generic.List<Shared.AdvertiseChoiceData> ChoiceDataList)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetAdvertiseChoiceInfo;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, ChoiceDataList);

			// The single remote is wrapped into a one-element array, so RmiSend gets the same
			// argument shape as in the multi-host overload. For example, passing host H produces
			// {H}, with a length of 1.
			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetAdvertiseChoiceInfo );
		}

		/// <summary>
		/// Multi-host form, which passes remotes to RmiSend unchanged. Its bytes are identical to
		/// the single-host form, so one receiver handler serves both.
		/// </summary>
		public bool Res_GetAdvertiseChoiceInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, System.Collections.Generic.List<Shared.AdvertiseChoiceData> ChoiceDataList)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetAdvertiseChoiceInfo;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, ChoiceDataList);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetAdvertiseChoiceInfo );
		}

		/// <summary>
		/// Sends the start-advertise response: ID, AdvertiseMessage, then adSerialKey as an int.
		/// The key is a primitive, so it is written with the ProudNet marshaler instead of the
		/// shared one.
		/// </summary>
		public bool Res_StartAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, int adSerialKey)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_StartAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			// This int goes through Nettention.Proud.Marshaler while the message above uses
			// Shared.Marshaler. The receiver must use matching readers for each field.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, adSerialKey);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_StartAdvertise );
		}

		/// <summary>
		/// Array overload of Res_StartAdvertise, with the same field order: ID, message,
		/// adSerialKey.
		/// </summary>
		public bool Res_StartAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, int adSerialKey)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_StartAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, adSerialKey);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_StartAdvertise );
		}

		/// <summary>
		/// Sends the end-advertise response to one host. The payload is ID, AdvertiseMessage, then
		/// a single AdvertiseData, not a list as in Res_GetAdvertiseInfo.
		/// </summary>
		public bool Res_EndAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_EndAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiseData);

			// The single host becomes a one-element array before RmiSend, exactly as in the other
			// single-host overloads.
			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_EndAdvertise );
		}

		/// <summary>
		/// Array overload of Res_EndAdvertise, which writes the same three fields in the same
		/// order.
		/// </summary>
		public bool Res_EndAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_EndAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiseData);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_EndAdvertise );
		}

		/// <summary>
		/// The payload layout matches Res_EndAdvertise (message then AdvertiseData), but it is sent
		/// under its own ID. The receiver therefore tells the two apart only by the ID written
		/// first.
		/// </summary>
		public bool Res_EndRestoreBeyondExpAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_EndRestoreBeyondExpAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiseData);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_EndRestoreBeyondExpAdvertise );
		}

		/// <summary>
		/// Multi-host form of Res_EndRestoreBeyondExpAdvertise, with the same field order.
		/// </summary>
		public bool Res_EndRestoreBeyondExpAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseMessage message, Shared.AdvertiseData advertiseData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_EndRestoreBeyondExpAdvertise;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiseData);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_EndRestoreBeyondExpAdvertise );
		}

		/// <summary>
		/// Sends an AdvertiseSkipMessage followed by AdvertiseSkipData to one host. The parameter
		/// name advertiesSkipData is spelled as declared, and callers that use named arguments must
		/// use that spelling.
		/// </summary>
		public bool Res_AdvertiseSkipData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseSkipMessage message, Shared.AdvertiseSkipData advertiesSkipData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_AdvertiseSkipData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiesSkipData);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_AdvertiseSkipData );
		}

		/// <summary>
		/// Array overload of Res_AdvertiseSkipData, with identical bytes after the ID.
		/// </summary>
		public bool Res_AdvertiseSkipData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseSkipMessage message, Shared.AdvertiseSkipData advertiesSkipData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_AdvertiseSkipData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, advertiesSkipData);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_AdvertiseSkipData );
		}

		/// <summary>
		/// Carries only the AdvertiseSkipData, with no leading message. That makes it one field
		/// shorter than Res_AdvertiseSkipData, and it is sent under a different ID.
		/// </summary>
		public bool Send_AdvertiseSkipData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseSkipData advertiesSkipData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_AdvertiseSkipData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, advertiesSkipData);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_AdvertiseSkipData );
		}

		/// <summary>
		/// Multi-host form of Send_AdvertiseSkipData.
		/// </summary>
		public bool Send_AdvertiseSkipData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseSkipData advertiesSkipData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_AdvertiseSkipData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, advertiesSkipData);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_AdvertiseSkipData );
		}

		/// <summary>
		/// Sends the result of changing all random options: ID, ItemOptionChangeMessage, the item
		/// list, then the cost list. Both lists go through Shared.Marshaler, and the receiver must
		/// read items before costs.
		/// </summary>
		public bool Res_ItemRandomOptionAllChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemOptionChangeMessage message, System.Collections.Generic.List<Shared.ItemData> items, System.Collections.Generic.List<Shared.CostData> costDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_ItemRandomOptionAllChange;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, items);
			// The cost list comes last. Adding a field after it is possible only if the receiver
			// is updated to read it too.
			Shared.Marshaler.Write(__msgEzvVarName0, costDatas);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_ItemRandomOptionAllChange );
		}

		/// <summary>
		/// Array overload of Res_ItemRandomOptionAllChange, with the same four-part layout.
		/// </summary>
		public bool Res_ItemRandomOptionAllChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemOptionChangeMessage message, System.Collections.Generic.List<Shared.ItemData> items, System.Collections.Generic.List<Shared.CostData> costDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_ItemRandomOptionAllChange;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, items);
			Shared.Marshaler.Write(__msgEzvVarName0, costDatas);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_ItemRandomOptionAllChange );
		}

		/// <summary>
		/// Same layout as Res_ItemRandomOptionAllChange, plus one trailing ItemOptionData. The
		/// order is ID, message, items, costs, changeOptionData.
		/// </summary>
		public bool Res_ItemRandomOptionSelectChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemOptionChangeMessage message, System.Collections.Generic.List<Shared.ItemData> items, System.Collections.Generic.List<Shared.CostData> costDatas, Shared.ItemOptionData changeOptionData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_ItemRandomOptionSelectChange;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, items);
			Shared.Marshaler.Write(__msgEzvVarName0, costDatas);
			// The selected option is written after both lists, so a receiver expecting the
			// all-change layout would stop before this field.
			Shared.Marshaler.Write(__msgEzvVarName0, changeOptionData);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_ItemRandomOptionSelectChange );
		}

		/// <summary>
		/// Multi-host form of Res_ItemRandomOptionSelectChange, with the same five fields in the
		/// same order.
		/// </summary>
		public bool Res_ItemRandomOptionSelectChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemOptionChangeMessage message, System.Collections.Generic.List<Shared.ItemData> items, System.Collections.Generic.List<Shared.CostData> costDatas, Shared.ItemOptionData changeOptionData)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_ItemRandomOptionSelectChange;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, items);
			Shared.Marshaler.Write(__msgEzvVarName0, costDatas);
			Shared.Marshaler.Write(__msgEzvVarName0, changeOptionData);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_ItemRandomOptionSelectChange );
		}

		/// <summary>
		/// Sends a single int after the ID. The payload is the RmiID followed by
		/// BPBonusAbilityIndex, written with the ProudNet marshaler.
		/// </summary>
		public bool Res_BPBonusAbilityIndex(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int BPBonusAbilityIndex)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_BPBonusAbilityIndex;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, BPBonusAbilityIndex);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_BPBonusAbilityIndex );
		}

		/// <summary>
		/// Array overload of Res_BPBonusAbilityIndex.
		/// </summary>
		public bool Res_BPBonusAbilityIndex(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int BPBonusAbilityIndex)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_BPBonusAbilityIndex;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, BPBonusAbilityIndex);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_BPBonusAbilityIndex );
		}

		/// <summary>
		/// The layout is the same as Res_BPBonusAbilityIndex (ID then one int), but it uses a
		/// different ID. The receiver tells the two calls apart only by that ID.
		/// </summary>
		public bool Res_GetViewRankReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int BPRankBonusAbilityIndex)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetViewRankReward;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, BPRankBonusAbilityIndex);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetViewRankReward );
		}

		/// <summary>
		/// Multi-host form of Res_GetViewRankReward.
		/// </summary>
		public bool Res_GetViewRankReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int BPRankBonusAbilityIndex)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetViewRankReward;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, BPRankBonusAbilityIndex);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetViewRankReward );
		}

		/// <summary>
		/// Sends a long HIDX followed by a byte factionGroupType. Both are primitives and go
		/// through Nettention.Proud.Marshaler, so the payload is ID, 8-byte long field, byte field.
		/// </summary>
		public bool Send_NonPVP_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long HIDX, byte factionGroupType)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_NonPVP_Info;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			// HIDX is a long and must be read back as a long. Narrowing it on either side would
			// shift the byte that follows.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, HIDX);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, factionGroupType);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_NonPVP_Info );
		}

		/// <summary>
		/// Array overload of Send_NonPVP_Info.
		/// </summary>
		public bool Send_NonPVP_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long HIDX, byte factionGroupType)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_NonPVP_Info;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, HIDX);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, factionGroupType);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_NonPVP_Info );
		}

		/// <summary>
		/// Extends the Send_NonPVP_Info layout with a position and a direction byte. The order is
		/// ID, HIDX, factionGroupType, Postion, DirAngle.
		/// </summary>
		public bool Send_NonPVP_End_Postion_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long HIDX, byte factionGroupType, UnityEngine.Vector3 Postion, byte DirAngle)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_NonPVP_End_Postion_Info;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, HIDX);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, factionGroupType);
			// The UnityEngine.Vector3 is the only field in this method written through
			// Shared.Marshaler. The fields before and after it use the ProudNet marshaler, and
			// each must be read back with its matching reader.
			Shared.Marshaler.Write(__msgEzvVarName0, Postion);
			// DirAngle is a byte, so any angle passed here has already been reduced to 0–255 by
			// the caller.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, DirAngle);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_NonPVP_End_Postion_Info );
		}

		/// <summary>
		/// Multi-host form of Send_NonPVP_End_Postion_Info, with the same four fields after the ID.
		/// </summary>
		public bool Send_NonPVP_End_Postion_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long HIDX, byte factionGroupType, UnityEngine.Vector3 Postion, byte DirAngle)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_NonPVP_End_Postion_Info;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, HIDX);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, factionGroupType);
			Shared.Marshaler.Write(__msgEzvVarName0, Postion);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, DirAngle);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_NonPVP_End_Postion_Info );
		}

		/// <summary>
		/// Sends alliance_type and bpRank as bytes, followed by hero_name as a string. All three
		/// are written with Nettention.Proud.Marshaler.
		/// </summary>
		public bool Send_BPRankHeroEnterMsgNotify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroEnterMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, alliance_type);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpRank);
			// The string comes last in this payload. The two bytes before it have fixed sizes, so
			// the receiver can reach it after reading exactly two bytes.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, hero_name);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroEnterMsgNotify );
		}

		/// <summary>
		/// Array overload of Send_BPRankHeroEnterMsgNotify.
		/// </summary>
		public bool Send_BPRankHeroEnterMsgNotify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroEnterMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, alliance_type);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, hero_name);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroEnterMsgNotify );
		}

		/// <summary>
		/// Sends five fields in this order: killer name, killer rank byte, killed name, killed rank
		/// byte, killed alliance byte. Killer and killed fields share types, so swapping them would
		/// still parse but report the roles reversed.
		/// </summary>
		public bool Send_BPRankHeroKilledMsgNotify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string killerHeroName, byte bpKillerRank, string killedHeroName, byte bpKilledRank, byte killedAlliance)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroKilledMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			// The killer's name goes first. The receiver's read order has to follow this exact
			// sequence of string, byte, string, byte, byte.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killerHeroName);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpKillerRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killedHeroName);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpKilledRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killedAlliance);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroKilledMsgNotify );
		}

		/// <summary>
		/// Multi-host form of Send_BPRankHeroKilledMsgNotify.
		/// </summary>
		public bool Send_BPRankHeroKilledMsgNotify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string killerHeroName, byte bpKillerRank, string killedHeroName, byte bpKilledRank, byte killedAlliance)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroKilledMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killerHeroName);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpKillerRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killedHeroName);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpKilledRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, killedAlliance);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroKilledMsgNotify );
		}

		/// <summary>
		/// Uses the same first three fields as Send_BPRankHeroEnterMsgNotify, followed by an int
		/// buffID. It is sent under its own ID, so it is not confused with the enter notice.
		/// </summary>
		public bool Send_BPRankHeroBuffDeployMsgNotify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name, int buffID)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroBuffDeployMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, alliance_type);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, hero_name);
			// buffID is written after the variable-length name string, so the receiver can reach
			// it only after reading the string fully.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, buffID);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroBuffDeployMsgNotify );
		}

		/// <summary>
		/// Array overload of Send_BPRankHeroBuffDeployMsgNotify.
		/// </summary>
		public bool Send_BPRankHeroBuffDeployMsgNotify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte alliance_type, byte bpRank, string hero_name, int buffID)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Send_BPRankHeroBuffDeployMsgNotify;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, alliance_type);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, bpRank);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, hero_name);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, buffID);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Send_BPRankHeroBuffDeployMsgNotify );
		}

		/// <summary>
		/// Sends two lists with no leading message: BPRankHeroBuffData, then BPRankMyHeroBuffData.
		/// Both go through Shared.Marshaler in that order.
		/// </summary>
		public bool Res_RankerBuffList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.BPRankHeroBuffData> BPRankHeroBuffDatas, System.Collections.Generic.List<Shared.BPRankMyHeroBuffData> BPRankMyHeroBuffDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_RankerBuffList;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, BPRankHeroBuffDatas);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankMyHeroBuffDatas);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_RankerBuffList );
		}

		/// <summary>
		/// Multi-host form of Res_RankerBuffList.
		/// </summary>
		public bool Res_RankerBuffList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.BPRankHeroBuffData> BPRankHeroBuffDatas, System.Collections.Generic.List<Shared.BPRankMyHeroBuffData> BPRankMyHeroBuffDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_RankerBuffList;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, BPRankHeroBuffDatas);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankMyHeroBuffDatas);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_RankerBuffList );
		}

		/// <summary>
		/// Sends only a BPRankerBuffMessage after the ID. This is the shortest payload of the
		/// ranker-buff responses.
		/// </summary>
		public bool Res_GetAllActiveRankerBuff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.BPRankerBuffMessage message)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetAllActiveRankerBuff;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetAllActiveRankerBuff );
		}

		/// <summary>
		/// Array overload of Res_GetAllActiveRankerBuff.
		/// </summary>
		public bool Res_GetAllActiveRankerBuff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.BPRankerBuffMessage message)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_GetAllActiveRankerBuff;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_GetAllActiveRankerBuff );
		}

		/// <summary>
		/// Puts a BPRankerBuffMessage in front of the two lists that Res_RankerBuffList sends. The
		/// order is ID, message, hero buff list, my hero buff list.
		/// </summary>
		public bool Res_DeployRankerBuff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.BPRankerBuffMessage message, System.Collections.Generic.List<Shared.BPRankHeroBuffData> BPRankHeroBuffDatas, System.Collections.Generic.List<Shared.BPRankMyHeroBuffData> BPRankMyHeroBuffDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_DeployRankerBuff;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			// The message is written first here, unlike in Res_RankerBuffList, so the receiver for
			// this ID must read it before the lists.
			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankHeroBuffDatas);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankMyHeroBuffDatas);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_DeployRankerBuff );
		}

		/// <summary>
		/// Multi-host form of Res_DeployRankerBuff.
		/// </summary>
		public bool Res_DeployRankerBuff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.BPRankerBuffMessage message, System.Collections.Generic.List<Shared.BPRankHeroBuffData> BPRankHeroBuffDatas, System.Collections.Generic.List<Shared.BPRankMyHeroBuffData> BPRankMyHeroBuffDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_DeployRankerBuff;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankHeroBuffDatas);
			Shared.Marshaler.Write(__msgEzvVarName0, BPRankMyHeroBuffDatas);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_DeployRankerBuff );
		}

		/// <summary>
		/// Sends the jewellery slot list followed by invenSize as an int. The list uses
		/// Shared.Marshaler and the int uses the ProudNet marshaler.
		/// </summary>
		public bool Res_JewelleryBoxData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.JewellerySlotData> jewellerySlotDatas, int invenSize)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_JewelleryBoxData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, jewellerySlotDatas);
			// invenSize is written after the list, so the receiver must finish reading the whole
			// list before it reads the size.
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, invenSize);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_JewelleryBoxData );
		}

		/// <summary>
		/// Array overload of Res_JewelleryBoxData.
		/// </summary>
		public bool Res_JewelleryBoxData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.JewellerySlotData> jewellerySlotDatas, int invenSize)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_JewelleryBoxData;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, jewellerySlotDatas);
			Nettention.Proud.Marshaler.Write(__msgEzvVarName0, invenSize);

			return RmiSend(remotes, rmiContext, __msgEzvVarName0, "", RmiID_Res_JewelleryBoxData );
		}

		/// <summary>
		/// Sends a JewelleryBoxMessage, an ItemData list, then a JewellerySlotData list to one
		/// host. The single host is wrapped into a one-element array before RmiSend.
		/// </summary>
		public bool Res_JewelleryInsertBox(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.JewellerySlotData> jewellerySlotDatas)
		{
			Message __msgEzvVarName0 = new Message();
						__msgEzvVarName0.SimplePacketMode = base.core.IsSimplePacketMode();

			RmiID __msgEzvVarName1 = RmiID_Res_JewelleryInsertBox;
			__msgEzvVarName0.Write(__msgEzvVarName1);

			Shared.Marshaler.Write(__msgEzvVarName0, message);
			Shared.Marshaler.Write(__msgEzvVarName0, itemDatas);
			// The slot list comes last, after the item list. The two lists have different element
			// types, so reading them out of order would fail to parse.
			Shared.Marshaler.Write(__msgEzvVarName0, jewellerySlotDatas);

			HostID[] __msgEzvVarName2 = new HostID[1]{ remote};
			return RmiSend(__msgEzvVarName2, rmiContext, __msgEzvVarName0, "", RmiID_Res_JewelleryInsertBox );
		}

	}
}
