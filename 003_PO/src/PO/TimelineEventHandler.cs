/*
 * Runs timeline events as they fire. Each handler casts evt.Type to TimelineEventType, downcasts
 * evt to the matching event class and acts on its owner. The unit handler forwards skill timing
 * points to the owner's current skill, spawns and places effects through FXContainer, registers
 * and removes managed effects with its ManagedFXController, drives camera shake, FOV zoom, time
 * scale and light effects for the local hero, and plays sounds, decals and sub-mesh toggles. The
 * ride handler handles a smaller set of events on the ride object and reaches the rider unit
 * through GetOwner. Event types with no case are ignored.
 */
using System;
using UnityEngine;
using PO;
using ZENMERO;


namespace PO
{	
	/// <summary>
	/// Base handler whose callback ignores every event; subclasses override callback to act on the
	/// events they support.
	/// </summary>
	public class TimelineEventHandler
	{
		public virtual void callback(Timeline.Event evt)
		{
		}
	}
	
	public class TimelineEventHandler_Unit : TimelineEventHandler
	{
		private UnitRef	_owner;
		/// <summary>
		/// Tracks the managed effects spawned from ManagedFX events. Contain stops the same event
		/// from spawning twice, and RemoveManagedFX events pass their key to Check.
		/// </summary>
		private ManagedFXController _managedFXController;
		
		
		public	TimelineEventHandler_Unit(UnitRef owner, ManagedFXController managedFXController)
		{
			_owner				= owner;
			_managedFXController = managedFXController;
		}

		
		/// <summary>
		/// The direct casts in each case throw InvalidCastException if an event's Type does not
		/// match its class, so the parser must pair each type with its class.
		/// </summary>
		public override void callback(Timeline.Event evt)
		{
			// Every case dereferences _owner, so an invalid owner ends the callback before the
			// switch.
			if ( false==Ref.check(_owner) )
				return;
			switch ( (TimelineEventType)evt.Type )
			{
			case TimelineEventType.SkillCustomPoint:
				{
					SkillCustomPoint e	= (SkillCustomPoint)evt;
					PO.Skill.Object skill = _owner.get().getCurrentSkill();
					if ( skill != null )
					{
						skill.customPoint(e);
					}
				}
				break;
			case TimelineEventType.SkillEffectPoint:
				{
					SkillEffectPoint e	= evt as SkillEffectPoint;
					PO.Skill.Object skill = _owner.get().getCurrentSkill();
					if ( skill != null )
					{
						// The display interval is divided by attack speed, so split hits come
						// closer together on faster units. An interval of 0.3 at attack speed 1.5
						// becomes 0.2.
						skill.startEffect(e.EffectIndex, e.Delay, e.SplitCount, e.DisplayInterval / _owner.get().getAttackSpeed());
					}
				}
				break;
			case TimelineEventType.NextSkillPoint:
				{
					PO.Skill.Object skill	= _owner.get().getCurrentSkill();
					if ( skill != null )
						skill.enableNextSkill();
				}
				break;
			case TimelineEventType.NextSkillComboPoint:
				{
					PO.Skill.Object skill	= _owner.get().getCurrentSkill();
					if ( skill != null )
						skill.enableNextSkillCombo();
				}
				break;
			case TimelineEventType.EnableMovePoint:
				{
					PO.Skill.Object skill	= _owner.get().getCurrentSkill();
					if ( skill != null )
						skill.enableMove();
				}
				break;
			case TimelineEventType.SkillDashStop:
				{
					PO.Skill.Object skill	= _owner.get().getCurrentSkill();
					if ( skill != null )
						skill.stopDash();
				}
				break;
			// An empty PrefabName skips the event. Without Force, the effect is also skipped while
			// the owner is hidden or hidden by its LOD state; the break leaves the switch.
			case TimelineEventType.FX:
				FX fx				= (FX)evt;
				if ( !string.IsNullOrEmpty(fx.PrefabName) )
				{
					if( !fx.Force )
					{
						if( !_owner.get().IsShow() || !_owner.get().IsShow_LodState() )
						{
							break;
						}
					}

					// The same LOD level is passed to getFX_New and SetLod so that the spawned
					// asset and its LOD setting match.
					FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel( _owner, true );
					FXHelper fxHelper	= HideSingletonMB<FXContainer>.Instance.getFX_New(fx.PrefabName, lodLevel, fx.Force);
					if ( fxHelper != null )
					{
						fxHelper.SetScale( _owner.get().getScale() );
						fxHelper.SetLod(true, lodLevel);
						// When Scaled is set, every particle system under the asset runs at the
						// owner's attack speed. CalcDuration is called after the speeds change, so
						// any duration it derives from the particle systems sees the new values.
						if (fx.Scaled)//fx.Scaled 가 true면 기존 로직으로 수행.
						{
							GameObject fxAsset = fxHelper.GetFXAsset();
							if (fxAsset != null)
							{
								ParticleSystem[] fxPsArr = fxAsset.GetComponentsInChildren<ParticleSystem>();
								foreach ( ParticleSystem fxPs in fxPsArr)
								{
									// MainModule is a struct, but Unity's module structs write
									// straight through to the particle system, so setting
									// simulationSpeed on this copy takes effect.
									var main = fxPs.main;
									main.simulationSpeed = _owner.get().getAttackSpeed();
								}
							
								FXAsset_AutoDeactivator fxAD = fxAsset.GetComponent<FXAsset_AutoDeactivator>();
								if (fxAD != null)
								{
									fxAD.CalcDuration();
								}
							}
						}
						// Forced effects have every child moved to the owner's root layer, so they
						// render on the same layer as the unit.
						if( fx.Force )
						{
							Transform[] arrForceTransform = fxHelper.GetFXAsset().GetComponentsInChildren<Transform>();
							foreach( Transform tr in arrForceTransform )
							{
								tr.gameObject.layer = _owner.get().getRootGameObject().layer;
							}
						}

						// With UseSkillTarget, the effect is placed on the owner's main target. If
						// there is no valid target, the spawned effect is destroyed and the whole
						// callback returns.
						UnitRef	target			= null;
						if ( fx.UseSkillTarget )
						{
							target				= _owner.get().getMainTargetUnit();
							if ( Ref.check(target) == false )
							{
								fxHelper.destroy(false);
								return;
							}
						}
						else
						{
							target				= _owner;
						}
						
						// The offset grows with the target's actual scale. An offset of (0,1,0) on
						// a unit scaled 2 becomes (0,2,0).
						Vector3 offset			= fx.Offset * target.get().getActuallyScale();
						if ( !string.IsNullOrEmpty(fx.BoneName) )
						{
							// A bone name that cannot be resolved destroys the effect and ends the
							// callback.
							GameObject bone	= target.get().getBone((Timeline.Event)fx);
							if ( bone == null )
							{
								fxHelper.destroy(true);
								return;
							}

							// Attached effects are parented to the bone and follow it, using the
							// offset and rotation as local values. Otherwise the effect is placed
							// once in world space, with the offset rotated by the bone's rotation.
							// An offset of (0,0,1) on a bone facing world +X lands one unit along
							// +X.
							if ( fx.Attached ) 
							{
								fxHelper.setParent(bone);
								fxHelper.setOffset(offset);
								fxHelper.setRotation(Quaternion.Euler(fx.Rotation));
							}
							else
							{
								fxHelper.setPosition(bone.transform.position + bone.transform.rotation * offset);
								fxHelper.setWorldRotation(bone.transform.rotation * Quaternion.Euler(fx.Rotation));
							}
						}
						else
						{
							// Without a bone, the same attach-or-place choice uses the target's
							// root object, position and rotation.
							if ( fx.Attached ) 
							{		
								fxHelper.setParent(target.get().getRootGameObject());
								fxHelper.setOffset(offset);
								fxHelper.setRotation(Quaternion.Euler(fx.Rotation));
							}
							else
							{
								fxHelper.setPosition(target.get().getPosition() + target.get().getRotation() * offset);
								fxHelper.setWorldRotation(target.get().getRotation() * Quaternion.Euler(fx.Rotation));
							}
						}
						if ( fx.KeepRotation )
						{
							fxHelper.keepRotation();
						}
						if( fx.CharacterDirection )
						{
							//하 방향
							fxHelper.setCharDirection( target.get().getRootTransform());
						}
					}					
				}

				break;

			// Runs only while the owner is shown, and it has no Force bypass or relayering. It
			// picks one prefab from PrefabNames by the owner's item FX type and then places it
			// like an FX event.
			case TimelineEventType.ChangeFXByItem:
				if (_owner.get().IsShow())
				{
					ChangeFXByItem changeFXByItem = (ChangeFXByItem)evt;

					if (changeFXByItem.PrefabNames.Length == 0)
					{
						Logger.error("TL ChangeFXByItem Event : PrefabNames의 크기가 {0} 개 이다.", changeFXByItem.PrefabNames.Length);
						return;
					}
					
					string  prefabName = string.Empty;
					int     index = 0;
                    
					// ItemFXType.None selects index 0 and Type_02 selects index 1. Any other type
					// logs an error and ends the callback.
					switch (_owner.get().GetItemFxType())
					{
						case ItemFXType.None:
						{
							index = 0;
						}
							break;
						case ItemFXType.Type_02:
						{
							index = 1;
						}
							break;
						default:
						{
							Logger.error("TL ChangeFXByItem Event : 현제 유닛의 ItemFXType이 : {0} 이다.", _owner.get().GetItemFxType());
							return;
						}
					}
					
					// 주어진 배열 크기를 넘어 가면 리턴 처리.
					if (changeFXByItem.PrefabNames.Length < index + 1)
					{
						Logger.error("TL ChangeFXByItem Event : {0}타입인데 FXPrefab의 개수가 {1}개 이다.", _owner.get().GetItemFxType(), changeFXByItem.PrefabNames.Length);
						return;
					}
                    
					// 주어진 프리팹 이름을 가져 온다.
					prefabName = changeFXByItem.PrefabNames[index];

					if ( !string.IsNullOrEmpty(prefabName) )
					{
						FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel( _owner, true );
						// Passes false for the force flag here.
						FXHelper fxHelper	= HideSingletonMB<FXContainer>.Instance.getFX_New(prefabName, lodLevel, false );
						if ( fxHelper != null )
						{
							fxHelper.SetScale( _owner.get().getScale() );
							fxHelper.SetLod(true, lodLevel);
							if ( changeFXByItem.Scaled )
							{
								GameObject fxAsset = fxHelper.GetFXAsset();
								if (fxAsset != null)
								{
									ParticleSystem[] fxPsArr = fxAsset.GetComponentsInChildren<ParticleSystem>();
									foreach ( ParticleSystem fxPs in fxPsArr)
									{
										var main = fxPs.main;
										main.simulationSpeed = _owner.get().getAttackSpeed();
									}
							
									FXAsset_AutoDeactivator fxAD = fxAsset.GetComponent<FXAsset_AutoDeactivator>();
									if (fxAD != null)
									{
										fxAD.CalcDuration();
									}
								}
							}
						
							UnitRef		target			= null;
							if ( changeFXByItem.UseSkillTarget )
							{
								target					= _owner.get().getMainTargetUnit();
								if ( Ref.check(target) == false )
								{
									fxHelper.destroy(false);
									return;
								}
							}
							else
							{
								target					= _owner;
							}
							
							Vector3 	offset			= changeFXByItem.Offset * target.get().getActuallyScale();
							if ( !string.IsNullOrEmpty(changeFXByItem.BoneName) )
							{
								GameObject bone	= target.get().getBone((Timeline.Event)changeFXByItem);
								if ( bone == null )
								{
									fxHelper.destroy(true);
									return;
								}

								if ( changeFXByItem.Attached ) 
								{
									fxHelper.setParent(bone);
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(changeFXByItem.Rotation));
								}
								else
								{
									fxHelper.setPosition(bone.transform.position + bone.transform.rotation * offset);
									fxHelper.setWorldRotation(bone.transform.rotation * Quaternion.Euler(changeFXByItem.Rotation));
								}
							}
							else
							{
								if ( changeFXByItem.Attached ) 
								{
									fxHelper.setParent(target.get().getRootGameObject());
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(changeFXByItem.Rotation));
								}
								else
								{
									fxHelper.setPosition(target.get().getPosition() + target.get().getRotation() * offset);
									fxHelper.setWorldRotation(target.get().getRotation() * Quaternion.Euler(changeFXByItem.Rotation));
								}
							}
							if ( changeFXByItem.KeepRotation )
							{
								fxHelper.keepRotation();
							}
							if( changeFXByItem.CharacterDirection )
							{
								//하 방향
								fxHelper.setCharDirection( target.get().getRootTransform());
							}
						} 			
					}
				}
			break;
			// Spawns only when the prefab name is set, the controller does not already hold this
			// event and the owner is shown. Placement always uses the owner, never a skill target.
			case TimelineEventType.ManagedFX:
				{
					ManagedFX mfx = (ManagedFX)evt;
					if ( !string.IsNullOrEmpty(mfx.PrefabName) && false == _managedFXController.Contain(mfx) && _owner.get().IsShow())
					{
						FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel( _owner, true );
						FXHelper fxHelper	= HideSingletonMB<FXContainer>.Instance.getFX_New(mfx.PrefabName, lodLevel, mfx.Force);
						if ( fxHelper != null )
						{
							fxHelper.SetScale( _owner.get().getScale() );
							fxHelper.SetLod(true, lodLevel);
							// The effect is registered with the controller right after spawning,
							// before placement, so later Contain checks and RemoveManagedFX keys
							// can find it.
							_managedFXController.AddManagedFX(mfx, fxHelper);
							
							if( mfx.Force )
							{
								Transform[] arrForceTransform = fxHelper.GetFXAsset().GetComponentsInChildren<Transform>();
								foreach( Transform tr in arrForceTransform )
								{
									tr.gameObject.layer = _owner.get().getRootGameObject().layer;
								}
							}
						
							
							Vector3 offset	= mfx.Offset * _owner.get().getActuallyScale();
							if ( !string.IsNullOrEmpty(mfx.BoneName) )
							{
								GameObject bone	= _owner.get().getBone((Timeline.Event)mfx);
								if ( bone == null )
								{
									fxHelper.destroy(true);
									return;
								}
								
								if ( mfx.Attached ) 
								{
									fxHelper.setParent(bone);
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(mfx.Rotation));
								}
								else
								{
									fxHelper.setPosition(bone.transform.position + bone.transform.rotation * offset);
									fxHelper.setWorldRotation(bone.transform.rotation * Quaternion.Euler(mfx.Rotation));
								}
							}
							else
							{
								if ( mfx.Attached ) 
								{
									fxHelper.setParent(_owner.get().getRootGameObject());
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(mfx.Rotation));
								}
								else
								{
									fxHelper.setPosition(_owner.get().getPosition() + _owner.get().getRotation() * offset);
									fxHelper.setWorldRotation(_owner.get().getRotation() * Quaternion.Euler(mfx.Rotation));
								}
							}
							if ( mfx.KeepRotation )
							{
								fxHelper.keepRotation();
							}
						}
					}
				}
				break;
				
			case TimelineEventType.RemoveManagedFX:
				{
					RemoveManagedFX r = (RemoveManagedFX)evt;
					// Hands the event's RemoveKey to the controller, which decides what matches
					// and is removed.
					_managedFXController.Check(r.RemoveKey);
				}
				break;
				
			// Shakes the camera only when a World exists, the owner is the local player's hero, a
			// valid main hero and a CameraAnchor exist, and the main hero is within ApplyDist.
			case TimelineEventType.Shake:
				{
					Shake e = (Shake)evt;
					// 월드가 없으면 리턴
					if ( SingletonMB<World>.Instance == null )
					{
						return;
					}

					// 내 영웅만? 
					if (SingletonMB<World>.Instance.isMyHero(_owner)==false)
					{
						return;
					}

					HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
					if (Ref.check(mainHero) == false)
						return ;
						
					if (SingletonMB<CameraAnchor>.Instance==null)
					{
						return;
					}
					Vector3 diff = mainHero.get().getPosition() - _owner.get().getPosition();
					// Squared lengths are compared to avoid a square root. An ApplyDist of 10
					// allows a sqrMagnitude up to 100.
					if (diff.sqrMagnitude <= e.ApplyDist*e.ApplyDist)
						SingletonMB<CameraAnchor>.Instance.shake(e.Priority, e.MinPower, e.MaxPower, e.Speed, e.MinRotatePower, e.MaxRotatePower, e.RotateSpeed, e.Time, e.StopTime);
				}
				break;
			case TimelineEventType.ShakeByPrefab:
				{
					ShakeByPrefab e = (ShakeByPrefab)evt;
					// 월드가 없으면 리턴
					if ( SingletonMB<World>.Instance == null )
					{
						return;
					}

					// 내 영웅만? 
					if ( !e.Force && !SingletonMB<World>.Instance.isMyHero(_owner))
					{
						return;
					}

					HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
					if (Ref.check(mainHero) == false)
						return ;
						
							if (SingletonMB<CameraAnchor>.Instance==null)
					{
						return;
					}
					Vector3 diff = mainHero.get().getPosition() - _owner.get().getPosition();
					if (diff.sqrMagnitude <= e.ApplyDist*e.ApplyDist)
					{
						// Takes the shake parameters from shake data looked up by prefab name. If
						// there is no data, there is no shake.
						CameraShakeData data =HideSingletonMB<CameraShakeContainer>.Instance.getData(e.PrefabName);
                            
						if (data != null)
                            SingletonMB<CameraAnchor>.Instance.shake(data);
					}							
				}
				break;

			// FOV zoom is started only for the local player's hero and only when a CameraAnchor
			// exists.
			case TimelineEventType.FOVZoomByPrefab:
				{
					FOVZoomByPrefab e = (FOVZoomByPrefab)evt;

					// 월드가 없으면 리턴
					if ( SingletonMB<World>.Instance == null )
					{
						return;
					}

					// 내 영웅만? 
					if ( false == SingletonMB<World>.Instance.isMyHero(_owner) )
					{
						return;
					}

					if (SingletonMB<CameraAnchor>.Instance == null)
					{
						return;
					}

					SingletonMB<CameraAnchor>.Instance.StartFOVZoom( e.PrefabName );

				}
				break;

			case TimelineEventType.ChangeTimeScaleByPrefab:
				{
					ChangeTimeScaleByPrefab e = (ChangeTimeScaleByPrefab)evt;

					// The time scale data is looked up before the World and hero checks. A missing
					// entry ends the callback even for the local hero.
					TimeScaleData data = HideSingletonMB<TimeScaleDataContainer>.Instance.getData(e.PrefabName);
					if (data == null)
						return;

					// 월드가 없으면 리턴
					if (SingletonMB<World>.Instance == null)
					{
						return;
					}

					// 내 영웅만? 
					if (false == SingletonMB<World>.Instance.isMyHero(_owner))
					{
						return;
					}
					
					SingletonMB<TimeScaleManager>.Instance.SetTimeScale( data );
				}
				break;
				
			case TimelineEventType.LightEffectByPrefab:
				{
					LightEffectByPrefab e = (LightEffectByPrefab)evt;

					if (SingletonMB<World>.Instance!=null)
					{
						LightEffector effector = SingletonMB<World>.Instance.getLightEffector();
						if (effector!=null)
						{
							LightEffectData data = HideSingletonMB<LightEffectDataContainer>.Instance.getData(e.PrefabName);
							
							if (data != null)
							{
								// The light effect is placed at the owner's position plus the
								// event offset rotated by the owner's rotation, so the offset
								// follows the unit's facing.
								Vector3 rotatedOffset = _owner.get().getRotation() * e.Offset;
								effector.startLightEffect(data, _owner.get().getPosition() + rotatedOffset);									
							}
						}						                                            									
					}
				}
				break;

			case TimelineEventType.Sound:
				{
					Sound e = (Sound)evt;
					// The sound is attached to the owner's root object. The last argument is the
					// negation of PlayInCutScene.
					SoundHelper sound = SoundHelper.startSound(e.PrefabName, _owner.get().getRootGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);
					
					UnitState state = _owner.get().getCurrentState();
					// When the owner is in an Emotion state, the started sound is passed to that
					// state through a PlaySound message.
					if ( state.ThisType == UnitState.Type.Emotion )
						state.message(UnitState.Message.PlaySound, sound);
				}
				break;
			case TimelineEventType.LocalizedSound:
				{
					LocalizedSound e = (LocalizedSound)evt;
					// The sound code from Options for timeline sounds is appended to the prefab
					// name to pick the localized clip.
					SoundHelper sound = SoundHelper.startSound(e.PrefabName + Options.GetSoundCode(Options.SoundCodeType.Timeline), _owner.get().getRootGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);
				}
				break;
			case TimelineEventType.LocalizedRandomSound:
				{
					LocalizedRandomSound e = (LocalizedRandomSound)evt;
					// Builds a same-length array with each name suffixed by the timeline sound
					// code. An empty name list gives an empty array.
					string[] localizedSoundasArr = new string[e.PrefabName.Length];
					for (int nIndex = 0; nIndex < localizedSoundasArr.Length; ++nIndex)
					{
						localizedSoundasArr[nIndex] = e.PrefabName[nIndex] + Options.GetSoundCode(Options.SoundCodeType.Timeline);
					}
					SoundHelper sound = SoundHelper.startRandomSound(localizedSoundasArr, _owner.get().getRootGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);					
				}
				break;
			case TimelineEventType.RandomSound:
				{
					RandomSound e = (RandomSound)evt;
					SoundHelper sound = SoundHelper.startRandomSound(e.PrefabNames, _owner.get().getRootGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);
				}
				break;

			case TimelineEventType.LaunchProjectileForSkill:
				{
					// 볼트 발사자는 타겟스킬을 갖고 있는 스킬같아야 한다.
					PO.Skill.Object skill = _owner.get().getCurrentSkill();
					if (skill != null)
					{
						skill.launchProjectile(evt as LaunchProjectileForSkill);
					}
				}
				break;
			case TimelineEventType.FootstepSound:
				// Footstep handling is left entirely to SoundHelper, which receives the event and
				// the owner.
				SoundHelper.StartFootstepSound((FootstepSound)evt, _owner);
				break;
				
			case TimelineEventType.DecalByPrefab:
				{
					DecalByPrefab e = (DecalByPrefab)evt;
					if (!string.IsNullOrEmpty(e.PrefabName))
					{
						// The decal is placed at the owner's position plus the event offset
						// rotated by the owner's facing.
						Decal decal = Singleton<DecalManager>.Instance.Create(e.PrefabName);
						Vector3 pos = _owner.get().getPosition() + _owner.get().getRotation() * e.Offset;
						decal.SetPosition(pos);
					}
				}
				break;
			case TimelineEventType.ShowSubMesh:
				{
					ShowSubMesh e = (ShowSubMesh)evt;
					// Shows the child transform that FindInChild returns for SubMeshName under the
					// owner's root. A missing root or child does nothing.
					if (!string.IsNullOrEmpty(e.SubMeshName))
					{
						Transform rootTm = _owner.get().getRootTransform();
						if (rootTm == null)
						{
							break;
						}
						else
						{
							Transform subMeshTm = rootTm.FindInChild(e.SubMeshName);
							if (subMeshTm != null)
							{
								subMeshTm.gameObject.SetActive(true);
							}
						}
					}
				}
				break;
			case TimelineEventType.HideSubMesh:
				{
					HideSubMesh e = (HideSubMesh)evt;
					// Hides the matching child under the owner's root; a missing root or child
					// does nothing.
					if (!string.IsNullOrEmpty(e.SubMeshName))
					{
						Transform rootTm = _owner.get().getRootTransform();
						if (rootTm == null)
						{
							break;
						}
						else
						{
							Transform subMeshTm = rootTm.FindInChild(e.SubMeshName);
							if (subMeshTm != null)
							{
								subMeshTm.gameObject.SetActive(false);
							}
						}
					}
				}
				break;
				
			case TimelineEventType.DodgeStartPoint:
				{
					PO.Skill.Object skill = _owner.get().getCurrentSkill();
					if (skill != null)
						skill.enableDodge();
				}
				break;
			case TimelineEventType.DodgeEndPoint:
				{
					PO.Skill.Object skill = _owner.get().getCurrentSkill();
					if (skill != null)
						skill.disableDodge();
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Handles FX, FootstepSound, Sound, RandomSound, ManagedFX and RemoveManagedFX for a ride
	/// object and ignores other types. There is no owner check before the switch; each case checks
	/// the rider unit from GetOwner only where it needs it, and the sound cases do not check it.
	/// </summary>
	public class TimelineEventHandler_Ride : TimelineEventHandler
	{
		RideObject _owner;

		public	TimelineEventHandler_Ride(RideObject owner)
		{
			_owner				= owner;
		}

		public override void callback(Timeline.Event evt)
		{
			switch ( (TimelineEventType)evt.Type )
			{			
			case TimelineEventType.FX:
				{
					FX fx	= (FX)evt;
					if ( !string.IsNullOrEmpty(fx.PrefabName) )
					{
						UnitRef	owner	= _owner.GetOwner();
						// The rider must be valid and shown. Unlike the unit handler, Force does
						// not bypass this check.
						if ( false==Ref.check(owner) || !owner.get().IsShow() )
							break;
						
						FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel( _owner == null ? null : _owner.GetOwner(), true );
						FXHelper fxHelper	= HideSingletonMB<FXContainer>.Instance.getFX_New(fx.PrefabName, lodLevel, fx.Force);
						if ( fxHelper != null )
						{
							// Scale comes from the ride object's localScale.x alone. An offset of
							// (0,2,0) with localScale.x 1.5 becomes (0,3,0).
							fxHelper.SetScale( _owner.GetRideGameObject().transform.localScale.x );
							fxHelper.SetLod(true, lodLevel);
							Vector3 offset = fx.Offset * _owner.GetRideGameObject().transform.localScale.x;
							if (!string.IsNullOrEmpty(fx.BoneName))
							{
								// The bone is found by name under the ride object through
								// Utility.findChild, not through a unit's getBone.
								GameObject bone = Utility.findChild(_owner.GetRideGameObject(), fx.BoneName);
								if (bone == null)
								{
									fxHelper.destroy(true);
									return;
								}
								
								if (fx.Attached)
								{
									fxHelper.setParent(bone);
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(fx.Rotation));
								}
								else
								{
									fxHelper.setPosition(bone.transform.position + bone.transform.rotation * offset);
									fxHelper.setWorldRotation(bone.transform.rotation * Quaternion.Euler(fx.Rotation));
								}
							}
							else
							{
								// Without a bone, the effect is attached to or placed at the ride
								// object's transform.
								if (fx.Attached)
								{
									fxHelper.setParent(_owner.GetRideGameObject());
									fxHelper.setOffset(offset);
									fxHelper.setRotation(Quaternion.Euler(fx.Rotation));
								}
								else
								{
									fxHelper.setPosition(
										_owner.GetRideGameObject().transform.position + _owner.GetRideGameObject().transform.rotation * offset);
									fxHelper.setWorldRotation(_owner.GetRideGameObject().transform.rotation * Quaternion.Euler(fx.Rotation));
								}
							}
							if (fx.KeepRotation)
							{
								fxHelper.keepRotation();
							}
							if (fx.CharacterDirection)
							{
								//하 방향
								fxHelper.setCharDirection(_owner.GetRideGameObject().transform);
							}
						}
					}
				}
				break;
			case TimelineEventType.FootstepSound:
				{
					UnitRef owner = _owner.GetOwner();
					if ( false==Ref.check(owner) || !owner.get().IsShow() )
						break;
						
					SoundHelper.StartFootstepSound((FootstepSound)evt, owner);
				}
				break;
			case TimelineEventType.Sound:
			{
				Sound e = (Sound)evt;
				// Sounds play on the ride object itself. Unlike the unit handler, no Emotion-state
				// message is sent.
				SoundHelper.startSound(e.PrefabName, _owner.GetRideGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);
			}
				break;
			case TimelineEventType.RandomSound:
			{
				RandomSound e = (RandomSound)evt;
				SoundHelper.startRandomSound(e.PrefabNames, _owner.GetRideGameObject(), Vector3.zero, e.AllowShortCyclePlay, e.AudioDuckingRatio, !e.PlayInCutScene);
			}
			break;
			case TimelineEventType.ManagedFX:
			{
				ManagedFX mfx = (ManagedFX)evt;
				if ( !string.IsNullOrEmpty(mfx.PrefabName) )
				{
					UnitRef	owner = _owner.GetOwner();
					if ( false==Ref.check(owner) )
						break;
						
					// Managed effects are registered with the rider unit's own controller from
					// GetManagedFXController, and an event already present there is skipped.
					var manager = owner.get().GetManagedFXController();
					if (manager.Contain(mfx))
						break;
					
					FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel( owner, true );
					FXHelper fxHelper	= HideSingletonMB<FXContainer>.Instance.getFX_New(mfx.PrefabName, lodLevel, mfx.Force );
					if ( fxHelper != null )
					{
						fxHelper.SetScale( owner.get().getScale() );
						fxHelper.SetLod(true, lodLevel);
						
						manager.AddManagedFX(mfx, fxHelper);
						
						// Placement and scale use the rider unit, not the ride object as in the FX
						// case.
						Vector3 offset	= mfx.Offset * owner.get().getActuallyScale();
						if ( !string.IsNullOrEmpty(mfx.BoneName) )
						{
							GameObject bone	= owner.get().getBone((Timeline.Event)mfx);
							if ( bone == null )
							{
								fxHelper.destroy(true);
								return;
							}
						
							if ( mfx.Attached ) 
							{
								fxHelper.setParent(bone);
								fxHelper.setOffset(offset);
								fxHelper.setRotation(Quaternion.Euler(mfx.Rotation));
							}
							else
							{
								fxHelper.setPosition(bone.transform.position + bone.transform.rotation * offset);
								fxHelper.setWorldRotation(bone.transform.rotation * Quaternion.Euler(mfx.Rotation));
							}
						}
						else
						{
							if ( mfx.Attached ) 
							{
								fxHelper.setParent(owner.get().getRootGameObject());
								fxHelper.setOffset(offset);
								fxHelper.setRotation(Quaternion.Euler(mfx.Rotation));
							}
							else
							{
								fxHelper.setPosition(owner.get().getPosition() + owner.get().getRotation() * offset);
								fxHelper.setWorldRotation(owner.get().getRotation() * Quaternion.Euler(mfx.Rotation));
							}
						}
						if ( mfx.KeepRotation )
						{
							fxHelper.keepRotation();
						}
					}
				}
				break;
			}
			case TimelineEventType.RemoveManagedFX:
			{
				// Removal goes through the rider unit's controller, so this works only while the
				// rider is valid.
				UnitRef owner = _owner.GetOwner();
				if (Ref.check(owner))
				{
					RemoveManagedFX r = (RemoveManagedFX) evt;
					owner.get().GetManagedFXController().Check(r.RemoveKey);
				}
			}
			break;	
			}
		}
	}
}
