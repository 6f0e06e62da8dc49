#pragma warning disable 162
#pragma warning disable 219
using Nettention.Proud;
using System;
using UnityEngine;
using System;
using Nettention.Proud;
using System;
using Nettention.Proud;

namespace Shared
{
    public partial class Marshaler : Nettention.Proud.Marshaler
    {
        
        /// <summary>
        /// Writes the 27 fields of a hero as seen in a zone, from UnitIdx through SecondClassID, in
        /// a fixed sequence that the Read below replays. Because a message carries no field names,
        /// the position in this list is the only thing that tells the reader which value is which.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ZoneHeroData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.UnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.AllianceType); 
            Nettention.Proud.Marshaler.Write(msg, c.PParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.Name); 
            Nettention.Proud.Marshaler.Write(msg, c.Level); 
            Nettention.Proud.Marshaler.Write(msg, c.PosX); 
            Nettention.Proud.Marshaler.Write(msg, c.PosZ); 
            Nettention.Proud.Marshaler.Write(msg, c.Angle); 
            Nettention.Proud.Marshaler.Write(msg, c.AllianceClassesPParamID); 
            // EquippedItems, EquippedCostumes, EquippedFairy, GuildSimpleData, HeroVisibleData,
            // HeroShapeData and buffList are not written by the base library; the Shared.Marshaler
            // overload picked by each field's static type writes them, and whatever those
            // overloads emit sits in the stream between the neighbouring primitive fields.
            Shared.Marshaler.Write(msg, c.EquippedItems); 
            Nettention.Proud.Marshaler.Write(msg, c.EquippedWing); 
            Nettention.Proud.Marshaler.Write(msg, c.DisplayWing); 
            Shared.Marshaler.Write(msg, c.EquippedCostumes); 
            Nettention.Proud.Marshaler.Write(msg, c.LoadRide); 
            Nettention.Proud.Marshaler.Write(msg, c.DisplayRide); 
            Shared.Marshaler.Write(msg, c.EquippedFairy); 
            Nettention.Proud.Marshaler.Write(msg, c.EquippedWeaponBreakCount); 
            Shared.Marshaler.Write(msg, c.GuildSimpleData); 
            Nettention.Proud.Marshaler.Write(msg, c.SelectedTitlePParamID); 
            Shared.Marshaler.Write(msg, c.HeroVisibleData); 
            Shared.Marshaler.Write(msg, c.HeroShapeData); 
            Nettention.Proud.Marshaler.Write(msg, c.HP); 
            Nettention.Proud.Marshaler.Write(msg, c.state); 
            Shared.Marshaler.Write(msg, c.buffList); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.FactionGroupType); 
            Nettention.Proud.Marshaler.Write(msg, c.SecondClassID); 
        }
        /// <summary>
        /// Mirrors the Write above field for field. A sender that writes UnitIdx 7 and then
        /// AllianceType 2 produces a message that this reader turns back into UnitIdx 7 and
        /// AllianceType 2 only because it reads in the same order; if one side were reordered,
        /// every later field would be filled from the bytes of a different field.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ZoneHeroData c)
        {
            // The new instance gives every out c.Field below a target to fill; fields not listed
            // here keep whatever the constructor sets.
            c = new ZoneHeroData();
            Nettention.Proud.Marshaler.Read(msg, out c.UnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceType); 
            Nettention.Proud.Marshaler.Read(msg, out c.PParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.Name); 
            Nettention.Proud.Marshaler.Read(msg, out c.Level); 
            Nettention.Proud.Marshaler.Read(msg, out c.PosX); 
            Nettention.Proud.Marshaler.Read(msg, out c.PosZ); 
            Nettention.Proud.Marshaler.Read(msg, out c.Angle); 
            Nettention.Proud.Marshaler.Read(msg, out c.AllianceClassesPParamID); 
            Shared.Marshaler.Read(msg, out c.EquippedItems); 
            Nettention.Proud.Marshaler.Read(msg, out c.EquippedWing); 
            Nettention.Proud.Marshaler.Read(msg, out c.DisplayWing); 
            Shared.Marshaler.Read(msg, out c.EquippedCostumes); 
            Nettention.Proud.Marshaler.Read(msg, out c.LoadRide); 
            Nettention.Proud.Marshaler.Read(msg, out c.DisplayRide); 
            Shared.Marshaler.Read(msg, out c.EquippedFairy); 
            Nettention.Proud.Marshaler.Read(msg, out c.EquippedWeaponBreakCount); 
            Shared.Marshaler.Read(msg, out c.GuildSimpleData); 
            Nettention.Proud.Marshaler.Read(msg, out c.SelectedTitlePParamID); 
            Shared.Marshaler.Read(msg, out c.HeroVisibleData); 
            Shared.Marshaler.Read(msg, out c.HeroShapeData); 
            Nettention.Proud.Marshaler.Read(msg, out c.HP); 
            Nettention.Proud.Marshaler.Read(msg, out c.state); 
            Shared.Marshaler.Read(msg, out c.buffList); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroIDX); 
            Nettention.Proud.Marshaler.Read(msg, out c.FactionGroupType); 
            Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID); 
            // Runs only after every field, including SecondClassID, has been read, so Normalize
            // sees the complete record rather than default values; moving it earlier would let
            // later reads overwrite whatever it changed.
            PO.HeroPParamCompat.Normalize(c);
        }

        /// <summary>
        /// A hero leaving a sector is sent as just its ObjectIDX, the single value the reader below
        /// takes back.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroLeaveSectorData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.ObjectIDX); 
        }
        /// <summary>
        /// Reads the one ObjectIDX field written above; nothing else is consumed from the message.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroLeaveSectorData c)
        {
            c = new HeroLeaveSectorData();
            Nettention.Proud.Marshaler.Read(msg, out c.ObjectIDX); 
        }

        /// <summary>
        /// Sends the target unit first and the damage second; the reader depends on that order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroAttackTagetData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.Damage); 
        }
        /// <summary>
        /// Restores TargetUnitIdx and then Damage in the same order the Write emitted them.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroAttackTagetData c)
        {
            c = new HeroAttackTagetData();
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.Damage); 
        }
        /// <summary>
        /// Spawn data mixes primitives with Shared overloads for Position, Direction and BuffList,
        /// and the reader must call the same overloads at the same positions so each one consumes
        /// exactly what its writer produced.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterSpawnData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.PParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.UnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.State); 
            Nettention.Proud.Marshaler.Write(msg, c.CurrentHP); 
            Nettention.Proud.Marshaler.Write(msg, c.ExtDataIndexInDungeon); 
            // Position and Direction are written through Shared.Marshaler overloads resolved by
            // their field types, so their encoding is whatever those overloads define.
            Shared.Marshaler.Write(msg, c.Position); 
            Shared.Marshaler.Write(msg, c.Direction); 
            Nettention.Proud.Marshaler.Write(msg, c.FactionGroupType); 
            Shared.Marshaler.Write(msg, c.BuffList); 
        }
        /// <summary>
        /// Rebuilds spawn data in the same nine-step order as the Write, from PParamID first to
        /// BuffList last.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out MonsterSpawnData c)
        {
            c = new MonsterSpawnData();
            Nettention.Proud.Marshaler.Read(msg, out c.PParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.UnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.State); 
            Nettention.Proud.Marshaler.Read(msg, out c.CurrentHP); 
            Nettention.Proud.Marshaler.Read(msg, out c.ExtDataIndexInDungeon); 
            Shared.Marshaler.Read(msg, out c.Position); 
            Shared.Marshaler.Read(msg, out c.Direction); 
            Nettention.Proud.Marshaler.Read(msg, out c.FactionGroupType); 
            Shared.Marshaler.Read(msg, out c.BuffList); 
        }

        /// <summary>
        /// Carries a unit's state and time with its current and last position; both positions use
        /// the same Shared overload, Position before LastPosition.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, UnitMoveSyncData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.UnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.State); 
            Nettention.Proud.Marshaler.Write(msg, c.TimeMS); 
            Shared.Marshaler.Write(msg, c.Position); 
            Shared.Marshaler.Write(msg, c.LastPosition); 
        }
        /// <summary>
        /// Reads Position before LastPosition; swapping these two lines would still parse but would
        /// silently exchange the two positions, since both have the same encoding.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out UnitMoveSyncData c)
        {
            c = new UnitMoveSyncData();
            Nettention.Proud.Marshaler.Read(msg, out c.UnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.State); 
            Nettention.Proud.Marshaler.Read(msg, out c.TimeMS); 
            Shared.Marshaler.Read(msg, out c.Position); 
            Shared.Marshaler.Read(msg, out c.LastPosition); 
        }

        /// <summary>
        /// Writes the full outcome of one hit: who attacked whom, the flags for critical, evade,
        /// life steal, magic stone and fairy attack, the target's resulting HP, the damage and the
        /// skill, effect, element and buff identifiers.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, UnitDamagedData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.AttackID); 
            Nettention.Proud.Marshaler.Write(msg, c.AttackUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.TargetUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.IsCritical); 
            Nettention.Proud.Marshaler.Write(msg, c.IsEvade); 
            Nettention.Proud.Marshaler.Write(msg, c.IsLifeSteal); 
            Nettention.Proud.Marshaler.Write(msg, c.IsMagicStone); 
            Nettention.Proud.Marshaler.Write(msg, c.CurrentHP); 
            Nettention.Proud.Marshaler.Write(msg, c.Damage); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillEffectPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.ElementalType); 
            Nettention.Proud.Marshaler.Write(msg, c.BuffPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.IsFairyAttack); 
            Nettention.Proud.Marshaler.Write(msg, c.byStochasticSkill); 
        }
        /// <summary>
        /// Reads the fifteen hit fields back in the same order. The five flags sit next to each
        /// other on the wire, so moving or dropping one in only one of the two methods would shift
        /// every field after it, starting with CurrentHP.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out UnitDamagedData c)
        {
            c = new UnitDamagedData();
            Nettention.Proud.Marshaler.Read(msg, out c.AttackID); 
            Nettention.Proud.Marshaler.Read(msg, out c.AttackUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.TargetUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsCritical); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsEvade); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsLifeSteal); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsMagicStone); 
            Nettention.Proud.Marshaler.Read(msg, out c.CurrentHP); 
            Nettention.Proud.Marshaler.Read(msg, out c.Damage); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillEffectPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.ElementalType); 
            Nettention.Proud.Marshaler.Read(msg, out c.BuffPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsFairyAttack); 
            Nettention.Proud.Marshaler.Read(msg, out c.byStochasticSkill); 
        }

        /// <summary>
        /// Sends which monster engages, where it is and the time value, in that order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterEngagePositionData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MonsterUnitIdx); 
            Shared.Marshaler.Write(msg, c.Position); 
            Nettention.Proud.Marshaler.Write(msg, c.TimeMS); 
        }
        public static void Read(Nettention.Proud.Message msg, out MonsterEngagePositionData c)
        {
            c = new MonsterEngagePositionData();
            Nettention.Proud.Marshaler.Read(msg, out c.MonsterUnitIdx); 
            Shared.Marshaler.Read(msg, out c.Position); 
            Nettention.Proud.Marshaler.Read(msg, out c.TimeMS); 
        }

        /// <summary>
        /// Describes a monster attack with its skill, origin, facing, the units it targets and the
        /// skill positions; the two lists are written last through Shared overloads.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterEngageAttackData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID); 
            Shared.Marshaler.Write(msg, c.Position); 
            Shared.Marshaler.Write(msg, c.Direction); 
            // TargetUnitIdxLists and SkillPosLists go through Shared overloads that must handle
            // their own lengths, because nothing in this method writes a count for them.
            Shared.Marshaler.Write(msg, c.TargetUnitIdxLists); 
            Shared.Marshaler.Write(msg, c.SkillPosLists); 
        }
        /// <summary>
        /// Reads the six attack fields back in the order they were written, ending with the two
        /// lists.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out MonsterEngageAttackData c)
        {
            c = new MonsterEngageAttackData();
            Nettention.Proud.Marshaler.Read(msg, out c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID); 
            Shared.Marshaler.Read(msg, out c.Position); 
            Shared.Marshaler.Read(msg, out c.Direction); 
            Shared.Marshaler.Read(msg, out c.TargetUnitIdxLists); 
            Shared.Marshaler.Read(msg, out c.SkillPosLists); 
        }

        /// <summary>
        /// Carries only MonsterUnitIdx, SkillPParamID and SkillPosLists, the same first two fields
        /// as the full attack data followed by the position list. It is still its own layout and
        /// must be read with its own Read, not with the one for the full attack.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterEngageAttackData_UpdatePositions c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID); 
            Shared.Marshaler.Write(msg, c.SkillPosLists); 
        }
        public static void Read(Nettention.Proud.Message msg, out MonsterEngageAttackData_UpdatePositions c)
        {
            c = new MonsterEngageAttackData_UpdatePositions();
            Nettention.Proud.Marshaler.Read(msg, out c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID); 
            Shared.Marshaler.Read(msg, out c.SkillPosLists); 
        }

        /// <summary>
        /// Same two leading fields as the position update, followed by TargetUnitIdxLists instead
        /// of SkillPosLists; the reader below follows that order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterEngageAttackData_UpdateTargets c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID); 
            Shared.Marshaler.Write(msg, c.TargetUnitIdxLists); 
        }
        public static void Read(Nettention.Proud.Message msg, out MonsterEngageAttackData_UpdateTargets c)
        {
            c = new MonsterEngageAttackData_UpdateTargets();
            Nettention.Proud.Marshaler.Read(msg, out c.MonsterUnitIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID); 
            Shared.Marshaler.Read(msg, out c.TargetUnitIdxLists); 
        }
        
        /// <summary>
        /// Writes a fairy attack as the owning hero's object index, the skill, an Energy value, and
        /// the position and direction through Shared overloads.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, FairyAttackData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.HeroObjectIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.SkillPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.Energy); 
            Shared.Marshaler.Write(msg, c.Position); 
            Shared.Marshaler.Write(msg, c.Direction); 
        }
        public static void Read(Nettention.Proud.Message msg, out FairyAttackData c)
        {
            c = new FairyAttackData();
            Nettention.Proud.Marshaler.Read(msg, out c.HeroObjectIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.SkillPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.Energy); 
            Shared.Marshaler.Read(msg, out c.Position); 
            Shared.Marshaler.Read(msg, out c.Direction); 
        }

        /// <summary>
        /// Writes the quest category, quest id and progress, then the State enum cast to int, so
        /// the enum goes on the wire as an integer value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroQuestData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.QuestCategory); 
            Nettention.Proud.Marshaler.Write(msg, c.QuestPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.ProgressCount); 
            // The cast makes the base library pick its int overload for the enum; the reader side
            // must consume an integer-sized value at this point for the layout to stay aligned.
            Nettention.Proud.Marshaler.Write(msg, (int)c.State);
        }
        /// <summary>
        /// Reads the three quest fields with the base library and the State field through a
        /// Shared.Marshaler overload for its enum type.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroQuestData c)
        {
            c = new HeroQuestData();
            Nettention.Proud.Marshaler.Read(msg, out c.QuestCategory); 
            Nettention.Proud.Marshaler.Read(msg, out c.QuestPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.ProgressCount); 
            // State is read through Shared.Marshaler rather than the base library; that overload
            // has to consume exactly what the (int) write above produced.
            Shared.Marshaler.Read(msg, out c.State);
        }
        
        /// <summary>
        /// Writes a hero's index, class, level, name, zone, three position components and second
        /// class. PartyHeroRecommendData and PartyMemberData embed this record through this
        /// overload, so changing it changes their layouts too.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroZoneData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.HIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.Level); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroName); 
            Nettention.Proud.Marshaler.Write(msg, c.ZonePParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.fPosX); 
            Nettention.Proud.Marshaler.Write(msg, c.fPosY); 
            Nettention.Proud.Marshaler.Write(msg, c.fPosZ); 
            Nettention.Proud.Marshaler.Write(msg, c.SecondClassID); 
        }
        /// <summary>
        /// Reads the nine fields in write order; the three position components come back as fPosX,
        /// fPosY, fPosZ and would be scrambled if their order differed from the Write.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroZoneData c)
        {
            c = new HeroZoneData();
            Nettention.Proud.Marshaler.Read(msg, out c.HIDX); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.Level); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName); 
            Nettention.Proud.Marshaler.Read(msg, out c.ZonePParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.fPosX); 
            Nettention.Proud.Marshaler.Read(msg, out c.fPosY); 
            Nettention.Proud.Marshaler.Read(msg, out c.fPosZ); 
            Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID); 
        }

        /// <summary>
        /// Writes the embedded HeroZoneData first, using the overload above, then BattlePower.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyHeroRecommendData c)
        {
            Shared.Marshaler.Write(msg, c.HeroZoneData); 
            Nettention.Proud.Marshaler.Write(msg, c.BattlePower); 
        }
        /// <summary>
        /// Reads HeroZoneData through its own Read, so the whole nested record is consumed before
        /// BattlePower is read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out PartyHeroRecommendData c)
        {
            c = new PartyHeroRecommendData();
            Shared.Marshaler.Read(msg, out c.HeroZoneData); 
            Nettention.Proud.Marshaler.Read(msg, out c.BattlePower); 
        }
        
        /// <summary>
        /// Holds the party settings (whether applying is enabled, the acceptable level, a comment
        /// and the map type), written in that order and reused by PartyInfoData.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyInfoBase c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.EnableApply); 
            Nettention.Proud.Marshaler.Write(msg, c.AcceptableLevel); 
            Nettention.Proud.Marshaler.Write(msg, c.PartyComment); 
            Nettention.Proud.Marshaler.Write(msg, c.MapType); 
        }
        public static void Read(Nettention.Proud.Message msg, out PartyInfoBase c)
        {
            c = new PartyInfoBase();
            Nettention.Proud.Marshaler.Read(msg, out c.EnableApply); 
            Nettention.Proud.Marshaler.Read(msg, out c.AcceptableLevel); 
            Nettention.Proud.Marshaler.Read(msg, out c.PartyComment); 
            Nettention.Proud.Marshaler.Read(msg, out c.MapType); 
        }

        /// <summary>
        /// Writes a party as its PartyInfoBase settings followed by the party index, member count
        /// and the owner's index, class, level, name and second class.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyInfoData c)
        {
            // The nested base record is written first, so its four fields come before PartyIdx on
            // the wire.
            Shared.Marshaler.Write(msg, c.PartyInfoBase); 
            Nettention.Proud.Marshaler.Write(msg, c.PartyIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.PartyMemberCount); 
            Nettention.Proud.Marshaler.Write(msg, c.OwnerHIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.OwnerHeroPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.OwnerHeroLevel); 
            Nettention.Proud.Marshaler.Write(msg, c.OwnerHeroName); 
            Nettention.Proud.Marshaler.Write(msg, c.OwnerHeroSecondClassID); 
        }
        /// <summary>
        /// Reads the nested PartyInfoBase first and then the owner fields, the same order the Write
        /// used.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out PartyInfoData c)
        {
            c = new PartyInfoData();
            Shared.Marshaler.Read(msg, out c.PartyInfoBase); 
            Nettention.Proud.Marshaler.Read(msg, out c.PartyIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.PartyMemberCount); 
            Nettention.Proud.Marshaler.Read(msg, out c.OwnerHIDX); 
            Nettention.Proud.Marshaler.Read(msg, out c.OwnerHeroPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.OwnerHeroLevel); 
            Nettention.Proud.Marshaler.Read(msg, out c.OwnerHeroName); 
            Nettention.Proud.Marshaler.Read(msg, out c.OwnerHeroSecondClassID); 
        }
        
        /// <summary>
        /// Writes the short hero description of index, class, level, name and second class;
        /// FriendData embeds it through this overload.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroDisplayData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.HIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroLevel); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroName); 
            Nettention.Proud.Marshaler.Write(msg, c.SecondClassID); 
        }
        /// <summary>
        /// Reads the display fields in write order and then normalizes the result; because
        /// FriendData's reader calls this method, friend entries are normalized too.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroDisplayData c)
        {
            c = new HeroDisplayData();
            Nettention.Proud.Marshaler.Read(msg, out c.HIDX); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroLevel); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName); 
            Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID); 
            // Called only after SecondClassID is read, so Normalize gets a fully populated
            // HeroDisplayData.
            PO.HeroPParamCompat.Normalize(c);
        }
        
        /// <summary>
        /// Writes the data used for a hero's connection: its index, zone, the last play time and
        /// the name, in that order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, HeroConnectData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.HIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.ZonePParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.LastPlayUnixTime); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroName); 
        }
        public static void Read(Nettention.Proud.Message msg, out HeroConnectData c)
        {
            c = new HeroConnectData();
            Nettention.Proud.Marshaler.Read(msg, out c.HIDX); 
            Nettention.Proud.Marshaler.Read(msg, out c.ZonePParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.LastPlayUnixTime); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName); 
        }
        
        /// <summary>
        /// Writes the friend's HeroDisplayData first, then FriendState cast to int, then the new
        /// flag, the remaining time for sending friend points and whether a friend point can be
        /// received.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, FriendData c)
        {
            Shared.Marshaler.Write(msg, c.HeroDisplayData); 
            // The enum goes on the wire as an int; the Read below takes it back through a
            // Shared.Marshaler overload for the enum type at the same position.
            Nettention.Proud.Marshaler.Write(msg, (int)c.FriendState);
            Nettention.Proud.Marshaler.Write(msg, c.IsNew); 
            Nettention.Proud.Marshaler.Write(msg, c.SendFriendPointRemainTime); 
            Nettention.Proud.Marshaler.Write(msg, c.IsReceiveAbleFriendPoint); 
        }
        /// <summary>
        /// Reads the nested display data, which runs HeroPParamCompat.Normalize on it, before the
        /// friend-specific fields.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out FriendData c)
        {
            c = new FriendData();
            Shared.Marshaler.Read(msg, out c.HeroDisplayData); 
            // Must consume the same value the (int) cast wrote, or IsNew and the fields after it
            // would be misread.
            Shared.Marshaler.Read(msg, out c.FriendState);
            Nettention.Proud.Marshaler.Read(msg, out c.IsNew); 
            Nettention.Proud.Marshaler.Read(msg, out c.SendFriendPointRemainTime); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsReceiveAbleFriendPoint); 
        }
        
        /// <summary>
        /// Writes a dropped item's full flag and its cost main type, cost sub type, category and
        /// grade, which the Read restores in the same order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, DropItemData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.IsFull); 
            Nettention.Proud.Marshaler.Write(msg, c.CostMainType); 
            Nettention.Proud.Marshaler.Write(msg, c.CostSubType); 
            Nettention.Proud.Marshaler.Write(msg, c.Category); 
            Nettention.Proud.Marshaler.Write(msg, c.Grade); 
        }
        public static void Read(Nettention.Proud.Message msg, out DropItemData c)
        {
            c = new DropItemData();
            Nettention.Proud.Marshaler.Read(msg, out c.IsFull); 
            Nettention.Proud.Marshaler.Read(msg, out c.CostMainType); 
            Nettention.Proud.Marshaler.Read(msg, out c.CostSubType); 
            Nettention.Proud.Marshaler.Read(msg, out c.Category); 
            Nettention.Proud.Marshaler.Read(msg, out c.Grade); 
        }
        
        /// <summary>
        /// Writes a party member as the shared HeroZoneData record followed by owner flag, current
        /// and max HP and battle power.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyMemberData c)
        {
            // Uses the HeroZoneData overload from this file, so the member starts with the same
            // nine fields a PartyHeroRecommendData starts with.
            Shared.Marshaler.Write(msg, c.HeroZoneData); 
            Nettention.Proud.Marshaler.Write(msg, c.IsOwner); 
            Nettention.Proud.Marshaler.Write(msg, c.CurHP); 
            Nettention.Proud.Marshaler.Write(msg, c.MaxHP); 
            Nettention.Proud.Marshaler.Write(msg, c.BattlePower); 
        }
        public static void Read(Nettention.Proud.Message msg, out PartyMemberData c)
        {
            c = new PartyMemberData();
            Shared.Marshaler.Read(msg, out c.HeroZoneData); 
            Nettention.Proud.Marshaler.Read(msg, out c.IsOwner); 
            Nettention.Proud.Marshaler.Read(msg, out c.CurHP); 
            Nettention.Proud.Marshaler.Read(msg, out c.MaxHP); 
            Nettention.Proud.Marshaler.Read(msg, out c.BattlePower); 
        }
        /// <summary>
        /// Writes an achievement's id, its State enum cast to int, and its progress count.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, AchievementData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.PParamID); 
            // State sits between PParamID and ProgressCount, so how it is encoded decides where
            // ProgressCount begins for the reader.
            Nettention.Proud.Marshaler.Write(msg, (int)c.State);
            Nettention.Proud.Marshaler.Write(msg, c.ProgressCount); 
        }
        public static void Read(Nettention.Proud.Message msg, out AchievementData c)
        {
            c = new AchievementData();
            Nettention.Proud.Marshaler.Read(msg, out c.PParamID); 
            // Reads State through the Shared enum overload, matching the int written by the Write.
            Shared.Marshaler.Read(msg, out c.State);
            Nettention.Proud.Marshaler.Read(msg, out c.ProgressCount); 
        }

        /// <summary>
        /// Writes nine advertisement fields: id, main, sub and choice types, current and maximum
        /// count, account ownership flag, remaining time and the serial key. AdvertiseMailData
        /// embeds this record.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, AdvertiseData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.pparamID); 
            Nettention.Proud.Marshaler.Write(msg, c.advertiseMainType); 
            Nettention.Proud.Marshaler.Write(msg, c.advertiseSubType); 
            Nettention.Proud.Marshaler.Write(msg, c.advertiseChoiceType); 
            Nettention.Proud.Marshaler.Write(msg, c.curCount); 
            Nettention.Proud.Marshaler.Write(msg, c.maxCount); 
            Nettention.Proud.Marshaler.Write(msg, c.BelongAccount); 
            Nettention.Proud.Marshaler.Write(msg, c.remainTime); 
            Nettention.Proud.Marshaler.Write(msg, c.adSerialKey); 
        }
        public static void Read(Nettention.Proud.Message msg, out AdvertiseData c)
        {
            c = new AdvertiseData();
            Nettention.Proud.Marshaler.Read(msg, out c.pparamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.advertiseMainType); 
            Nettention.Proud.Marshaler.Read(msg, out c.advertiseSubType); 
            Nettention.Proud.Marshaler.Read(msg, out c.advertiseChoiceType); 
            Nettention.Proud.Marshaler.Read(msg, out c.curCount); 
            Nettention.Proud.Marshaler.Read(msg, out c.maxCount); 
            Nettention.Proud.Marshaler.Read(msg, out c.BelongAccount); 
            Nettention.Proud.Marshaler.Read(msg, out c.remainTime); 
            Nettention.Proud.Marshaler.Read(msg, out c.adSerialKey); 
        }

        /// <summary>
        /// Writes the embedded AdvertiseData first, then the post info id and the Rewards
        /// collection through a Shared overload.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, AdvertiseMailData c)
        {
            Shared.Marshaler.Write(msg, c.advertiseData); 
            Nettention.Proud.Marshaler.Write(msg, c.PostInfoPParamID); 
            Shared.Marshaler.Write(msg, c.Rewards); 
        }
        public static void Read(Nettention.Proud.Message msg, out AdvertiseMailData c)
        {
            c = new AdvertiseMailData();
            Shared.Marshaler.Read(msg, out c.advertiseData); 
            Nettention.Proud.Marshaler.Read(msg, out c.PostInfoPParamID); 
            Shared.Marshaler.Read(msg, out c.Rewards); 
        }
        
        /// <summary>
        /// Writes a mail's index, account ownership flag, post info id, remaining time, rewards,
        /// title and message body. Rewards sits in the middle, so Title and Message are read only
        /// after the Shared rewards overload has consumed its part.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MailData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MailIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.BelongsToAccount); 
            Nettention.Proud.Marshaler.Write(msg, c.PostInfoPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.RemainTime); 
            Shared.Marshaler.Write(msg, c.Rewards); 
            Nettention.Proud.Marshaler.Write(msg, c.Title); 
            Nettention.Proud.Marshaler.Write(msg, c.Message); 
        }
        public static void Read(Nettention.Proud.Message msg, out MailData c)
        {
            c = new MailData();
            Nettention.Proud.Marshaler.Read(msg, out c.MailIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.BelongsToAccount); 
            Nettention.Proud.Marshaler.Read(msg, out c.PostInfoPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.RemainTime); 
            Shared.Marshaler.Read(msg, out c.Rewards); 
            Nettention.Proud.Marshaler.Read(msg, out c.Title); 
            Nettention.Proud.Marshaler.Read(msg, out c.Message); 
        }
        
        /// <summary>
        /// Same sequence as MailData without BelongsToAccount; because that field is the second one
        /// in MailData, the two layouts differ from that point on and cannot be read with each
        /// other's Read.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ServerMailData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.MailIdx); 
            Nettention.Proud.Marshaler.Write(msg, c.PostInfoPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.RemainTime); 
            Shared.Marshaler.Write(msg, c.Rewards); 
            Nettention.Proud.Marshaler.Write(msg, c.Title); 
            Nettention.Proud.Marshaler.Write(msg, c.Message); 
        }
        public static void Read(Nettention.Proud.Message msg, out ServerMailData c)
        {
            c = new ServerMailData();
            Nettention.Proud.Marshaler.Read(msg, out c.MailIdx); 
            Nettention.Proud.Marshaler.Read(msg, out c.PostInfoPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.RemainTime); 
            Shared.Marshaler.Read(msg, out c.Rewards); 
            Nettention.Proud.Marshaler.Read(msg, out c.Title); 
            Nettention.Proud.Marshaler.Read(msg, out c.Message); 
        }
        
        /// <summary>
        /// Writes a dungeon record of the dungeon, the hero's class, name and level, the clear time
        /// and the second class, which the Read restores in the same order.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, DungeonRecodData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.DungeonPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroPParamID); 
            Nettention.Proud.Marshaler.Write(msg, c.HeroName); 
            Nettention.Proud.Marshaler.Write(msg, c.Level); 
            Nettention.Proud.Marshaler.Write(msg, c.ClearTime); 
            Nettention.Proud.Marshaler.Write(msg, c.SecondClassID); 
        }
        public static void Read(Nettention.Proud.Message msg, out DungeonRecodData c)
        {
            c = new DungeonRecodData();
            Nettention.Proud.Marshaler.Read(msg, out c.DungeonPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroPParamID); 
            Nettention.Proud.Marshaler.Read(msg, out c.HeroName); 
            Nettention.Proud.Marshaler.Read(msg, out c.Level); 
            Nettention.Proud.Marshaler.Read(msg, out c.ClearTime); 
            Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID); 
        }
        
        /// <summary>
        /// Writes a guild's identity, emblem, master, level, power, texts, membership settings,
        /// admin list, expel count, applicant flag and war and activity values, one after another
        /// in the order listed below.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, GuildData c)
        {
            Nettention.Proud.Marshaler.Write(msg, c.GIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.GuildName); 
            Nettention.Proud.Marshaler.Write(msg, c.EmblemSymbol); 
            Nettention.Proud.Marshaler.Write(msg, c.EmblemBackground); 
            Nettention.Proud.Marshaler.Write(msg, c.MasterHIDX); 
            Nettention.Proud.Marshaler.Write(msg, c.MasterName); 
            Nettention.Proud.Marshaler.Write(msg, c.MasterAllianceType); 
            Nettention.Proud.Marshaler.Write(msg, c.GuildLevel); 
            Nettention.Proud.Marshaler.Write(msg, c.GuildPower); 
            Nettention.Proud.Marshaler.Write(msg, c.Introduction); 
            Nettention.Proud.Marshaler.Write(msg, c.Notices); 
            Nettention.Proud.Marshaler.Write(msg, c.IsAutoAccepted); 
            Nettention.Proud.Marshaler.Write(msg, c.CreateUnixTime); 
            Nettention.Proud.Marshaler.Write(msg, c.MemberCount); 
            Nettention.Proud.Marshaler.Write(msg, c.GuildLimitLevel); 
            // AdminHIDXs goes through a Shared overload, so its encoding sits between
            // GuildLimitLevel and ExpelCount.
            Shared.Marshaler.Write(msg, c.AdminHIDXs); 
            Nettention.Proud.Marshaler.Write(msg, c.ExpelCount); 
            Nettention.Proud.Marshaler.Write(msg, c.IsApplicant); 
            Nettention.Proud.Marshaler.Write(msg, c.WarTotalPoint); 
            // WarTotalPoint, WarRanking, MvpType and GuildActivePoint are the last four values
            // written, so they follow every other guild field in the stream.
            Nettention.Proud.Marshaler.Write(msg, c.WarRanking);
            Nettention.Proud.Marshaler.Write(msg, c.MvpType);
            Nettention.Proud.Marshaler.Write(msg, c.GuildActivePoint);
        }
    }
}
