/*
 * Serializes and deserializes game message payloads to and from a ProudNet Message. This partial
 * Marshaler class pairs a static Write and a Read overload for each payload type. Each Write
 * appends the payload's fields one after another. The matching Read creates a new instance and
 * pulls the same fields back in the same order, so the stream carries no field names or tags.
 * Primitive fields go through the Nettention.Proud.Marshaler base overloads, while nested fields
 * call back into overloads of this class chosen by the field's type. Sender and receiver stay
 * compatible only while each pair keeps identical field order and types.
 */
using Nettention.Proud;
using UnityEngine;
using Shared;

namespace Shared
{
    public partial class Marshaler : Nettention.Proud.Marshaler
    {
        /// <summary>
        /// Reads a payload made of the single Time value, so the sender must have written exactly
        /// one value for this payload for later reads from the same message to line up.
        /// </summary>
        public static void Read(Message msg, out SyncSpecialMoveStopAndMove c)
        {
            // An out parameter must be assigned before its fields can be passed as out arguments,
            // so a fresh instance is created first and then filled field by field.
            c = new SyncSpecialMoveStopAndMove();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
        }

        /// <summary>
        /// Writes Time, X, Z and Direction in that fixed order, and the Read overload below
        /// consumes them in the same order. Changing either side alone shifts every later value:
        /// swapping X and Z here but not in Read would put the sender's X coordinate into the
        /// receiver's Z field.
        /// </summary>
        public static void Write(Message msg, SyncInteractionResearch c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Mirrors the Write above, so each field is read from the position where it was written,
        /// with Time first and Direction last.
        /// </summary>
        public static void Read(Message msg, out SyncInteractionResearch c)
        {
            c = new SyncInteractionResearch();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }

        /// <summary>
        /// Uses the same Time, X, Z, Direction layout as SyncInteractionResearch. Nothing written
        /// here marks which type was sent, so the receiver must choose the overload that matches
        /// the message it expects.
        /// </summary>
        public static void Write(Message msg, SyncInteractionDestroy c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Reads the four values back in write order into a newly created SyncInteractionDestroy.
        /// </summary>
        public static void Read(Message msg, out SyncInteractionDestroy c)
        {
            c = new SyncInteractionDestroy();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }
        /// <summary>
        /// Uses the same four-field layout as the other SyncInteraction payloads; keep the order in
        /// step with the Read overload below.
        /// </summary>
        public static void Write(Message msg, SyncInteractionMount c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Reads Time, X, Z and Direction in the order the Write above emits them.
        /// </summary>
        public static void Read(Message msg, out SyncInteractionMount c)
        {
            c = new SyncInteractionMount();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }


        /// <summary>
        /// SyncInteractionFinish shares the four-field layout as well. Adding a field means adding
        /// it at the same position in both this Write and the matching Read.
        /// </summary>
        public static void Write(Message msg, SyncInteractionFinish c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Reads the four values in write order into a new SyncInteractionFinish.
        /// </summary>
        public static void Read(Message msg, out SyncInteractionFinish c)
        {
            c = new SyncInteractionFinish();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }

        /// <summary>
        /// Writes the audience entry as eight consecutive values from AIDX to LanguageType.
        /// HeroName sits in the middle of the sequence, so the receiver can reach AllianceType and
        /// LanguageType only by reading HeroName first.
        /// </summary>
        public static void Write(Message msg, AudienceData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.AIDX);
            Nettention.Proud.Marshaler.Write(msg, c.HIDX);
            Nettention.Proud.Marshaler.Write(msg, c.GIDX);
            Nettention.Proud.Marshaler.Write(msg, c.PIDX);
            Nettention.Proud.Marshaler.Write(msg, c.AreaID);
            Nettention.Proud.Marshaler.Write(msg, c.HeroName);
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
            Nettention.Proud.Marshaler.Write(msg, c.LanguageType);
        }

        /// <summary>
        /// Reads the eight values in the same order as the Write above. AIDX, HIDX, GIDX and PIDX
        /// come one after another, so if they share a type, reordering them on one side swaps their
        /// values, and nothing in these methods reports an error.
        /// </summary>
        public static void Read(Message msg, out AudienceData c)
        {
            c = new AudienceData();
            Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.GIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.PIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.AreaID);
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
            Nettention.Proud.Marshaler.Read(msg, out c.LanguageType);
        }


        /// <summary>
        /// Writes one socket entry as five consecutive values in the order Socket, SocketType,
        /// JewelPParamID, EnchantLevel, breakcount.
        /// </summary>
        public static void Write(Message msg, RemoteSocketInfo c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Socket);
            Nettention.Proud.Marshaler.Write(msg, c.SocketType);
            Nettention.Proud.Marshaler.Write(msg, c.JewelPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
            Nettention.Proud.Marshaler.Write(msg, c.breakcount);
        }

        /// <summary>
        /// Reads the five socket values back in write order into a new RemoteSocketInfo.
        /// </summary>
        public static void Read(Message msg, out RemoteSocketInfo c)
        {
            c = new RemoteSocketInfo();
            Nettention.Proud.Marshaler.Read(msg, out c.Socket);
            Nettention.Proud.Marshaler.Read(msg, out c.SocketType);
            Nettention.Proud.Marshaler.Read(msg, out c.JewelPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.breakcount);
        }

        /// <summary>
        /// Writes an item as a mix of primitive values and nested fields. The unqualified Write
        /// calls for SocketInfosList, Options, UniqueOptionDataList, OptionSkillDataList and
        /// GrowthAttributeDataList resolve to this class's overloads matched on each field's type.
        /// Each must emit exactly what its Read counterpart consumes, because SubGrade, AcquireType
        /// and ExtraLevel follow them in the stream.
        /// </summary>
        public static void Write(Message msg, RemoteItemData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.PParamID);
            Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
            Nettention.Proud.Marshaler.Write(msg, c.BreakCount);
            Nettention.Proud.Marshaler.Write(msg, c.RemainTime);
            Nettention.Proud.Marshaler.Write(msg, c.BelongingType);
            Write(msg, c.SocketInfosList);
            Write(msg, c.Options);
            Write(msg, c.UniqueOptionDataList);
            Nettention.Proud.Marshaler.Write(msg, c.SubGrade);
            Nettention.Proud.Marshaler.Write(msg, c.AcquireType);
            Nettention.Proud.Marshaler.Write(msg, c.ExtraLevel);
            Write(msg, c.OptionSkillDataList);
            Write(msg, c.GrowthAttributeDataList);
        }

        /// <summary>
        /// Reads the item in write order. A nested Read that consumes more or less than its Write
        /// produced would leave SubGrade and every later field reading from the wrong position.
        /// </summary>
        public static void Read(Message msg, out RemoteItemData c)
        {
            c = new RemoteItemData();
            Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.BreakCount);
            Nettention.Proud.Marshaler.Read(msg, out c.RemainTime);
            Nettention.Proud.Marshaler.Read(msg, out c.BelongingType);
            Read(msg, out c.SocketInfosList);
            Read(msg, out c.Options);
            Read(msg, out c.UniqueOptionDataList);
            Nettention.Proud.Marshaler.Read(msg, out c.SubGrade);
            Nettention.Proud.Marshaler.Read(msg, out c.AcquireType);
            Nettention.Proud.Marshaler.Read(msg, out c.ExtraLevel);
            Read(msg, out c.OptionSkillDataList);
            Read(msg, out c.GrowthAttributeDataList);
        }

        /// <summary>
        /// Writes a remote hero's profile in three parts: name, alliance, levels and guild as
        /// primitives; then visible data, title, equipped items, costumes, wings, shape data and
        /// stats; then BattlePower and SecondClassID. EquippedTitle is written with the base
        /// overload between two nested writes, so a reader reaches it only after HeroVisibleData
        /// has been fully consumed.
        /// </summary>
        public static void Write(Message msg, RemoteData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.PParamID);
            Nettention.Proud.Marshaler.Write(msg, c.HeroName);
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
            Nettention.Proud.Marshaler.Write(msg, c.HeroLevel);
            Nettention.Proud.Marshaler.Write(msg, c.AccountLevel);
            Nettention.Proud.Marshaler.Write(msg, c.GuildName);
            Write(msg, c.HeroVisibleData);
            Nettention.Proud.Marshaler.Write(msg, c.EquippedTitle);
            Write(msg, c.EquippedItems);
            Write(msg, c.EquippedCostumes);
            Write(msg, c.EquippedWing);
            Write(msg, c.EquippedDisplayWing);
            Write(msg, c.HeroShapeData);
            Write(msg, c.Stats);
            Nettention.Proud.Marshaler.Write(msg, c.BattlePower);
            Nettention.Proud.Marshaler.Write(msg, c.SecondClassID);
        }

        /// <summary>
        /// Reads the sixteen fields in the same sequence as the Write above. If EquippedWing and
        /// EquippedDisplayWing share a type, the same overload reads both, and only their position
        /// tells them apart.
        /// </summary>
        public static void Read(Message msg, out RemoteData c)
        {
            c = new RemoteData();
            Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
            Nettention.Proud.Marshaler.Read(msg, out c.HeroLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.AccountLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.GuildName);
            Read(msg, out c.HeroVisibleData);
            Nettention.Proud.Marshaler.Read(msg, out c.EquippedTitle);
            Read(msg, out c.EquippedItems);
            Read(msg, out c.EquippedCostumes);
            Read(msg, out c.EquippedWing);
            Read(msg, out c.EquippedDisplayWing);
            Read(msg, out c.HeroShapeData);
            Read(msg, out c.Stats);
            Nettention.Proud.Marshaler.Read(msg, out c.BattlePower);
            Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID);
        }


        /// <summary>
        /// Writes the full skill-start form: six leading values (Time, TargetUnitIdx,
        /// SkillPParamID, remainTimeMS, X, Z), then all three trailing values AniIndex, Direction
        /// and StackCnt. The other HeroSkillStartData types in this class keep the same six leading
        /// values and carry a subset of the trailing three in this relative order.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_Full c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.AniIndex);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
            Nettention.Proud.Marshaler.Write(msg, c.StackCnt);
        }

        /// <summary>
        /// Reads all nine values. No written value marks which HeroSkillStartData variant was sent,
        /// so this overload fits only messages written in the _Full form. On a shorter form it
        /// would consume values that belong to whatever follows that payload.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_Full c)
        {
            c = new HeroSkillStartData_Full();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.AniIndex);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
            Nettention.Proud.Marshaler.Read(msg, out c.StackCnt);
        }

        /// <summary>
        /// Writes the six leading values plus AniIndex, seven in total.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_AniIndex c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.AniIndex);
        }

        /// <summary>
        /// Reads seven values. If the sender had used the _Direction form instead, the seventh
        /// value, written as Direction, would be taken as AniIndex here with no error raised by
        /// this method.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_AniIndex c)
        {
            c = new HeroSkillStartData_AniIndex();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.AniIndex);
        }

        /// <summary>
        /// Writes the six leading values plus Direction, which takes the seventh position, the same
        /// slot AniIndex holds in the _AniIndex form.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_Direction c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Reads the seven values in write order into a new HeroSkillStartData_Direction.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_Direction c)
        {
            c = new HeroSkillStartData_Direction();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }

        /// <summary>
        /// Writes the six leading values plus StackCnt as the seventh.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_StackCnt c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.StackCnt);
        }

        /// <summary>
        /// Reads the six leading values and then StackCnt, matching the Write above.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_StackCnt c)
        {
            c = new HeroSkillStartData_StackCnt();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.StackCnt);
        }

        /// <summary>
        /// Writes eight values: the leading six, then AniIndex before Direction, the same relative
        /// order the _Full form uses.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_AniIndex_Direction c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.AniIndex);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
        }

        /// <summary>
        /// Reads the eight values with AniIndex before Direction, as written above.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_AniIndex_Direction c)
        {
            c = new HeroSkillStartData_AniIndex_Direction();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.AniIndex);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
        }

        /// <summary>
        /// Writes eight values: the leading six, then AniIndex and StackCnt, with Direction left
        /// out.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_AniIndex_StackCnt c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.AniIndex);
            Nettention.Proud.Marshaler.Write(msg, c.StackCnt);
        }

        /// <summary>
        /// Reads the leading six, then AniIndex and StackCnt, in write order.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_AniIndex_StackCnt c)
        {
            c = new HeroSkillStartData_AniIndex_StackCnt();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.AniIndex);
            Nettention.Proud.Marshaler.Read(msg, out c.StackCnt);
        }

        /// <summary>
        /// Writes eight values: the leading six, then Direction and StackCnt, with AniIndex left
        /// out.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_Direction_StackCnt c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
            Nettention.Proud.Marshaler.Write(msg, c.Direction);
            Nettention.Proud.Marshaler.Write(msg, c.StackCnt);
        }

        /// <summary>
        /// Reads the leading six, then Direction and StackCnt, in write order.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_Direction_StackCnt c)
        {
            c = new HeroSkillStartData_Direction_StackCnt();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
            Nettention.Proud.Marshaler.Read(msg, out c.Direction);
            Nettention.Proud.Marshaler.Read(msg, out c.StackCnt);
        }

        /// <summary>
        /// Writes only the six leading values, the smallest skill-start form in this class.
        /// </summary>
        public static void Write(Message msg, HeroSkillStartData_Simple c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Time);
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.remainTimeMS);
            Nettention.Proud.Marshaler.Write(msg, c.X);
            Nettention.Proud.Marshaler.Write(msg, c.Z);
        }

        /// <summary>
        /// Reads the six leading values, which also begin every other skill-start form. Used on a
        /// longer form, it would leave that form's trailing values unread in the message.
        /// </summary>
        public static void Read(Message msg, out HeroSkillStartData_Simple c)
        {
            c = new HeroSkillStartData_Simple();
            Nettention.Proud.Marshaler.Read(msg, out c.Time);
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.remainTimeMS);
            Nettention.Proud.Marshaler.Read(msg, out c.X);
            Nettention.Proud.Marshaler.Read(msg, out c.Z);
        }

        /// <summary>
        /// Writes one damage entry as seven values, from TargetUnitIdx to Flags. Elemental and
        /// Flags go through the base overloads for their declared types, so their encoded size
        /// follows those types.
        /// </summary>
        public static void Write(Message msg, UnitDamagedDataBase c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Write(msg, c.CurrentHP);
            Nettention.Proud.Marshaler.Write(msg, c.Damage);
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.SkillEffectPParamID);
            Nettention.Proud.Marshaler.Write(msg, c.Elemental);
            Nettention.Proud.Marshaler.Write(msg, c.Flags);
        }

        /// <summary>
        /// Reads the seven damage values back in the order the Write above emits them.
        /// </summary>
        public static void Read(Message msg, out UnitDamagedDataBase c)
        {
            c = new UnitDamagedDataBase();
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx);
            Nettention.Proud.Marshaler.Read(msg, out c.CurrentHP);
            Nettention.Proud.Marshaler.Read(msg, out c.Damage);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.SkillEffectPParamID);
            Nettention.Proud.Marshaler.Read(msg, out c.Elemental);
            Nettention.Proud.Marshaler.Read(msg, out c.Flags);
        }

        /// <summary>
        /// Writes the reconnection snapshot: account and hero level and experience, then HP, then
        /// buffList through a type-matched overload. Because buffList is last, the size of its
        /// encoding does not move any other field of this payload.
        /// </summary>
        public static void Write(Message msg, ReConnectionSyncData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.AccountLevel);
            Nettention.Proud.Marshaler.Write(msg, c.AccountExp);
            Nettention.Proud.Marshaler.Write(msg, c.HeroLevel);
            Nettention.Proud.Marshaler.Write(msg, c.HeroExp);
            Nettention.Proud.Marshaler.Write(msg, c.HP);
            Write(msg, c.buffList);
        }

        /// <summary>
        /// Reads the five primitives before buffList in write order, then hands buffList to the
        /// overload matched on its type.
        /// </summary>
        public static void Read(Message msg, out ReConnectionSyncData c)
        {
            c = new ReConnectionSyncData();
            Nettention.Proud.Marshaler.Read(msg, out c.AccountLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.AccountExp);
            Nettention.Proud.Marshaler.Read(msg, out c.HeroLevel);
            Nettention.Proud.Marshaler.Read(msg, out c.HeroExp);
            Nettention.Proud.Marshaler.Read(msg, out c.HP);
            Read(msg, out c.buffList);
        }

        /// <summary>
        /// Writes the mission entry. State is cast to int before writing, so the base int overload
        /// encodes it, and the reader must decode that same int value.
        /// </summary>
        public static void Write(Message msg, EventMissionSyncData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.EventID);
            Nettention.Proud.Marshaler.Write(msg, c.Day);
            Nettention.Proud.Marshaler.Write(msg, c.Order);
            Nettention.Proud.Marshaler.Write(msg, (int)c.State);
            Nettention.Proud.Marshaler.Write(msg, c.Progress);
        }

        /// <summary>
        /// Reads the entry back in write order, with State handled separately below.
        /// </summary>
        public static void Read(Message msg, out EventMissionSyncData c)
        {
            c = new EventMissionSyncData();
            Nettention.Proud.Marshaler.Read(msg, out c.EventID);
            Nettention.Proud.Marshaler.Read(msg, out c.Day);
            Nettention.Proud.Marshaler.Read(msg, out c.Order);
            // Marshaler here names this class, so the overload is picked from this class's Read
            // methods, including inherited ones, by State's type. That overload has to consume the
            // int written by the cast in Write.
            Marshaler.Read(msg, out c.State);
            Nettention.Proud.Marshaler.Read(msg, out c.Progress);
        }

        /// <summary>
        /// Writes EventID, Attend and RewardPerDayFlags, then Missions through a type-matched
        /// overload as the last value.
        /// </summary>
        public static void Write(Message msg, EventMissionData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.EventID);
            Nettention.Proud.Marshaler.Write(msg, c.Attend);
            Nettention.Proud.Marshaler.Write(msg, c.RewardPerDayFlags);
            Write(msg, c.Missions);
        }

        /// <summary>
        /// Reads the three primitives and then Missions, mirroring the Write above.
        /// </summary>
        public static void Read(Message msg, out EventMissionData c)
        {
            c = new EventMissionData();
            Nettention.Proud.Marshaler.Read(msg, out c.EventID);
            Nettention.Proud.Marshaler.Read(msg, out c.Attend);
            Nettention.Proud.Marshaler.Read(msg, out c.RewardPerDayFlags);
            Read(msg, out c.Missions);
        }

        /// <summary>
        /// Writes EventType, AttendCount and AttendAble in that order.
        /// </summary>
        public static void Write(Message msg, EventAttendData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.EventType);
            Nettention.Proud.Marshaler.Write(msg, c.AttendCount);
            Nettention.Proud.Marshaler.Write(msg, c.AttendAble);
        }

        /// <summary>
        /// Reads the three attendance values in the order they were written.
        /// </summary>
        public static void Read(Message msg, out EventAttendData c)
        {
            c = new EventAttendData();
            Nettention.Proud.Marshaler.Read(msg, out c.EventType);
            Nettention.Proud.Marshaler.Read(msg, out c.AttendCount);
            Nettention.Proud.Marshaler.Read(msg, out c.AttendAble);
        }

        /// <summary>
        /// Writes Index followed by Rewarded.
        /// </summary>
        public static void Write(Message msg, EventConnectedTimeData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Index);
            Nettention.Proud.Marshaler.Write(msg, c.Rewarded);
        }

        /// <summary>
        /// Reads Index and then Rewarded into a new EventConnectedTimeData.
        /// </summary>
        public static void Read(Message msg, out EventConnectedTimeData c)
        {
            c = new EventConnectedTimeData();
            Nettention.Proud.Marshaler.Read(msg, out c.Index);
            Nettention.Proud.Marshaler.Read(msg, out c.Rewarded);
        }

        /// <summary>
        /// Handles State the same way as EventMissionSyncData: it is cast to int on write and read
        /// back through this class's overload for State's type.
        /// </summary>
        public static void Write(Message msg, ShopMissionData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Index);
            Nettention.Proud.Marshaler.Write(msg, (int)c.State);
            Nettention.Proud.Marshaler.Write(msg, c.Progress);
        }

        /// <summary>
        /// Reads Index, State and Progress in write order.
        /// </summary>
        public static void Read(Message msg, out ShopMissionData c)
        {
            c = new ShopMissionData();
            Nettention.Proud.Marshaler.Read(msg, out c.Index);
            // Resolves to this class's overload for State's type, which must consume the int
            // written by the cast above.
            Marshaler.Read(msg, out c.State);
            Nettention.Proud.Marshaler.Read(msg, out c.Progress);
        }

        /// <summary>
        /// Writes ten season values in order. Winingstreak and BackupWiningstreak sit next to each
        /// other, so if they share a type, swapping them on one side silently exchanges the two
        /// values.
        /// </summary>
        public static void Write(Message msg, DeathMatchData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.LastRank);
            Nettention.Proud.Marshaler.Write(msg, c.LastRankPoint);
            Nettention.Proud.Marshaler.Write(msg, c.LastTotalRanker);
            Nettention.Proud.Marshaler.Write(msg, c.SeasonIDX);
            Nettention.Proud.Marshaler.Write(msg, c.Win);
            Nettention.Proud.Marshaler.Write(msg, c.Lose);
            Nettention.Proud.Marshaler.Write(msg, c.Draw);
            Nettention.Proud.Marshaler.Write(msg, c.Point);
            Nettention.Proud.Marshaler.Write(msg, c.Winingstreak);
            Nettention.Proud.Marshaler.Write(msg, c.BackupWiningstreak);
        }

        /// <summary>
        /// Reads the ten season values in the same sequence as the Write above.
        /// </summary>
        public static void Read(Message msg, out DeathMatchData c)
        {
            c = new DeathMatchData();
            Nettention.Proud.Marshaler.Read(msg, out c.LastRank);
            Nettention.Proud.Marshaler.Read(msg, out c.LastRankPoint);
            Nettention.Proud.Marshaler.Read(msg, out c.LastTotalRanker);
            Nettention.Proud.Marshaler.Read(msg, out c.SeasonIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.Win);
            Nettention.Proud.Marshaler.Read(msg, out c.Lose);
            Nettention.Proud.Marshaler.Read(msg, out c.Draw);
            Nettention.Proud.Marshaler.Read(msg, out c.Point);
            Nettention.Proud.Marshaler.Read(msg, out c.Winingstreak);
            Nettention.Proud.Marshaler.Read(msg, out c.BackupWiningstreak);
        }

        /// <summary>
        /// Writes a ranking row with HeroDisplayData in the middle through a type-matched overload.
        /// AllianceType and ClassesPParamID can be read only after that nested value is fully
        /// consumed.
        /// </summary>
        public static void Write(Message msg, DeathMatchRankData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Rank);
            Nettention.Proud.Marshaler.Write(msg, c.Point);
            Nettention.Proud.Marshaler.Write(msg, c.Win);
            Nettention.Proud.Marshaler.Write(msg, c.Lose);
            Nettention.Proud.Marshaler.Write(msg, c.Draw);
            Write(msg, c.HeroDisplayData);
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
            Nettention.Proud.Marshaler.Write(msg, c.ClassesPParamID);
        }

        /// <summary>
        /// Reads Rank, Point and the win, loss and draw counts, then the nested HeroDisplayData,
        /// then the two trailing primitives.
        /// </summary>
        public static void Read(Message msg, out DeathMatchRankData c)
        {
            c = new DeathMatchRankData();
            Nettention.Proud.Marshaler.Read(msg, out c.Rank);
            Nettention.Proud.Marshaler.Read(msg, out c.Point);
            Nettention.Proud.Marshaler.Read(msg, out c.Win);
            Nettention.Proud.Marshaler.Read(msg, out c.Lose);
            Nettention.Proud.Marshaler.Read(msg, out c.Draw);
            Read(msg, out c.HeroDisplayData); 
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
            Nettention.Proud.Marshaler.Read(msg, out c.ClassesPParamID);
        }

        /// <summary>
        /// Writes LastRank, LastPoint, SeasonIDX and Point in that order.
        /// </summary>
        public static void Write(Message msg, TOCData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.LastRank);
            Nettention.Proud.Marshaler.Write(msg, c.LastPoint);
            Nettention.Proud.Marshaler.Write(msg, c.SeasonIDX);
            Nettention.Proud.Marshaler.Write(msg, c.Point);
        }

        /// <summary>
        /// Reads the four values in write order into a new TOCData.
        /// </summary>
        public static void Read(Message msg, out TOCData c)
        {
            c = new TOCData();
            Nettention.Proud.Marshaler.Read(msg, out c.LastRank);
            Nettention.Proud.Marshaler.Read(msg, out c.LastPoint);
            Nettention.Proud.Marshaler.Read(msg, out c.SeasonIDX);
            Nettention.Proud.Marshaler.Read(msg, out c.Point);
        }

        /// <summary>
        /// Writes a ranking row as Rank, Point, the nested HeroDisplayData, then AllianceType. It
        /// has the same shape as InfinityRankData below, except that Point takes the place of
        /// Stage.
        /// </summary>
        public static void Write(Message msg, TOCRankData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Rank);
            Nettention.Proud.Marshaler.Write(msg, c.Point);
            Write(msg, c.HeroDisplayData);
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
        }

        /// <summary>
        /// Reads Rank and Point, then HeroDisplayData through its type-matched overload, then
        /// AllianceType.
        /// </summary>
        public static void Read(Message msg, out TOCRankData c)
        {
            c = new TOCRankData();
            Nettention.Proud.Marshaler.Read(msg, out c.Rank);
            Nettention.Proud.Marshaler.Read(msg, out c.Point);
            Read(msg, out c.HeroDisplayData);
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
        }

        /// <summary>
        /// Writes Rank, Stage, the nested HeroDisplayData and AllianceType. AllianceType comes
        /// last, so it is located only after the nested value has been read.
        /// </summary>
        public static void Write(Message msg, InfinityRankData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.Rank);
            Nettention.Proud.Marshaler.Write(msg, c.Stage);
            Write(msg, c.HeroDisplayData);
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
        }

        /// <summary>
        /// Reads the four values in write order into a new InfinityRankData.
        /// </summary>
        public static void Read(Message msg, out InfinityRankData c)
        {
            c = new InfinityRankData();
            Nettention.Proud.Marshaler.Read(msg, out c.Rank);
            Nettention.Proud.Marshaler.Read(msg, out c.Stage);
            Read(msg, out c.HeroDisplayData);
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
        }
    }
}
