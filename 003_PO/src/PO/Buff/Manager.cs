/*
 * Keeps the buffs on one unit keyed by buff ID and drives them each frame. Removal is deferred:
 * deactivating marks a buff and queues its ID, and the next update prunes queued IDs before
 * ticking, so the table is never changed while being enumerated. A separate table holds
 * per-feature resistance timers that expire on their own. Server data enters through AddBuff,
 * UpdateBuff and ReconnectionBuffSync, and an optional UI callback reports additions, stack
 * changes and removals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using PParam3;
using Shared;

namespace PO
{
	namespace Buff
	{
		public class Manager
		{
			UnitRef _owner;
			/// <summary>
			/// One buff per ID. A deactivated buff stays here until the next update removes it, so
			/// lookups go through getBuff, which hides such entries.
			/// </summary>
			Dictionary<PParamData_One._ID_Buff, Buff.Base> _buff_table = new Dictionary<PParamData_One._ID_Buff, Buff.Base> (Comparer.BuffIDComparer.Instance);

			/// <summary>
			/// IDs waiting to be removed from _buff_table at the start of the next update; an ID
			/// may appear more than once, which is harmless because removal checks the key first.
			/// </summary>
			List<PParamData_One._ID_Buff> _removed_list = new List<PParamData_One._ID_Buff>();

			/// <summary>
			/// Per-feature resistance entries holding a stack and seconds left; an entry is removed
			/// once its time reaches zero, and IsResistDebuff is true only while it exists.
			/// </summary>
			Dictionary<PParamData_One.BuffFeature, DecrescenceProperty> _decrescence_table = new Dictionary<PParamData_One.BuffFeature, DecrescenceProperty>(Comparer.BuffFeatureComparer.Instance);

			/// <summary>
			/// Single UI callback, replaced by SetBuffActiveCallback rather than added to.
			/// </summary>
			Action _buffUICallback = null;

			public Manager( UnitRef owner )
			{
				_owner = owner;
			}

			/// <summary>
			/// Order matters: queued removals are applied first, then resistance timers tick, then
			/// every remaining buff updates. A buff that deactivates during its own update is
			/// queued and only leaves the table on the following call.
			/// </summary>
			public void update( float elapsed_time )
			{
				if( _removed_list.Count > 0 )
				{
					for( int i=0;i<_removed_list.Count;++i )
					{
						if( _buff_table.ContainsKey(_removed_list[i]) )
						{
							_buff_table.Remove( _removed_list[i] );

							if(_buffUICallback != null)
								_buffUICallback();
							
							// Hot-time state is refreshed for each buff ID actually removed.
							PO.Logic.GameModeCommon.UpdateHotTimeState( (int)_removed_list[i] );
						}

					}
					_removed_list.Clear();
				}

				if( _decrescence_table.Count > 0 )
				{
					// Expired keys are collected and removed after the loop because a Dictionary
					// cannot be changed while enumerated. Example: 0.3 s left and 0.5 s elapsed
					// gives -0.2, so the entry goes.
					List<PParamData_One.BuffFeature> removeKey = new List<PParamData_One.BuffFeature>();

					var decrescence_table_e = _decrescence_table.GetEnumerator();
					while( decrescence_table_e.MoveNext() )
					{
						decrescence_table_e.Current.Value.RemainDuration -= elapsed_time;

						if( decrescence_table_e.Current.Value.RemainDuration <= 0 )
						{
							removeKey.Add( decrescence_table_e.Current.Key );
						}
					}

					if( removeKey.Count > 0 )
					{
						for( int i=0;i<removeKey.Count;++i )
							_decrescence_table.Remove( removeKey[i] );
					}
				}


				var e = _buff_table.GetEnumerator();
				while( e.MoveNext() )
				{
					KeyValuePair<PParamData_One._ID_Buff, Buff.Base> buff_table = e.Current;
					Buff.Base buff = buff_table.Value;

					buff.update( elapsed_time );

					if( buff.IsDeactivated )
					{
						_removed_list.Add( buff.Property.ID );
					}
				}
			}

			/// <summary>
			/// Returns the active buff, or null when a toggle was switched off or no buff class
			/// exists for the ID.
			/// </summary>
			public Buff.Base activate( UnitRef caster, Property property )
			{
				Buff.Base buff = getBuff( property.ID );

				if( buff != null )
				{
					// A toggle buff cast again is switched off instead of refreshed.
					if( property.BuffCase == PParamData_One.BuffCase.BC_Toggle )
					{
						buff.deactivate();
						return null;
					}

					// Stacks grow by one per cast up to MaxStack; with MaxStack 3 and Stack 3 only
					// the duration is reset.
					if( buff.Property.MaxStack > buff.Stack )
					{
						buff.increaseStack();
					}

					buff.resetDuration();

					if(_buffUICallback != null)
						_buffUICallback();

					return buff;

				}

				buff = Factory.create( property.ID, _owner, caster );
				if( buff == null )
					return null;

				// A deactivated entry with the same ID may still sit in the table, since getBuff
				// returned null for it; it is dropped so Add does not throw.
				_buff_table.Remove(property.ID);

				_buff_table.Add( property.ID, buff );
				// Clears any pending removal of this ID so the next update does not delete the new
				// buff.
				_removed_list.RemoveAll( id => id == property.ID );

				buff.activate( property );

				if(_buffUICallback != null)
					_buffUICallback();

				// Only one floating state label is shown, chosen in the order stun, taunt,
				// silence.
				bool hasFeature = property.FeatureList.Contains(PParamData_One.BuffFeature.BF_Stun);
				if( true == hasFeature )
				{
					Singleton<PO.UI.Manager>.Instance.DamageFlotter.BuffState( _owner, PParamData_One.BuffFeature.BF_Stun );
				}
				else
				{
					hasFeature = property.FeatureList.Contains(PParamData_One.BuffFeature.BF_Taunt);
					if( true == hasFeature )
					{
						Singleton<PO.UI.Manager>.Instance.DamageFlotter.BuffState( _owner, PParamData_One.BuffFeature.BF_Taunt );
					}
					else
					{
						hasFeature = property.FeatureList.Contains(PParamData_One.BuffFeature.BF_Slience);
						if( true == hasFeature )
						{
							Singleton<PO.UI.Manager>.Instance.DamageFlotter.BuffState( _owner, PParamData_One.BuffFeature.BF_Slience );
						}
					}
				}

				return buff;
			}

			/// <summary>
			/// UnitIdx is used only when the owner reference is no longer valid. The game mode is
			/// notified even when no active buff has this ID.
			/// </summary>
			public void deactivate( PParamData_One._ID_Buff buff_id, int UnitIdx = 0 )
			{
				Buff.Base buff = getBuff(buff_id);
				if( buff != null )
				{
                    // 무속성 데미지 면역의 경우 버프 해제시 패킷 보내어 서버에 전달
                    if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.getGameMode().Type == PO.GameMode.Type.Dungeon_Single)
                    {
                        // Only the first damage-immune feature sends, so the server gets one
                        // message per buff.
                        var featurelist = buff.getFeatures();
                        for (int i = 0; i < featurelist.Count; i++)
                        {
                            if (PParamData_One.BuffFeature.BF_DamageImmune == featurelist[i].ThisType)
                            {
                                PO.Network.IGameSender sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
                                if (Ref.check(_owner))
                                {
                                    sender.SendRemoveDamageImmuneTrigger_Single((int)buff_id, _owner.@get().UnitIdx);
                                }
                                else
                                {
                                    sender.SendRemoveDamageImmuneTrigger_Single((int)buff_id, UnitIdx); 
                                }
                                break;
                            }
                        }
                    }

					// The buff is only marked here; update removes it from the table later.
					buff.deactivate();
					_removed_list.Add( buff_id );
				}

				SingletonMB<World>.Instance.getGameMode().Buff_Deactivated( _owner, buff_id );
			}


			/// <summary>
			/// Marks and queues every entry; removal waits for update because the table is being
			/// enumerated here.
			/// </summary>
			public void deactivateAll()
			{
				var e = _buff_table.GetEnumerator();
				while( e.MoveNext() )
				{
					var data = e.Current;
					_deactivateAndAddRemovedList( data.Key, data.Value );
				}
			}

			public void deactivateAllBySituation( DeactivateStuation situation )
			{
				var e = _buff_table.GetEnumerator();
				while( e.MoveNext() )
				{
					var data = e.Current;

					switch( situation )
					{
					case DeactivateStuation.Corpsed:
						// On death only buffs whose death-store setting is BS_D_None end; the
						// others survive.
						if( data.Value.Property.BuffStore_Death == PParamData_One.BuffStore_Death.BS_D_None )
							_deactivateAndAddRemovedList( data.Key, data.Value );
						break;
					default:
						_deactivateAndAddRemovedList( data.Key, data.Value );
						break;
					}
				}
			}

			void _deactivateAndAddRemovedList( PParamData_One._ID_Buff buff_id, Buff.Base buff )
			{
				if( buff == null )
					return;

				buff.deactivate();
				_removed_list.Add( buff_id );
			}

			/// <summary>
			/// Returns null both for unknown IDs and for buffs already deactivated but not yet
			/// removed.
			/// </summary>
			public Buff.Base getBuff( PParamData_One._ID_Buff buff_id )
			{
				Buff.Base buff;
				if( !_buff_table.TryGetValue( buff_id, out buff ) )
					return null;


				if( buff.IsDeactivated )
					return null;

				return buff;
			}

			public List<Base> getAllMezBuff()
			{
				List<Base> tempList = new List<Base>();
				var e = _buff_table.GetEnumerator();
				while (e.MoveNext())
				{
					if (!e.Current.Value.IsDeactivated)
					{
						if (Buff.Base.isMesmerize(e.Current.Value))
						{
							tempList.Add(e.Current.Value);
						}
					}
				}

				return tempList;
			}

			/// <summary>
			/// Returns a new list that includes deactivated entries still awaiting removal.
			/// </summary>
			public List<Buff.Base> getAllBuff()
			{
				return _buff_table.Values.ToList();
			}

			public List<PParamData_One._ID_Buff> getAllBuffID()
			{
				List<PParamData_One._ID_Buff> buffIDs = new List<PParamData_One._ID_Buff>();

				List<Buff.Base> allBuffList = getAllBuff();

				for(int i = 0; i < allBuffList.Count; ++i)
				{
					buffIDs.Add(allBuffList[i].Property.ID);
				}

				return buffIDs;
			}

			/// <summary>
			/// Reaches every entry, including ones deactivated but not yet removed.
			/// </summary>
			public void sendMessage( Message msg, params object[] parameters )
			{
				var e = _buff_table.GetEnumerator();
				while( e.MoveNext() )
				{
					var data = e.Current;
					data.Value.message( msg, parameters );
				}
			}

			/// <summary>
			/// Unlike HasMezImmune and HasDamageImmune, this does not skip deactivated entries.
			/// </summary>
			public bool hasFeature(PParamData_One.BuffFeature feature_type)
			{
				var e = _buff_table.GetEnumerator();
				while( e.MoveNext() )
				{
					var data = e.Current;
					if (data.Value.hasFeature(feature_type))
					{
						return true;
					}
				}
				return false;
			}

			public bool HasBuff( PParamData_One._ID_Buff buff_id )
			{
				return getBuff(buff_id) != null;
			}

			public bool HasMezBuff()
			{
				return PParam.FindData(_buff_table, (Buff.Base v) => !v.IsDeactivated && Buff.Base.isMesmerize(v) ) != null;
			}

			public bool HasMezImmune()
			{
				return PParam.FindData(_buff_table, (Buff.Base v) => !v.IsDeactivated && v.hasFeature(PParamData_One.BuffFeature.BF_MezImmune) ) != null;
			}

			public bool HasDamageImmune()
			{
				return PParam.FindData(_buff_table, (Buff.Base v) => !v.IsDeactivated && v.hasFeature(PParamData_One.BuffFeature.BF_DamageImmune) ) != null;
			}

			/// <summary>
			/// Dictionary.Add throws if the feature already has an entry; ResetDecrescenceItemStack
			/// changes an existing one.
			/// </summary>
			public void AddDecrescenceItem( PParamData_One.BuffFeature buffFeature, int stack, float remainDuration )
			{
				DecrescenceProperty data = new DecrescenceProperty();

				data.Stack = stack;
				data.RemainDuration = remainDuration;

				_decrescence_table.Add( buffFeature, data );

			}

			/// <summary>
			/// Indexing throws when the feature has no entry, so check IsResistDebuff first.
			/// </summary>
			public int GetDecrescenceItemStack( PParamData_One.BuffFeature buffFeature )
			{
				return _decrescence_table[buffFeature].Stack;
			}

			public void ResetDecrescenceItemStack( PParamData_One.BuffFeature buffFeature, int stack, float remainDuration )
			{
				_decrescence_table[buffFeature].Stack = stack;
				_decrescence_table[buffFeature].RemainDuration = remainDuration;
			}

			public void ResetDecrescenceItemStack( PParamData_One.BuffFeature buffFeature, float remainDuration )
			{
				_decrescence_table[buffFeature].RemainDuration = remainDuration;
			}

			public bool IsResistDebuff(PParamData_One.BuffFeature buffFeature )
			{
				return _decrescence_table.ContainsKey( buffFeature );
			}

			public void SetBuffActiveCallback(Action callback)
			{
				_buffUICallback = callback;
			}

			/// <summary>
			/// The server sends time left in milliseconds, so 2500 becomes 2.5 seconds. Time and
			/// stack are applied before the buff's own UpdateFromServer runs.
			/// </summary>
			public void UpdateBuff(Shared.BuffData buff_data)
			{
				Buff.Base buff = getBuff ((PParamData_One._ID_Buff)buff_data.BuffPParamID);

				if (buff == null)
					return;

				buff.setRemainderTime(buff_data.LeftTime / 1000.0f);
				buff.changeStack(buff_data.StackCount);
				buff.UpdateFromServer(buff_data);

				if(_buffUICallback == null)
					return;

				_buffUICallback();
			}

			/// <summary>
			/// Only the local player's hero gets self buffs, and they are activated with no caster.
			/// </summary>
			public static void AddSelfBuff(UnitRef owner, SelfProcessBuffType type)
			{
				if(!SingletonMB<World>.Instance.isMyHero(owner))
					return;

				Property property = new Property(type);
				owner.get().getBuffManager().activate(UnitRef.Null, property);
			}

			public static void RemoveSelfBuff(UnitRef owner, SelfProcessBuffType type)
			{
				if(!SingletonMB<World>.Instance.isMyHero(owner))
					return;

				Manager manager = owner.get().getBuffManager();

				switch(type)
				{
				case SelfProcessBuffType.BossChoice:
					// For BossChoice the awaken bonus buff is looked up among all entries and
					// deactivated if found.
					Buff.Base dummyEffect = manager.getAllBuff().Find(v => v.Property.ID == PParamData_One._ID_Buff.BUFF_Awaken_Bonus);
					if (null != dummyEffect)
					{
						manager.deactivate(dummyEffect.Property.ID, 0);
					}
					break;
				}
			}

			/// <summary>
			/// Builds a buff from server data and activates it on the owner's own manager. It
			/// returns without effect if the owner is invalid, the buff ID has no data or the
			/// effect ID cannot be converted. After activation it plays hit FX, runs the multi-raid
			/// message for the current account's unit and notifies the game mode.
			/// </summary>
			public static void AddBuff(UnitRef owner, Shared.BuffData shared_buff_data)
			{
				if (!Ref.check(owner))
					return;

				PParamData_One.Data_Buff data_buff = PParam.getBuffDataByID(shared_buff_data.BuffPParamID);
				if (data_buff == null)
					return;

				PParamData_One._ID_Skill parent_skill_pparam_id = (PParamData_One._ID_Skill)shared_buff_data.SkillPParamID;
				Skill.EffectPParamData effect_pparam_data = Skill.Property.convertEffectData(shared_buff_data.SkillEffectPParamID);
				if (effect_pparam_data == null)
					return;


				Property buff_property = new Property(
					Skill.Object.EffectProcessType.Server,
					data_buff,
					parent_skill_pparam_id,
					effect_pparam_data,
					shared_buff_data.Level,
					(int)shared_buff_data.StackCount,
					shared_buff_data.LeftTime / 1000.0f,
					0,
					0,
					0,
					Vector3.zero,
					Vector3.zero);

				UnitRef caster = Singleton<UnitManager>.Instance.getUnit(shared_buff_data.CasterObjIdx);

				Ref.check(caster);

				owner.get().getBuffManager().activate(caster, buff_property);

				Skill.Object.hitFXProc(caster, owner, effect_pparam_data, false, false);

				if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
				{
					if (owner.get().UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
					{
						PO.Logic.MultiRaid.ExcuteMultiRaidMsg((int)parent_skill_pparam_id, shared_buff_data.CasterObjIdx);
					}
				}

				SingletonMB<World>.Instance.getGameMode().Buff_Activated(owner, buff_property.ID);
			}

			/// <summary>
			/// Order: stale buffs are deactivated first, then matched buffs are refreshed, then
			/// missing buffs are created.
			/// </summary>
			public void ReconnectionBuffSync( List<Shared.BuffData> buff_list_from_server)
			{
				// 현재 유저승강시에 버퍼 목록을 받아서
				// 유저의 버퍼와 비교하여 유저가 갖고 없는 버퍼는 추가 하여 주고 갖고 있는 버퍼는 남은 시간 정보를 바꾸어 준다
				// 그리고 서버가 보내준 버퍼 목록에 없으나 유저가 갖고 있는 버프는 제거 한다

				List<Shared.BuffData> need_add_buff_list = new List<Shared.BuffData>();	// 추가되어야 하는 버프 리스트
				List<Shared.BuffData> need_update_buff_list = new List<Shared.BuffData>();	// 갱신되어야 하는 버프 리스트
				List<PParamData_One._ID_Buff> older_buff_id_list = new List<PParamData_One._ID_Buff>();	// 이전 시간의 버프 아이디

				// Starts from every key, including entries already deactivated but not yet
				// removed; each ID the server sends is struck off, leaving the ones to drop.
				older_buff_id_list.AddRange(_buff_table.Keys);

				foreach(Shared.BuffData shared_buff_data in buff_list_from_server)
				{
					// 추가되야 할 버프 정리
					if(getBuff((PParamData_One._ID_Buff)shared_buff_data.BuffPParamID) == null)
					{
						need_add_buff_list.Add(shared_buff_data);
					}
					else  // 추가 될 필요 없는 갱신할 버프 정리
					{
						need_update_buff_list.Add(shared_buff_data);
					}

					older_buff_id_list.Remove((PParamData_One._ID_Buff)shared_buff_data.BuffPParamID);
				}

				foreach(PParamData_One._ID_Buff buff_id in older_buff_id_list)
				{
					deactivate(buff_id);
				}

				foreach(Shared.BuffData shared_buff_data in need_update_buff_list)
				{
					UpdateBuff(shared_buff_data);
				}

				foreach(Shared.BuffData shared_buff_data in need_add_buff_list)
				{
					// New buffs go through the static AddBuff for the main hero's unit, which adds
					// them to that unit's manager.
					AddBuff(SingletonMB<World>.Instance.getMainHero().asUnit(), shared_buff_data);
				}
			}
		}
	}
}
