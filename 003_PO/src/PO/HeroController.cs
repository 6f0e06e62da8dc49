using PO.Skill;
using PO.UI;
using PO.Network;
using PO.Logic;
using PParam3;
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using System.Linq;
using SkillProperty = PO.Skill.Property;
using SkillObject = PO.Skill.Object;
using SkillPropertyContainer = PO.Skill.PropertyContainer;
using Synchronizer = PO.Network.Synchronizer;

namespace PO
{
	/// <summary>
	/// Drives one controlled hero unit through a local control state (Idle, Move, Jump, Approach,
	/// SpecialMove, Research, Disabled) that is kept separate from the unit's own state type; most
	/// transitions also send a matching WorldSync message so the server sees the same start and
	/// stop pairs.
	/// </summary>
	public class HeroController : Singleton<HeroController>
	{
		#region 공개 프로퍼티

		public Vector3 MoveDirection { get; private set; }
		public bool PrepareResearching
		{
			set { _prepareResearching = value; }
			get { return _prepareResearching; }
		}

		#endregion
		#region 멤버 변수

		private UnitRef _controll_unit;
		private MoveAgent _move_agent;

		private Vector3								_jump_direction				= Vector3.zero;

		private State								_state						= State.Idle;

		private bool								_enabled					= true;

		private Controller							_moveController				= Controller.None;
		private Controller							_battleController			= Controller.None;

		private List<SkillProperty>					_normal_attack_skill_list	= new List<SkillProperty>();
		private bool								_started_normal_attack		= false;
		private bool								_finishing_normal_attack	= false;
		private float								_finishing_normal_attack_time	= 0;
		private SkillProperty						_normal_attack_skill		= null;

		// 스킬 캐스팅 처리에 사용되는 정보 : 스킬 사용 시, 거리가 멀면 다가가는 처리에서 참조한다.
		private CastingInfo							_reserved_casting_info		= null;
		private SkillProperty						_reserved_skill_property	= null;

		// 다가가는 방식. (예전에는 노멀 -> 대쉬의 한개의 스텝만 존재했다. 그러나 스토리 5장에서 심연의 여왕 몬스터가 이속 100이상의 특수한 이동을 하기 시작할때
		// 원래 이동속도는 100% 리필되지만 대쉬공격할 타이밍이 와도 서버에서는 특수 공격중이여서 다가가기 공격을 할수없다.
		// 그래서 NevMesh로 몬스터의 최신 좌표를 따라가는 반복처리를 추가함.
		private ApproachStep						_approach_step				= ApproachStep.None;	
		private float								_approach_dash_cooltime		= 0;
		private float								_approach_dist				= 0;

		private UnitStateData_Approach				_approach_data				= new UnitStateData_Approach();
		private Vector3								_approach_dest				= Vector3.zero;
		private Vector3								_approach_direction			= Vector3.zero;
		private Vector3								_approach_last_pos			= Vector3.zero;

		private SpecialMove							_special_move_object		= null;

		private float								_itemQuickslot_autoUse_timer	= 0.0f;

		private float								_remainAutoRideChckTime = 0.0f;

		private bool								_prepareResearching = false;

		//특정 조건 시간 리셋용
		private float								_autoReturnStartTime = 0.0f;

		private bool								_enableMove = true;

		private static QuickslotID					_reserved_QuickslotID = QuickslotID.None;



		private WigBattleController					_wigBattleController = null;
		private WigItemQuickslot					_wigItemQuickslot = null;
		private WigMainMenu							_wigMainMenu = null;


		private bool								_nowInfinityTower = false;

		#endregion
		#region 상수

		public enum ApproachStep
		{
			None	= 0,
			Normal,	// 일부러 1로 해둔 것임
			Dash,	// 일부러 2로 해둔 것임
		}

		public enum Controller
		{
			None = 0,
			Manual,
			Auto,
		}

		public enum State
		{
			Idle = 0,
			Move,
			Jump,
			Approach,
			SpecialMove,
			Research,
			Disabled,
		}

		#endregion
		#region 초기화 / 리셋

		public void Init()
		{
			// 퀵슬롯 입력 처리
			QuickslotButton.Pressed = _pressedQuickslot;
			QuickslotButton.Released = _releasedQuickslot;

			// 아이템 퀵슬롯 입력 처리
			ItemQuickslotButton.Pressed = UseItemFromQuickslot;
			ItemQuickslotButton.LongPressed = LinkItemQuickSlot;
		}

		public void Reset(bool mainHero = true)
		{
			if(Singleton<PO.UI.Manager>.Instance.UIBase == null)
			{
				Logger.error("히어로 컨트롤러를 리셋 했는데 UIBase = null 인 상태이다.");
				return;
			}

			_wigBattleController = SingletonMB<World>.Instance.getMainUI().WigBattleController;
			if(mainHero == true)
			{
				_wigItemQuickslot = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
				_wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			}

			_reserved_QuickslotID = QuickslotID.None;
			_wigBattleController.SetReservedSlot(_reserved_QuickslotID);

			_nowInfinityTower = SingletonMB<World>.Instance.CurrentInifinityTower();
		}

		#endregion
		#region 로직

		public void update(float elapsed_time)
		{
			if(SingletonMB<World>.Instance.NowPlaying == false)
				return;

			// The dash cooldown ticks even while disabled or dead, so it keeps expiring in real
			// time regardless of control state.
			_updateApproachDashCooltime(elapsed_time);

			// 비활성화시키면 캐릭터가 몬스터쪽을 바라보는 문제 발생시킨다.
			if (_enabled == false && _state != State.Disabled)
			{
				disable();
				return;
			}

			if (Ref.check(_controll_unit) == false)
				return;

			Unit unit = _controll_unit.get();
			// While dead, the reserved slot is pushed to the UI once and then cleared, so a
			// reservation does not survive death.
			if (unit.isCorpse() == true)
			{
				if(_wigBattleController != null)
				{
					_wigBattleController.SetReservedSlot(_reserved_QuickslotID);
					_reserved_QuickslotID = QuickslotID.None;
				}
				return;
			}

			// The special move object is created in setControllUnit, so update assumes a
			// controlled unit was set before it first runs with a live unit.
			if (_special_move_object.isStarted() == true && _state != State.SpecialMove)
			{
				// 특수이동이 있을때
				_special_move_object.stop();
				WorldSync.sendSpecialMoveStop();
			}

			_updateItemQuickslotAutoUse(elapsed_time);

			switch (_state)
			{
				case State.Idle:

					SingletonMB<CameraAnchor>.Instance.stopRotate();

					break;

				case State.Move:		// 초당 이동할 수 있는 최단거리는 무조건 계산한 이동량보더 같거나 많이 이동해야 한다.

					if (unit.getStateType() == UnitState.Type.Emotion)
						unit.setState(UnitState.Type.Move, true);

					if (_moveController == Controller.Auto)
					{
						Vector3 final_dir = unit.getMoveAgent().getDesiredVelocity();
						final_dir.y = 0;
						unit.setDirection(final_dir.normalized, true);

						// Auto movement retries mounting every AUTO_RIDE_TIME seconds; the timer
						// is reset in Move_ByAuto whenever control switches to Auto.
						_remainAutoRideChckTime -= elapsed_time;
						if (_remainAutoRideChckTime < 0f)
						{
							_remainAutoRideChckTime = SharedConstants.AUTO_RIDE_TIME;
							PO.Logic.Ride.TryLoadRide();
						}
					}
					else
					{
						_move_agent.moveToDir(this.MoveDirection);
						unit.setDirection(this.MoveDirection, false);
					}

					break;

				case State.Jump:
					// The jump ends when the move agent reports it has landed; a held direction
					// resumes Move at normal speed, otherwise both jump stop and move stop are
					// sent.
					if (_move_agent.isNowJumping() == false)
					{
						// 점프가 끝났을때 입력된 이동방향이 있는지 확인하고 있으면 이동상태로 전환함
						if (this.MoveDirection.sqrMagnitude != 0)
						{
							_state = State.Move;
							_move_agent.setSpeed(unit.getMoveSpeed());
							unit.setState(UnitState.Type.Move, false);
							WorldSync.sendJumpStop();
							return;
						}
						else
						{
							_move_agent.stop();
							SetIdle();
							unit.setState(UnitState.Type.Idle, false);
							WorldSync.sendJumpStop();
							WorldSync.sendMoveStop();
							return;
						}
					}
					else
					{
						// 캐릭터가 이동중일때 애니메이션만 이동으로 만들어 주어 뛰는 것처럼 만들기 위함
						// 자동조종에서는 예약된 이동값이 없기 때문
						if (_moveController != Controller.Auto)
						{
							_move_agent.moveToDir(_jump_direction);
							unit.setDirection(this.MoveDirection, false);
						}
					}
					break;

				case State.Approach:
					{
						if (!Ref.check(_reserved_casting_info.ClosestEnemy))
						{
							_move_agent.stop();
							SetIdle();
							unit.setState(UnitState.Type.Idle, false);
							WorldSync.sendMoveStop();
							return;
						}

						// If something else changed the unit out of Approach (a hit or stun), only
						// the controller state is reset; the unit state is left as is.
						if (unit.getStateType() != UnitState.Type.Approach)
						{
							SetIdle();
							return;
						}

						Vector3 diff = _reserved_casting_info.ClosestEnemy.get().getPosition2D() - unit.getPosition2D();
						float distance_sqr = diff.sqrMagnitude;

						Vector3 approach_diff = _approach_dest - unit.getPosition2D();
						float approach_distance_sqr = approach_diff.sqrMagnitude;

						float enemy_radius = _reserved_casting_info.ClosestEnemy.get().getRadius();
						float hero_radius = unit.getRadius();

						// Contact distance adds both radii and a 0.1 margin to the skill's max
						// range, so range is measured edge to edge. Example: range 2.0, enemy
						// radius 0.5, hero radius 0.4 gives 3.0, compared against squared distance
						// 9.0.
						float contact_distance = _reserved_skill_property.AttackMaxDist + enemy_radius + hero_radius + 0.1f;
						//관통처리를 위해서 대쉬이동일때는 몹의 위치를 추적하지않기때문에 targetpos도 체크해준다.
						if (distance_sqr <= (contact_distance * contact_distance) || (IsDashApproach() && approach_distance_sqr <= (contact_distance * contact_distance)))
						{
							if (IsDashApproach())
								WorldSync.sendApproachStop(unit.getPosition());

							// 사용할 스킬의 조건에 따른 목표와의 거리가 가까워졌을때, 스킬을 사용한다.
							_move_agent.stop();
							SetIdle();
							// The reserved skill is executed here, after the approach, not when it
							// was requested; execution, process type, charge check and server
							// start follow the same order as a direct cast.
							SkillObject skill_from_approach = Executor.execute(_controll_unit, _reserved_casting_info, _reserved_skill_property, false);
							_setupSkillProcessType(skill_from_approach);

							UseSecondarySkillCheck(skill_from_approach.getID());
							RefreshUI.RefreshSkillChargeUI();

							WorldSync.sendHeroSkillStart(_reserved_casting_info.ClosestEnemy, skill_from_approach.getID(), _reserved_skill_property.getSequentialAniIndex(), unit.getPosition(), unit.getDirection());

							// 다가가서 스킬을 사용하는 스킬의 종류에 따른 처리
							if (_reserved_skill_property.IsNormalAttack == true)
							{
								// For a normal attack, a true return means the combo sequence
								// wrapped, so a new normal attack skill is chosen.
								if (_normal_attack_skill.setNextSequentialAniIndex())
									_normal_attack_skill = _choiceNormalAttack();
							}
							else
							{
								// Skills other than normal attacks clear their reservation and
								// force the normal attack off so it does not chain after the
								// approached skill.
								if (_reserved_QuickslotID > 0)
								{
									_reserved_QuickslotID = QuickslotID.None;
									if (_wigBattleController != null) _wigBattleController.SetReservedSlot(_reserved_QuickslotID);
								}
								finishNormalAttack(true);	// 다가가는 스킬 처리 후, 즉시 일반 공격을 끄는 처리
							}
						}
						else
						{
							// 목표 주변으로 접근하는 처리
							unit.setDirection(diff.normalized, false);
							_approach_last_pos = unit.getPosition2D();

							if (_approach_step == ApproachStep.Normal)
							{
								// Dash is only tried while its cooldown is over and when the dash
								// trigger distance exceeds the skill's minimum range; otherwise
								// the path-following branch below is used.
								if (_isEnableApproachDash() && Config.DashToTargetCheckDist > _reserved_skill_property.AttackMinDist)
								{
									// Normal 방식
									float to_target_dash_dist = Config.DashToTargetCheckDist + enemy_radius + hero_radius + 0.1f;
									// This uses the distance to the stored destination, not the
									// live enemy position, to decide when to convert to dash.
									if (approach_distance_sqr <= (to_target_dash_dist * to_target_dash_dist))
									{
										// "대쉬 패킷 보내기"
										if (unit.getStateType() == UnitState.Type.Research)
										{
											CancelResearch();
										}

										// 서버부하감소를 위해 강제로 탈것 탑승 해제
										if(_controll_unit.asHero().get().GetRideMode() == UnitState.RideMode.On)
										{
											// 장착해제시킬 탈것 정보를 다시 가져와야 한다...
											if(SingletonMB<World>.Instance.isMyHero(_controll_unit) == true)
											{
												Shared.RideData findeedRide = Singleton<Account>.Instance.RideContainer.EquippedRideData;
												if(findeedRide != null)
												{
													PO.Logic.Ride.ReqUnLoadRideImmediate(findeedRide.Idx);
												}
											}
											else
											{
												//서버에서는 올라간 탈것의 정보를 알고있으므로 정보 지워주고 EquipModel 만 지워주면 됨
												PO.Logic.Ride.UnLoadRide(_controll_unit, true);
											}
										}

										_move_agent.setSpeed(Config.DashSpeed);

										// 유닛에게 접근방식을 Dash로 변경하도록 명령
										UnitState_Approach state_approach = unit.getCurrentState<UnitState_Approach>();
										// Step, packet and cooldown change only if the unit really
										// is in the approach state, so controller and unit cannot
										// disagree about dashing.
										if (state_approach != null)
										{
											state_approach.message(UnitState.Message.Approach_ConvertDash);
											_approach_step = ApproachStep.Dash;
											WorldSync.sendApproachConvertDash();
											_startApproachDashCooltime();
										}
									}
									else
									{
										// 접근하는 중 이동이 멈추었을때, 연속공격을 하는 버그 대응.
										if(_move_agent.getState() == MoveAgent.State.Staying)
										{
											_move_agent.stop();
											SetIdle();
											unit.setState(UnitState.Type.Idle, false);
											WorldSync.sendMoveStop();
										}
									}
								}
								else
								{
									Vector3 pos = _reserved_casting_info.ClosestEnemy.get().getPosition2D();
									Vector3 pos_target_y_zero = pos;
									pos_target_y_zero.y = 0;

									float dist = Vector3.Distance(_controll_unit.get().getPosition2D(), pos_target_y_zero);
									// Zero marks "no reference distance yet". While the gap
									// shrinks the best distance is kept, and once it stops
									// shrinking a fresh path to the enemy's current position is
									// built, which handles fast-moving targets.
									if (_approach_dist == 0)
										_approach_dist = dist;		// 거리값 리얼타임 비교를 위해서 대입
									else
									{
										if (dist < _approach_dist)	// 가까워지는 상황에서는 갱신
											_approach_dist = dist;
										else
										{
											// The target height is taken from the navigation
											// surface so the path is not aimed at a point off the
											// mesh.
											Vector3 target_y = new Vector3(pos.x, Utility.getHeightOnNavi(pos.x, pos.z), pos.z);	// 몬스터의 하늘에서 지형으로 떨어지는 문제 대응(몬스터가 맵 서버의 nav로부터 떨어져 있는 상황 발생하지 않도록)
											NavMeshPath path = _move_agent.calculatePath(target_y);
											if (path == null)
											{
												ForceStop();
												return;
											}

											_move_agent.moveFrom(path);
											_approach_dist = 0;
										}
									}
								}
							}
							else
							{
								// In dash the facing follows the actual displacement since last
								// frame rather than the enemy direction.
								Vector3 temp_diff = unit.getPosition2D() - _approach_last_pos;
								unit.setDirection(temp_diff.normalized, false);
								_approach_last_pos = unit.getPosition2D();

								// 이동속도 이슈로 다가가지지 않는 경우 대응
								if (_move_agent.getState() != MoveAgent.State.MovingFromPathData)
								{
									// 다가가는 특수이동 처리
									if (unit.getStateType() == UnitState.Type.Research)
										CancelResearch();

									NavMeshPath path = _move_agent.calculatePath(_reserved_casting_info.ClosestEnemy.get().getPosition());
									if (path == null)
									{
										Logger.error("Approach Path가 안나왔다(정지 시킴)");
										_move_agent.stop();
										SetIdle();
										unit.setState(UnitState.Type.Idle, false);
										WorldSync.sendMoveStop();
										break;
									}
									if (path.status == NavMeshPathStatus.PathComplete)
									{
										_move_agent.moveFrom(path);
									}
									else
									{
										// 도달 가능한 위치가 없는 경우. 경로찾기 예외처리 (멈추는 처리)
										_move_agent.stop();
										SetIdle();
										unit.setState(UnitState.Type.Idle, false);
										WorldSync.sendMoveStop();
									}
								}
							}
						}
					}
					break;

				case State.SpecialMove:
					if (_special_move_object.isFinished() == true)
					{
						if (this.MoveDirection.sqrMagnitude != 0)
						{
							_state = State.Move;
							unit.setState(UnitState.Type.Move, false);
							WorldSync.sendSpecialMoveStopAndMove();
						}
						else
						{
							SetIdle();
							unit.setState(UnitState.Type.Idle, false);
							WorldSync.sendSpecialMoveStop();
						}
					}
					else
					{
						_special_move_object.update(elapsed_time);
					}
					break;

				case State.Research:
					if (unit.getStateType() == UnitState.Type.Skill)		// 탐색중 스킬을 시전하면 소유 유닛의 상태는 Skill 상태가 되지만
						SetIdle();							// Idle에서 처리하지 않도록 실질적 제어 상태를 변경한다.
					break;		
			}
			
			// 자동이동, 수동이동, 점프중 조작을 못했을때...
			if (_state != State.Approach)
			{
				Auto.Object autoObj = SingletonMB<World>.Instance.AutoPlayManager.GetAutoPlay();
				if (autoObj != null && autoObj.IsEnabled() == true)
				{
					if (unit != null)
					{
						var targetUnit = unit.getMainTargetUnit();
						if (Ref.check(targetUnit))
							_normalAttack(elapsed_time);
					}
				}
				else
				{
					_normalAttack(elapsed_time);
				}
			}

			// 돌아오는 카메라 처리
			// 주인공 유닛이 장전 상태일때만 전투중인지 체크한다.
			if (unit.getBattleStance() == BattleStance.Battle
				&& unit.getBattleStanceTimer() >= Config.BattleStanceTime)
			{
				unit.setBattleStance(BattleStance.Normal);
				WorldSync.sendChangedStanceBattleToNormal();
			}

			CameraAutoReturn(this.MoveDirection, unit.getDirection(), false);
			
		}

		private void _setupSkillProcessType(SkillObject skill)
		{
			bool infinityTower = SingletonMB<World>.Instance.CurrentInifinityTower();

			// PVP의 경우 로컬에서 스킬 사용 이펙트가 나오지만, 타격 처리는 서버에서 받아서 공격 중 사망만 로컬 샷 이펙트 후에 나오도록 처리한다.
			if ((Main.PlayWithoutServer == true || SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.PVP_Single)||infinityTower)
			{
				skill.setEffectProcessType(SkillObject.EffectProcessType.Self);
			}
			else
			{
				skill.setEffectProcessType(SkillObject.EffectProcessType.Server);
				skill.delegateTargetCollecting();
			}
		}

		public void lateUpdate(float elapsed_time)
		{
		}

		public void SetIdle()
		{
			_state = State.Idle;
		}

		#endregion
		#region 이벤트

		// 하나의 컨트롤 유닛에 컨트롤러가 붙고 컨트롤러 이벤트에 의해 유닛이 제어된다.
		public void setControllUnit(UnitRef target_unit)
		{
			_controll_unit = target_unit;
			Unit control_unit = _controll_unit.get();

			_move_agent = control_unit.getMoveAgent();

			// The unit's PParamID is treated as a hero ID. Mages get a teleport special move and
			// all other heroes an animation one.
			PParamData_One._ID_Hero heroPParamID = (PParamData_One._ID_Hero)control_unit.PParamID;
			if (heroPParamID == PParamData_One._ID_Hero.H_Mage)
			{
				// 마법사의 경우 순간이동 특수이동을 사용
				_move_agent.attachSpecialMove(SpecialMove.Type.Teleport, _controll_unit, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			else
			{
				_move_agent.attachSpecialMove(SpecialMove.Type.Animation, _controll_unit, Config.SpecialMoveDist, Config.SpecialMoveSpeed);
			}
			_special_move_object = _move_agent.getSpecialMove();

			RefreshUI.RefreshSkillChargeUI();

			// Charging the secondary skill on hits happens only outside Multi network mode, only
			// for this unit's casts, and only for skills bound to a quickslot; charging stops once
			// the secondary skill becomes usable.
			Singleton<MessageCenter>.Instance.Add<Message_HeroSkill_Hit>(
			(sender, msg) => /// ----- 수신
			{
				SkillPropertyContainer skillPC = SingletonMB<World>.Instance.getSkillPropertyContainer(heroPParamID);
				if (skillPC == null)
					return;

				// 원거리 극복 이동 사용가능하면 리턴
				if (skillPC.UseableSecondarySkill() == true)
					return;

				// 원거리 극복 이동 게이지 충전
				skillPC.ChargingSkill(msg.SkillID, PParam.Instance.GetData_ShareConstant(165528).Value);
				// The secondary skill becomes enabled once the charge count reaches the maximum.
				skillPC.SetEnableSecondarySkill((skillPC.GetCurrentChargeCount() >= skillPC.GetMaxChargeCount()));

				RefreshUI.RefreshSkillChargeUI();
			},
			(sender, msg) => /// ----- 조건
			{
				if (SingletonMB<World>.Instance.getCurrentNetworkMode() == Network.Mode.Multi)
					return false;

				if (msg.Caster.get().UnitIdx != control_unit.UnitIdx)
					return false;

				if(SingletonMB<World>.Instance.getSkillPropertyContainer(heroPParamID).getQuickslotID(msg.SkillID) == QuickslotID.None)
					return false;

				return true;
			},
			false)
			; /// --------------
		}

		/// <summary>
		/// Only leaves the Disabled state. The unit stays in Flying, or in any state when keepState
		/// is true.
		/// </summary>
		public void enable(bool keepState = false)
		{
			if (Ref.check(_controll_unit) == false)
				return;

			if (_state == State.Disabled)
			{
				_enabled = true;
				SetIdle();
				if(keepState == false && _controll_unit.get().getStateType() != UnitState.Type.Flying)
					_controll_unit.get().setState(UnitState.Type.Idle, false);
			}
		}

		public void disable()
		{
			if (Ref.check(_controll_unit) == false)
				return;

			// An active special move is closed on the server before disabling, as stop-and-move
			// when a direction is held.
			if (_special_move_object.isStarted() == true)
			{
				// 특수이동이 있을때
				if(MoveDirection.sqrMagnitude != 0)
				{
					WorldSync.sendSpecialMoveStopAndMove();
				}
				else
				{
					WorldSync.sendSpecialMoveStop();
				}
			}

			if (_state != State.Disabled)
			{
				_enabled = false;
				_state = State.Disabled;

				_controll_unit.get().finishSkill();
				if (_move_agent != null)
				{
					_move_agent.stop();
				}
				if(_controll_unit.get().getStateType() != UnitState.Type.Flying)
					_controll_unit.get().setState(UnitState.Type.Idle, true);
				_special_move_object.stop();
				WorldSync.sendMoveStop();
			}
		}

        public void EnableMove()
        {
            _enableMove = true;
        }

        public void DisableMove()
        {
            _enableMove = false;
        }

		public bool isEnabled()
		{
			return _enabled;
		}

		/// <summary>
		/// Clears the static button delegates as well, so a destroyed controller no longer receives
		/// input.
		/// </summary>
		public void destroy()
		{
			_controll_unit = null;
			QuickslotButton.Pressed = null;
			QuickslotButton.Released = null;
			ItemQuickslotButton.Pressed = null;
			ItemQuickslotButton.LongPressed = null;
			WigTestSkillButton.Pressed = null;
		}

		#endregion
		#region 조작

		// 자동이동 인지 수동이동 인지 알기위해
		private void _sendControllerStateMessage(Controller controller)
		{
			Auto.Object autoObj = SingletonMB<World>.Instance.AutoPlayManager.GetAutoPlay();
			if (autoObj != null && autoObj.IsEnabled() == true)
				autoObj.message(new PO.Auto.Message_ChangeController(controller));
		}

		// 방향을 입력받아 제어 유닛을 해당 방향으로 이동시킨다.
		public void move(Vector3 direction)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;
			if (Ref.check(_controll_unit) == false) return ;
			if (_enabled == false) return;
			if (_enableMove == false) return;

			if(_moveController != Controller.Manual)
			{
				_moveController = Controller.Manual;
				_sendControllerStateMessage(Controller.Manual);
			}

			// The direction is stored before the blocking checks, so Jump and SpecialMove can pick
			// up the latest input even when movement is refused.
			MoveDirection = direction;

			Unit unit = _controll_unit.get();
			// 이동 불가 상태 체크...
			if (unit.getStateType() == UnitState.Type.Abnormal || unit.getStateType() == UnitState.Type.Corpse || unit.getStateType() == UnitState.Type.SpecialMove || unit.getStateType() == UnitState.Type.Flying)
				return;

			if(SingletonMB<CameraAnchor>.Instance.IsFirstCamera())
            {
				// 들어온 것이 아니라, 실제 Field에서 나오는 것.
				// 또한 자동이동에서도 사용되면 안되는 방법.
				// -> 시작할 때만 사용가능.
				SingletonMB<CameraAnchor>.Instance.RestoreFieldCamera();
            }

			// 속박상태일때는 이동 불가
			if (unit.getBuffManager().hasFeature(PParamData_One.BuffFeature.BF_Hold))
				return;

			// 이동입력을 했지만 다가가기 상태일때
			if (unit.getStateType() == UnitState.Type.Approach)
			{
				if (_approach_step == ApproachStep.Dash)
					return;
				else 
					this.MoveDirection = _approach_direction;
			}

			// 공격중 이동 불가 상태면 이동하지 않음
			if (unit.getStateType() == UnitState.Type.Skill
				&& unit.getCurrentSkill().isEnableMove() == false)
				return;

			// 이동하는 중이 아닐때.
			if (_state != State.Move && _state != State.Jump)
			{
				if (_move_agent == null)
					return;
				if (_move_agent.isEnabled() == false)
					return;

				unit.setRotateSpeed(Config.UnitDefaultRotateSpeed);
				_move_agent.setSpeed(unit.getMoveSpeed());
				unit.setState(UnitState.Type.Move, true);

				// 순간이동은 특수이동 상태로 유닛을 이동시키기때문에 스테이트를 조작하면 안된다.
				if (!(_special_move_object is SpecialMove_Teleport) || _state != State.SpecialMove)
					_state = State.Move;

				WorldSync.sendMoveStart();
			}
		}

		// 자동 전투에서의 이동 명령
		public void Move_ByAuto(Vector3 position)
		{
			if (Ref.check(_controll_unit) == false) return ;
			if (_enabled == false) return ;
			if (_enableMove == false) return;

			Unit unit = _controll_unit.get();

			// 속박상태일때는 이동 불가
			if (unit.getBuffManager().hasFeature(PParamData_One.BuffFeature.BF_Hold))
				return;

			// The previous controller is remembered so the ride timer resets only on a switch into
			// Auto.
			Controller preMoveController = _moveController;

			if(_moveController != Controller.Auto)
			{
				_moveController = Controller.Auto;
				_sendControllerStateMessage(Controller.Auto);
			}

			if(preMoveController != Controller.Auto)
			{
				_remainAutoRideChckTime = SharedConstants.AUTO_RIDE_TIME;
			}

			var diff = position - unit.getPosition2D();
			diff.y = 0;
			this.MoveDirection = diff.normalized;

			// 이동 불가 상태 체크...
			if (unit.getStateType() == UnitState.Type.Abnormal || unit.getStateType() == UnitState.Type.Corpse || unit.getStateType() == UnitState.Type.SpecialMove)
			{
				return;
			}

			if (SingletonMB<CameraAnchor>.Instance.IsFirstCamera())
			{
				if (!SingletonMB<CameraAnchor>.Instance.RestoreFieldCamera())
					return;
			}

			// 이동입력을 했지만 다가가기 상태일때
			if (unit.getStateType() == UnitState.Type.Approach)
			{
				if (_approach_step == ApproachStep.Dash)
					return;
				else
					this.MoveDirection = _approach_direction;
			}

			if (unit.getStateType() == UnitState.Type.Skill)
			{
				SkillObject skill = unit.getCurrentSkill();
				if (skill.isEnableMove() == false)
					return;

				// 캐스팅, 아이템 스킬은 이동명령으로 취소가 가능하다.
				if (skill.Property.getSkillType() == PParamData_One.SkillType.ST_Casting ||
					skill.Property.getSkillType() == PParamData_One.SkillType.ST_CastingItem)
					unit.finishSkill();
			}

			bool moving = false;
			State pre_state = _state;
			// Auto moves are path based and start only from Move or Idle; Jump, Approach and
			// SpecialMove keep their own motion.
			if (_state == State.Move || _state == State.Idle)
			{
				if (_move_agent == null)
					return;
				if (_move_agent.isEnabled() == false)
					return;

				// A failed path stops all auto play and force-stops the hero instead of leaving it
				// stuck.
				NavMeshPath path = _move_agent.calculatePath(position);
				if (path == null)
				{
					// 에러 상황을 겪은 케이스가 있어서 에러 로그만 출력하도록 해둔다.
					Logger.error("자동이동중 목적지 Path계산이 실패해서 정지했다!! 목적지좌표 - x :{0}, y : {1}, z : {2}", position.x, position.y, position.z);
					SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
					ForceStop();
					return;
				}

				unit.setRotateSpeed(Config.HeroAutoPlayRotateSpeed);
				_move_agent.setSpeed(unit.getMoveSpeed());
				unit.setState(UnitState.Type.Move, true);	// UnitState_Move 는 전역으로 매번 만들어 썼더니 상태가 중첩되는 경우가 발생했다.
														// 그래서 매번 상태정보를 만들어서 전달하는 것으로 변경...
				_move_agent.moveFrom(path);

				_state = State.Move;		// 꼭 여기에 들어가지 않더라도 State를 Move로 설정하는 것이 좋다.
				moving = true;
			}

			// MoveStart is sent only when this call began moving and the hero was not already
			// moving or jumping, which avoids duplicate start packets.
			if (moving == true && pre_state != State.Move && pre_state != State.Jump)
			{
				WorldSync.sendMoveStart();
			}
		}

		// 수동 이동 중 점프처리 - 특수 이동과 차이점은 특수이동은 캐릭터별 차별화된 이펙트로 이동하지만 점프 이동은 동등한 이펙트로 이동한다는 차이가 존재
		public void jump()
		{
			if (SingletonMB<World>.Instance.NowPlaying == false) return;

			if (Ref.check(_controll_unit) == false) return ;
			if (_enabled == false) return;
			if (_enableMove == false) return;
			if (_state == State.Jump) return;
			
			Unit unit = _controll_unit.get();

			if (unit.getStateType() == UnitState.Type.Abnormal
				|| unit.getStateType() == UnitState.Type.Skill
				|| unit.getStateType() == UnitState.Type.Corpse
				|| unit.getStateType() == UnitState.Type.Approach
				|| unit.getStateType() == UnitState.Type.SpecialMove)
			{
				return;
			}

			// 속박상태일때는 이동 불가
			if (unit.getBuffManager().hasFeature(PParamData_One.BuffFeature.BF_Hold))
				return;

			// The jump direction is fixed at takeoff, and the jump moves this way even if input
			// changes in the air.
			_jump_direction = this.MoveDirection;

			if (_state != State.Jump)
			{
				if (_move_agent == null)
					return;
				if (_move_agent.isEnabled() == false)
					return;

				// Jump speed is the unit's move speed scaled by JumpMoveSpeedRatio.
				_move_agent.setSpeed(unit.getMoveSpeed() * Config.JumpMoveSpeedRatio);
				_move_agent.jump();
				unit.setState(UnitState.Type.Jump);

				// A jump from standing still also opens a move on the server, because the jump end
				// path always sends move stop.
				if (_state != State.Move)
					WorldSync.sendMoveStart();

				WorldSync.sendJumpStart();
				_state = State.Jump;
			}
		}
		


		// 수동 조작상태에서 특수이동을 시도할때 호출된다.
		// 특수이동이 게임에서 의도한 주인공의 조작이라는 확신이 있을때 이펙트가 나온다.
		public void specialMove()
		{
			if (SingletonMB<World>.Instance.NowPlaying == false) return;

			if (Ref.check(_controll_unit) == false) return ;
			if (_enabled == false) return;
			if (_enableMove == false) return;
			if (_state == State.SpecialMove) return;

			Unit unit = _controll_unit.get();
			if (unit.getStateType() == UnitState.Type.Approach)		// 다가가는 상태에서 해당처리가 들어오면
			{
				// 다가가는 상태에서 대쉬하는 상태로 전환할 때도 특수 이동이 되지않도록 한다(특수이동이 되었따하면 몬스터 공격이 들어오지 않는다.)
				if (IsDashApproach()) return;

				WorldSync.sendApproachStop(unit.getPosition());
			}

			if (unit.getStateType() == UnitState.Type.Abnormal
				|| unit.getStateType() == UnitState.Type.Corpse
				|| unit.getStateType() == UnitState.Type.Jump)
			{
				return;
			}

			// 속박상태일때는 이동 불가
			if (unit.getBuffManager().hasFeature(PParamData_One.BuffFeature.BF_Hold))
				return;

			if(unit.getStateType() == UnitState.Type.Skill)
			{
				SkillObject skill = unit.getCurrentSkill();
				// A skill is cancelled for the special move only if it allows moving or dodging.
				if(skill.isEnableMove() == true || skill.isEnableDodge() == true)
				{
					unit.finishSkill();
				}
				else
				{
					return;
				}
			}

			if (unit.getStateType() == UnitState.Type.Research)		// 탐색중 피격으로 채집기까지 취소되는 현상 발생하여 특수이동에서도 강제 취소를 시킨다.
				CancelResearch();

			if (_state != State.SpecialMove)
			{
				if (_move_agent != null) 
					_move_agent.stop();

				// 서버부하감소를 위해 강제로 탈것 해제
				if(_controll_unit.asHero().get().GetRideMode() == UnitState.RideMode.On)
				{
					Shared.RideData findeedRide = Singleton<Account>.Instance.RideContainer.EquippedRideData;
					if(findeedRide != null)
					{
						PO.Logic.Ride.ReqUnLoadRideImmediate(findeedRide.Idx);
					}
				}

				SingletonMB<World>.Instance.getMainUI().WigMainController.startSpecialMoveCooltime();
				WorldSync.sendSpecialMoveStart();
				_special_move_object.start();

				// 조이스틱 방향으로 이동방향을 수정
				unit.setDirection(SingletonMB<World>.Instance.getMainUI().WigJoypad.getMoveDirection(), false);

				_state = State.SpecialMove;
			}
		}

		// 부드럽게 멈추는 처리, 키보드로 이동중 모두 키에서 손을 떼었을때나
		// 터치를 땠을때 호출된다.
		public void stop()
		{
			if (Ref.check(_controll_unit) == false) return ;

			_moveController = Controller.None;
			this.MoveDirection = Vector3.zero;

			// This stops the unit only when moving; MoveDirection and controller are cleared in
			// every state.
			if (_state == State.Move)
			{
				SingletonMB<CameraAnchor>.Instance.stopRotate();

				if(_move_agent != null)
					_move_agent.stop();
				if (_controll_unit.get().isCorpse() == false)
					_controll_unit.get().setState(UnitState.Type.Idle, false);
				SetIdle();

				WorldSync.sendMoveStop();
			}
		}

		// 이동 강제 Stop
		public void ForceStop()
		{
			if (Ref.check(_controll_unit) == false) return ;

			_moveController = Controller.None;
			this.MoveDirection = Vector3.zero;

			//강제로 리셋
			SingletonMB<CameraAnchor>.Instance.stopRotate();

			if (_move_agent != null)
				_move_agent.stop();
			if (_controll_unit.get().isCorpse() == false)
				_controll_unit.get().setState(UnitState.Type.Idle, false);
			SetIdle();

			WorldSync.sendMoveStop();
		}

		#endregion
		#region 전투
		// 일반공격 설정
		public void setNormalAttackSkill(List<SkillProperty> normal_attack_skill_list)
		{
			_normal_attack_skill_list = normal_attack_skill_list;
			
			_normal_attack_skill = _choiceNormalAttack();
		}

		// 일반공격을 눌렀을때, 일반공격 상태를 켜는 처리
		public void startNormalAttack()
		{
			if (Ref.check(_controll_unit) == false) return ;

			// Pressing again during the finishing delay cancels the pending finish.
			if (_finishing_normal_attack == true)
			{
				_finishing_normal_attack = false;
				_finishing_normal_attack_time = 0;
			}

			_started_normal_attack = true;
		}

		// 일반공격을 터치가 떨어졌을때, 일반공격 상태를 끄는 처리
		public void finishNormalAttack(bool force)
		{
			if (Ref.check(_controll_unit) == false) return ;

			// force ends the attack at once; otherwise a finishing timer starts and _normalAttack
			// ends it later.
			if (force == true)
			{
				_started_normal_attack = false;
				return;
			}

			_finishing_normal_attack = true;
			_finishing_normal_attack_time = 0;
		}

		// 일반공격 상태 체크
		public bool isStartedNormalAttack()
		{
			return _started_normal_attack;
		}

		public void UseSecondarySkillCheck(PParamData_One._ID_Skill skillID)
		{
			SkillPropertyContainer skillpc = SingletonMB<World>.Instance.getSkillPropertyContainer((PParamData_One._ID_Hero)_controll_unit.get().PParamID);
			if(skillpc == null)
				return;

			if(skillpc.IsSecondarySkill(skillID))
			{
				if (SingletonMB<World>.Instance.getCurrentNetworkMode() == Network.Mode.Multi)
					return;

				// With fewer than two remaining uses all charges reset; otherwise one use is
				// consumed.
				if (skillpc.GetSecondSkillUseCount() < 2)
					skillpc.ResetAllCharge();
				else
					skillpc.DecreaseSecondarySkillUseCount();
			}
		}

		#endregion
		#region 스킬 퀵슬롯

		private void _pressedQuickslot(QuickslotID quickslot_id)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;

			// QuikslotUI 터치 처리에서도 활성, 비활성 상태(스토리던전)에 따라 퀵슬롯이 터치가되지 않도록 설정하고 있지만.
			// 안드로이드 유니티의 Jet에서 전투모드가 꺼졌을때 퀵슬롯 버튼이 터치가 되어 UI객체의 enable 상태를 체크하도록 대응
			if (_wigBattleController != null && _wigBattleController.IsEnabled == false)
			{
				return;
			}

			// 메인 컨트롤하는 히어로의 변수2의 데이터 ID가 22~25 에 해당되는지 체크해서 
			// 서브 히어로의 컨트롤러에서 스킬매니져까지 처리하는 가장 비효율적인 처리
			if ((int)QuickslotID._22 <= (int)quickslot_id
				&& (int)quickslot_id <= (int)QuickslotID._25)
			{
				PParamData_One._ID_Hero destHeroID = PParamData_One._ID_Hero.H_Warrior;
				switch (quickslot_id)
				{
					case QuickslotID._22:
						destHeroID = PParamData_One._ID_Hero.H_Warrior;
						break;
					case QuickslotID._23:
						destHeroID = PParamData_One._ID_Hero.H_Assassin;
						break;
					case QuickslotID._24:
						destHeroID = PParamData_One._ID_Hero.H_Mage;
						break;
					case QuickslotID._25:
						destHeroID = PParamData_One._ID_Hero.H_Gunslinger;
						break;
				}

				if (_controll_unit.get().PParamID != (int)destHeroID)
				{
					HeroRef subHero = Singleton<UnitManager>.Instance.getAllHeroes().Find(v => { return v.get().HeroID == destHeroID; });
					if (Ref.check(subHero))
					{
						HeroController heroController = subHero.get().GetSubHeroController();
						if(heroController != null)
						{
							heroController._pressedQuickslot(quickslot_id);
						}
						else
						{
							Logger.error("서브히어로의 컨트롤러가 왜 null이냐??? {0} {1}", quickslot_id.ToString(), destHeroID.ToString());
						}
						
					}
					
					return;
				}
			}

			// 두번째 스킬 버튼이 딜레이가 존재할때 입력 무시
			if ((int)quickslot_id >= 10 && (int)quickslot_id <= 13 && _wigBattleController != null)
			{
				if (_wigBattleController._runSecondSkillDelay == true)
					return;
			}

			// UI상 활성화 된 처리
			if (_enabled == false)
			{
				// UI에 반응하기 시작한다.
				if (_wigBattleController != null && _wigBattleController.IsAuto == true)
				{
					bool release = false;
					if(_reserved_QuickslotID != quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = quickslot_id;
					}
					else if(_reserved_QuickslotID == quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = QuickslotID.None;
						release = true;
					}
					
					_wigBattleController.SetReservedSlot(_reserved_QuickslotID, release);
				}

				return;
			}

			if (Ref.check(_controll_unit) == false) return ;

			Unit unit = _controll_unit.get();

			// 주인공이 죽었을때, 스킬 퀵슬롯이 활성화되지 않도록 막아 두었다.
			if (unit.isCorpse() == true) return;

			SkillProperty skill_data = SingletonMB<World>.Instance.getSkillPropertyContainer((PParamData_One._ID_Hero)unit.PParamID).getProperty(quickslot_id);
			if (skill_data == null) return;

			//쿨타임 체크
			bool onCooltime = false;
			// Stacked skills count as cooling down only when the cooldown runs and no stack is
			// left; outside the tower a server lock also blocks them. Single-stack skills use only
			// the cooldown in the tower and only the server lock elsewhere.
			if (1 < skill_data.MaxStackCount)
			{
				// 인피의 경우 복합 스킬의 경우는 ( 쿨타임이 0보가 크거나 `및` Remain카운트가 0. )
				if(SingletonMB<World>.Instance.CurrentInifinityTower() == true)
					onCooltime = ((skill_data.getRemainCooltime() > 0.0f) && (skill_data.RemainStackCount == 0));
				else
					onCooltime = ((skill_data.getRemainCooltime() > 0.0f) && (skill_data.RemainStackCount == 0)) || (skill_data.IsServerLock == true); // 일반스킬도 마찬가지로 해줘서 쿨타임이 돌아왔음에도 락이 걸려있는 상태를 확인 하기 위해서 = true 추가
			}
			else
				onCooltime = SingletonMB<World>.Instance.CurrentInifinityTower() == true ? ( skill_data.getRemainCooltime() > 0.0f ) : skill_data.IsServerLock; // 인피의 경우 기본 쿨타임만 체크한다...

			// 스킬에 쿨타임이 남았을 때.(일반공격비포함)
			if (onCooltime && _wigBattleController != null)
			{
				if (_wigBattleController.IsAuto == false)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOT_USE_SKILL), "", true);
					return;
				}
				else
				{
					// 1. 쿨타임이 남아 있는 스킬은 쿨타임 입력으로 예약 처리하는 것으로 오토도 작동해야 한다.
					bool release = false;
					if (_reserved_QuickslotID != quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = quickslot_id;
					}
					else if (_reserved_QuickslotID == quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = QuickslotID.None;
						release = true;
					}

					_wigBattleController.SetReservedSlot(_reserved_QuickslotID, release);
					return;
				}
			}

			Executor.CheckResult result = Executor.checkValidate(_controll_unit, skill_data);
			
			// 스킬을 사용할 수 있는 조건일때,
			if (result == Executor.CheckResult.Success)
			{
				// 퀵슬롯 스킬이 사용될 때마다 기존에 걸려있는 매너액션(엘프, 드워프) 종료
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();

				if (skill_data.IsNormalAttack == true)
				{
					// 일반 공격 스킬인 경우
					_battleController = Controller.Manual;
					startNormalAttack();
					_normalAttack(0);
				}
				else
				{
					// 일반 공격 스킬이 아닌 경우
					CastingInfo casting = _CreateCastingInfo();

					unit.setMainTargetUnit(casting.ClosestEnemy, false);

					SkillObject skill = null;
					// A false return means an approach was started and the skill reserved; it then
					// fires from the Approach state in update.
					if (_checkDistAndReserve(casting, skill_data, skill_data.AttackMaxDist) == true)
					{
						SkillObject.EffectProcessType processType = SkillObject.EffectProcessType.None;
						// 메인 컨트롤하는 히어로의 변수2의 데이터 ID가 22~25 에 해당되는지 체크해서 
						// 서브히어로
						if((int)QuickslotID._22 <= (int)quickslot_id
							&& (int)quickslot_id <= (int)QuickslotID._25)
						{
							processType = SkillObject.EffectProcessType.Self;
						}

						if(IsMoveOrNormalApproach() == true)
						{
							_move_agent.stop();
							SetIdle();
						}
						skill = Executor.execute(_controll_unit, casting, skill_data, false, true, processType);
						_setupSkillProcessType(skill);
						finishNormalAttack(true);                   // 있어도 되고 없어도 될 코드이기 때문에 일단 삽입해 놓았다.
						UseSecondarySkillCheck(skill.getID());
						RefreshUI.RefreshSkillChargeUI();

						WorldSync.sendHeroSkillStart(casting.ClosestEnemy, skill.getID(), 0, unit.getPosition(), unit.getDirection());

						// 무한의 탑 스킬 처리
						if (SingletonMB<World>.Instance.CurrentInifinityTower() && 1 < skill_data.MaxStackCount)
						{
							_wigBattleController.UseStack(quickslot_id, skill_data);
							WorldSync.receivedHeroSkillCoolTime(_controll_unit.asHero().get().HeroIdx, (int)skill.getID(), skill_data.MaxStackCount - skill_data.RemainStackCount, skill_data.MaxStackCount, (int)(skill_data.Remainder_Stack_Cooltime * 1000));
						}
					}
				}

				// 예약된 퀵슬롯 이였다면 예약해제
				if (_reserved_QuickslotID > 0 && _reserved_QuickslotID == quickslot_id)
				{
					_reserved_QuickslotID = QuickslotID.None;
					if (_wigBattleController != null)
						_wigBattleController.SetReservedSlot(_reserved_QuickslotID);
				}
			}
			// 전역스킬, 캐스팅, 쿨타임 등 의 이유로 스킬 사용에 실패할 때,
			else if (result == Executor.CheckResult.Skill
				|| result == Executor.CheckResult.Abnormal
				|| result == Executor.CheckResult.Cooltime)
			{
				// 1. 전역스킬, 쿨타임이 돌지 않는 경우 : 스킬 사용을 예약하는 처리, 퀵슬롯 아이콘 기준 중첩 터치 시, 예약을 삭제하는 처리
				if (_wigBattleController != null && _wigBattleController.IsAuto == true)
				{
					bool release = false;
					if (_reserved_QuickslotID != quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = quickslot_id;
					}
					else if (_reserved_QuickslotID == quickslot_id && (int)quickslot_id > 0)
					{
						_reserved_QuickslotID = QuickslotID.None;
						release = true;
					}

					_wigBattleController.SetReservedSlot(_reserved_QuickslotID, release);
					return;
				}
			}
			// 사용가능하지만, 거리가 멀리 떨어져 있는 상황, 스킬 버튼의 사용 조건으로 인해 적과의 거리가 너무 멀리 떨어져 있을 경우, 우선 다가가서 사용하도록 await 처리한다.
			else if (result == Executor.CheckResult.Approach)
			{
				// 2. 다가가기 상황 : 기본 조건 충족, 대상 타겟이 너무 멀리 떨어져 있는 경우 - 예약 처리
				if (_wigBattleController != null && _wigBattleController.IsAuto == true)
				{
					if ((int)quickslot_id > 0)
					{
						_reserved_QuickslotID = quickslot_id;
						_wigBattleController.SetReservedSlot(_reserved_QuickslotID, false);

						// 다가가기 체크
						if (Executor.checkValidate(_controll_unit, skill_data) == Executor.CheckResult.Success)
						{
							unit.finishSkill();
							_reserved_skill_property = skill_data;
						}
					}
				}
			}
		}

		private void _releasedQuickslot(QuickslotID quickslot_id)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;

			// 입력 중단 처리
			if (Ref.check(_controll_unit) == false) return;

			Unit unit = _controll_unit.get();

			// 주인공이 죽었을때, 스킬 퀵슬롯이 활성화되지 않도록 막아두었다.
			if (unit.isCorpse() == true) return;

			// 데이터 가져오기
			SkillProperty skill_data = SingletonMB<World>.Instance.getSkillPropertyContainer((PParamData_One._ID_Hero)unit.PParamID).getProperty(quickslot_id);
			if (skill_data == null) return;

			_battleController = Controller.None;

			// 일반공격 스킬일때
			if (skill_data.IsNormalAttack == true)
			{
				// The attack is not ended here; _normalAttack ends it after the finishing delay.
				finishNormalAttack(false);		// 완료는 여기서 하지 않는다.. _started_normal_attack 을 false로 상황이 발생한다...
			}
			else
			{
				// 스킬타입이 차지 스킬일대 차지 종료
				SkillObject skillObj = unit.getCurrentSkill();
				if (skillObj != null)
				{
					if (skillObj.getID() == skill_data.ID && skill_data.getSkillType() == PParamData_One.SkillType.ST_Charge)
					{
						skillObj.finishCharge();
					}
				}
			}
		}

		#endregion
		#region 일반 공격

		// 캐스팅 정보를 만든다.
		private CastingInfo _CreateCastingInfo()
		{
			Unit unit = _controll_unit.get();

			UnitRef target = null;
			UnitRef pinned_target = unit.GetPinnedTarget();
			// A living pinned target wins over the main target. With no living target the search
			// runs along MoveDirection at the no-target distance.
			if (!Ref.check(pinned_target) || pinned_target.get().isCorpse())
			{
				target = unit.getMainTargetUnit();
			}
			else
			{
				target = pinned_target;
			}

			if (!Ref.check(target) || target.get().isCorpse())
			{
				return CastingInfo.create(_controll_unit, this.MoveDirection, Config.TargetSearchDist_NoTarget, Config.TargetSearchDist_Y);
			}

			// 타게팅 목표 선정
			if (!Ref.check(pinned_target) || pinned_target.get().isCorpse())
			{
				// 타게팅 된 몬스터가 없어도 방향대상 몬스터를 우선적으로 가진다.
				if (_moveController == Controller.Manual)
				{
					// Manual control with a direction held retargets to the nearest enemy in that
					// direction.
					if (this.MoveDirection.sqrMagnitude > 0.0f)
					{
						CastingInfo skill_casting = CastingInfo.create(_controll_unit, this.MoveDirection, Config.TargetSearchDist, Config.TargetSearchDist_Y);
						Logic.Targeting.SetMenualTarget(_controll_unit, skill_casting.ClosestEnemy);
						return skill_casting;
					}
				}

				// 몬스터가 아이템에 권한이 있을 경우 타게팅 변경이 되면 안된다.
				if (Target.checkRelation(_controll_unit, target) != PParamData_One.FactionRelationType.FRT_Enemy)
				{
					// 상향 타게팅 처리
					return CastingInfo.create(_controll_unit, this.MoveDirection, Config.TargetSearchDist, Config.TargetSearchDist_Y);
				}
				// 수동조작으로 일반공격을 하다가 몬스터가 멀어지거나 사망했을 경우 몬스터도칠수있는 10미터로 변경
				if (UnityEngine.Vector3.SqrMagnitude(target.get().getPosition2D() - unit.getPosition2D()) > Config.TargetSearchDist_NoTarget * Config.TargetSearchDist_NoTarget)
				{
					return CastingInfo.create(_controll_unit, this.MoveDirection, Config.TargetSearchDist_NoTarget, Config.TargetSearchDist_Y);
				}
			}

			return CastingInfo.createForceTarget(_controll_unit, target);
		}

		// 일반공격 스킬 결정
		SkillProperty _choiceNormalAttack()
		{
			SkillProperty rslt = null;

			// This PParamID picks between two attacks by distance: attack 1 beyond CustomParam_1
			// scaled by DIVIDE_VALUE plus both radii and 0.1, attack 2 within it. Other heroes
			// pick at random.
			if(Ref.check(_controll_unit) && _controll_unit.get().PParamID == 132237)
			{
				UnitRef target = UnitRef.Null;
				target = _controll_unit.get().getMainTargetUnit();

				if (!Ref.check(target))
				{
					rslt = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_1);
				}
				else
				{
					SkillProperty skillProperty = _normal_attack_skill_list.First();
					Vector3 betweenDist = target.get().getPosition2D() - _controll_unit.get().getPosition2D();
					float targetRadius = target.get().getRadius();
					float controllUnitRadius = _controll_unit.get().getRadius();
					float contact_distance = (float)skillProperty.getRawSkillData().CustomParam_1 * Constants.DIVIDE_VALUE + targetRadius + controllUnitRadius + 0.1f;

					
					if (betweenDist.sqrMagnitude >= (contact_distance * contact_distance))
					{
						rslt = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_1);
					}
					else
					{
						rslt = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_2);
					}
				}
				
			}
			else
			{
				rslt = _normal_attack_skill_list.Random();
				if (rslt != null) rslt.initSequentialAniIndex();
			}

			// The outgoing skill's combo index is reset so it restarts from the first hit when
			// chosen again.
			if (_normal_attack_skill != null)
			{
				_normal_attack_skill.initSequentialAniIndex();
			}
			return rslt;
		}

		// 일반공격 처리
		// 일반공격은 서버로 쏘는 메시지가 존재하지 않고 로컬에서 자동으로 계산되어 호출되는 형태로 임시 고정함
		private void _normalAttack(float elapsed_time)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;

			if (Ref.check(_controll_unit) == false) return ;
			if (_enabled == false) return ;

			Unit unit = _controll_unit.get();
			SkillObject current_skill = unit.getCurrentSkill();

			if (_finishing_normal_attack == true)
			{
				// 원격 몹이 많은 곳에서 캐릭터가 정지하는 버그 대응
				_finishing_normal_attack_time += elapsed_time;
				if (_finishing_normal_attack_time >= Config.NormalAttackFinishingTime)
				{
					finishNormalAttack(true);
				}

				// Once the current skill is over, the attack stops and the next normal attack is
				// chosen right away.
				if(current_skill == null || current_skill.isFinished())
				{
					// 종료 딜레이 체크가 끝나는 시점에 스킬이 종료되어 0.1초 뒤에 inner 스킬 등의 스킬이 사용되는 버그 입력 방어.
					// _finishing_normal_attack의 bool 변수가 true가 되는 순간 즉시 끊는 처리
					finishNormalAttack(true);
					_finishing_normal_attack = false;
					_normal_attack_skill = _choiceNormalAttack();       // 일반공격 스킬을 결정한다.
				}
			}

			if (_started_normal_attack == true)
			{
				current_skill = unit.getCurrentSkill();
				// 콤보 타이밍이 아닐때는 스킬중이면 연계 처리 무시
				if(current_skill != null && current_skill.isFinished() == false && current_skill.isEnabledNextSkillCombo() == false)
				{
					// 피격일때 일반공격을 못하도록 처리 - 콤보 타이밍이 아니고, 끝나는 스킬이 아닌 모든 스킬 사용중 처리는 일반 공격이 나가지 않아도 된다.
					return;
				}

				if (Executor.checkValidate(_controll_unit, _normal_attack_skill) == Executor.CheckResult.Success)
				{
					// 일반공격 할 수 있을때 처리

					// 캐스팅 정보 갱신
					CastingInfo casting = _CreateCastingInfo();
					unit.setMainTargetUnit(casting.ClosestEnemy, false);

					if(_controll_unit.get().PParamID == 132237)
					{
						SkillProperty skill = null;
						UnitRef target = unit.getMainTargetUnit();
						if (!Ref.check(target))
						{
							skill = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_1);
						}
						else
						{
							SkillProperty skillProperty = _normal_attack_skill_list.First();
							Vector3 betweenDist = target.get().getPosition2D() - _controll_unit.get().getPosition2D();
							float targetRadius = target.get().getRadius();
							float controllUnitRadius = _controll_unit.get().getRadius();
							float contact_distance = (float)skillProperty.getRawSkillData().CustomParam_1 * Constants.DIVIDE_VALUE + targetRadius + controllUnitRadius + 0.1f;


							if (betweenDist.sqrMagnitude >= (contact_distance * contact_distance))
							{
								skill = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_1);
							}
							else
							{
								skill = _normal_attack_skill_list.Find(x => x.ID == PParamData_One._ID_Skill.SKILL_GunslingerNormalAttack_2);
							}
						}

						// When switching between the two attacks, both combo indexes reset.
						if (_normal_attack_skill != skill)
						{
							_normal_attack_skill.initSequentialAniIndex();
							skill.initSequentialAniIndex();
						}
						_normal_attack_skill = skill;
						
					}					

					// 캐스팅 조건 체크 함수를 반복 호출할 때 마다. 다가가거나, 예상위치를 갱신한다.
					if (_checkDistAndReserve(casting, _normal_attack_skill, _normal_attack_skill.AttackMaxDist) == true)
					{
						if(IsMoveOrNormalApproach() == true)
						{
							_move_agent.stop();
							SetIdle();
						}

						SkillObject skillObject = Executor.execute(_controll_unit, casting, _normal_attack_skill, false);
						_setupSkillProcessType(skillObject);
						WorldSync.sendHeroSkillStart(casting.ClosestEnemy, skillObject.getID(), _normal_attack_skill.getSequentialAniIndex(), unit.getPosition(), unit.getDirection());

						if (_normal_attack_skill.setNextSequentialAniIndex())
						{
							_normal_attack_skill = _choiceNormalAttack();				// 사용한 스킬을 기준으로 혹시 콤보 스킬일 경우를 대비해서 다음 스킬과 연동된 공격 스킬이 만들어지도록 처리하였지만...
						}
					}
				}
				else
				{
					// 일반공격 할 수 없을때 처리
					finishNormalAttack(true);
				}
			}
		}

		// 공격 대상으로 접근하는지 체크, 예약된 스킬 정보를 추가할 것인지 체크하는 기능...
		private bool _checkDistAndReserve(CastingInfo casting_info, SkillProperty skill_property, float check_skill_attack_dist)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return false;

			// 타겟이 없으면 접근체크가 안되도록 처리...
			if (!Ref.check(casting_info.ClosestEnemy))
				return true;
			
			// 스킬 데이터에서 근처까지 이동해서 스킬을 사용하도록 설정이 되어 있지 않으면 현재 위치에서 스킬 사용하도록 처리.
			if (skill_property.EanbleDash == false)
				return true;

			// 타겟과의 거리차를 구한다.
			Unit unit = _controll_unit.get();
			Vector3 diff = casting_info.ClosestEnemy.get().getPosition2D() - unit.getPosition2D();
			float enemy_radius = casting_info.ClosestEnemy.get().getRadius();
			float hero_radius = unit.getRadius();
			float contact_distance = check_skill_attack_dist + enemy_radius + hero_radius + 0.1f;
			float distance_sqr = diff.sqrMagnitude;

			// 스킬을 사용하는 조건에 따른 범위에 들어있을 경우(대상과 가까우면), 스킬 사용하도록 설정하는 처리.
			if (distance_sqr <= (contact_distance * contact_distance))
			{
				return true;
			}

			// 대상과의 거리가 멀 경우, 대상 방향으로 이동시킨다.

			if (unit.getStateType() == UnitState.Type.Research)
			{
				CancelResearch();
			}

			// The controller and unit move to Approach before pathing; a missing path force-stops
			// and returns false without reserving.
			_state = State.Approach;
			unit.finishSkill();

			_approach_data.DashAniName = skill_property.DashAniName;
			unit.setState(UnitState.Type.Approach, true, _approach_data);
			_approach_step = ApproachStep.Normal;

			NavMeshPath path = _move_agent.calculatePath(casting_info.ClosestEnemy.get().getPosition());
			if (path == null)
			{
				// 도달 가능한 위치가 없는 경우
				ForceStop();
				return false;
			}

			// 예약시 해당몬스터 도착전 피격시 멈추는 버그 해결 - 따라가지 못하여 멈추는 경우 대응
			_move_agent.moveFrom(path);

			// 기본 목표 좌표값 저장
			_approach_dest = casting_info.ClosestEnemy.get().getPosition2D();

			// 마지막 좌표 저장.
			_approach_last_pos = unit.getPosition2D();

			_approach_direction = _approach_dest - _approach_last_pos;
			// 다가가는 방향값
			_approach_direction.y = 0;
			_approach_direction.Normalize();

			// 대쉬가 발동하는 범위 체크(NearDist)
			float to_target_dash_dist = Config.DashToTargetCheckDist + enemy_radius + hero_radius + 0.1f;
			// If the target is already within dash distance and the dash cooldown allows it, the
			// approach dashes at once and starts the dash cooldown.
			if (_isEnableApproachDash() && distance_sqr <= (to_target_dash_dist * to_target_dash_dist))
			{
				// 대쉬 상태 패킷 전송
				WorldSync.sendApproachStart(casting_info.ClosestEnemy.get().getPosition());

				// 서버부하감소를 위해 강제로 탈것 탑승 해제
				if(Ref.check(_controll_unit.asHero()))
				{
					if(_controll_unit.asHero().get().GetRideMode() == UnitState.RideMode.On)
					{
						// 장착해제시킬 탈것 정보를 다시 가져와야 한다...
						if(SingletonMB<World>.Instance.isMyHero(_controll_unit) == true)
						{
							Shared.RideData findeedRide = Singleton<Account>.Instance.RideContainer.EquippedRideData;
							if(findeedRide != null)
							{
								PO.Logic.Ride.ReqUnLoadRideImmediate(findeedRide.Idx);
							}
						}
						else
						{
							//서버에서는 올라간 탈것의 정보를 알고있으므로 정보 지워주고 EquipModel 만 지워주면 됨
							PO.Logic.Ride.UnLoadRide(_controll_unit, true);
						}
					}
				}

				// 대쉬 상태 모션 처리
				unit.getCurrentState<UnitState_Approach>().message(UnitState.Message.Approach_ConvertDash);

				// 대쉬 이동속도 처리
				_move_agent.setSpeed(Config.DashSpeed);
				_approach_step = ApproachStep.Dash;

				// 대쉬 발동을 패킷으로 전송
				WorldSync.sendApproachConvertDash();
				_startApproachDashCooltime();				
			}

			// 스킬 예약 처리
			skill_property.initSequentialAniIndex();
			_reserved_casting_info = casting_info;
			_reserved_skill_property = skill_property;
			
			return false;
		}

		private void _updateApproachDashCooltime(float elapsed_time)
		{
			_approach_dash_cooltime -= elapsed_time;
			if (_approach_dash_cooltime < 0.0f)
				_approach_dash_cooltime = 0.0f;
		}

		private void _startApproachDashCooltime()
		{
			// The shared constant is divided by 10000 to get seconds; for example 15000 becomes
			// 1.5.
			float cool_time = SharedConstants.APPROACH_DASH_COOLTIME / 10000.0f;
			_approach_dash_cooltime = cool_time;
		}

		private bool _isEnableApproachDash()
		{
			return _approach_dash_cooltime <= 0.0f;
		}

		public Controller GetMoveController() { return _moveController; }
		public Controller GetBattleController() { return _battleController; }
		public void ResetBattleController() { _battleController = Controller.None; }

		public QuickslotID GetReservedQuickSlot(bool resetSlot = false)
		{
			if(resetSlot == true)
				_reserved_QuickslotID = QuickslotID.None;

			return _reserved_QuickslotID;
		}

		public void PressQuickslot_ByAuto(UnitRef targetUnit, QuickslotID id)
		{
			// Any running normal attack starts finishing before the other checks, even if the
			// press is rejected.
			finishNormalAttack(false);

			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;

			if (_enabled == false)
				return;

			if (!Ref.check(targetUnit))
				return;
			if (targetUnit.get().isCorpse() == true) return;

			if (!Ref.check(_controll_unit))
				return;

			SkillProperty skill_data = SingletonMB<World>.Instance.getSkillPropertyContainer((PParamData_One._ID_Hero)_controll_unit.get().PParamID).getProperty(id);
			if (skill_data == null) return;

			if (skill_data.IsServerLock == true)
				return;

			if (Executor.checkValidate(_controll_unit, skill_data) == Executor.CheckResult.Success)
			{
				_battleController = Controller.Auto;

				Unit unit = _controll_unit.get();
				CastingInfo casting = CastingInfo.createForceTarget(_controll_unit, targetUnit);
				unit.setMainTargetUnit(casting.ClosestEnemy, false);

				if (skill_data.IsNormalAttack)
				{
					float dist = (casting.ClosestEnemy.get().getPosition2D() - unit.getPosition2D()).sqrMagnitude;
					float targetRadius = casting.ClosestEnemy.get().getRadius();
					float unitRadius = unit.getRadius();
					float contact_distance = skill_data.AttackMaxDist + targetRadius + unitRadius + 0.1f;
					// Out of range, the attack starts only if the approach check allows casting
					// now; otherwise the approach reserves it.
					if (dist > contact_distance * contact_distance)
					{
						if (_checkDistAndReserve(casting, skill_data, skill_data.AutoAttackDist))
						{
							startNormalAttack();
						}
					}
					else
					{
						startNormalAttack();
					}
				}
				else
				{
					// 스킬을 사용할 수 있는 조건일때,
					if (_checkDistAndReserve(casting, skill_data, skill_data.AutoAttackDist))
					{
						SkillObject.EffectProcessType processType = SkillObject.EffectProcessType.None;
						// 메인 컨트롤하는 히어로의 변수2의 데이터 ID가 22~25 에 해당되는지 체크해서 
						// 서브히어로
						if ((int)QuickslotID._22 <= (int)id
							&& (int)id <= (int)QuickslotID._25)
						{
							processType = SkillObject.EffectProcessType.Self;
						}

						if(IsMoveOrNormalApproach() == true)
						{
							_move_agent.stop();
							SetIdle();
						}
						SkillObject skill = Executor.execute(_controll_unit, casting, skill_data, false, true, processType);
						_setupSkillProcessType(skill);
						finishNormalAttack(true);                   // 있어도 되고 없어도 될 코드이기 때문에 일단 삽입해 놓았다.
						UseSecondarySkillCheck(skill.getID());
						RefreshUI.RefreshSkillChargeUI();

						WorldSync.sendHeroSkillStart(casting.ClosestEnemy, skill.getID(), 0, unit.getPosition(), unit.getDirection());
						// 예약 되어있는 퀵슬롯 정보 제거
						_reserved_QuickslotID = QuickslotID.None;
						if (_wigBattleController != null)
							_wigBattleController.SetReservedSlot(_reserved_QuickslotID);

						// 무한의 탑 스킬 처리
						if (SingletonMB<World>.Instance.CurrentInifinityTower() && 1 < skill_data.MaxStackCount)
						{
							_wigBattleController.UseStack(id, skill_data);
							_wigBattleController.SetCoolTime(id, skill_data.Remainder_Cooltime);
						}
					}
				}
			}
		}

		// 딜레이 체크후 스킬 사용.
		public void PressQuickslot(QuickslotID id)
		{
			_pressedQuickslot(id);
		}

		public void ReleasedQuickslot(QuickslotID id)
		{
			_releasedQuickslot(id);
		}
		#endregion
		#region 아이템 퀵슬롯
		private void _updateItemQuickslotAutoUse(float elapsed_time)
		{
			if (_wigItemQuickslot == null)
				return;

			_itemQuickslot_autoUse_timer += elapsed_time;
			// 아이템 연계(HP회복제로 10초마다 HP50%이하 되었을때) 체크는 연계 시간이 10초로 대충 0.5초로 체크해도 무리가 없어보여서 0.5초로 수정
			// 만약 연계 시간이 짦아지면 0.2정도로 수행하는게 좋아 보임. (연계시간도 제약을 두어서 연계 시간이 0.5초 이하면 0.5초로 버리도록 더 처리해도 될것 같다.)
			if (_itemQuickslot_autoUse_timer > 0.5f)
			{
				_itemQuickslot_autoUse_timer = 0f;
			}
			else
			{
				return;
			}

			if (_nowInfinityTower == true) return;

			int itemQuickSlotCount = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count;
			for (int i = 0; i < itemQuickSlotCount; i++)
			{
				int itemPParamID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i];
				if (itemPParamID == 0) continue;

				PO.UI.QuickslotID quickSlotID = (PO.UI.QuickslotID)i;
				if (_wigItemQuickslot.GetAutoInfo(quickSlotID) == null) continue;

				bool IsAutoLink = _wigItemQuickslot.GetAutoInfo(quickSlotID).IsAuto;
				// 아이템을 보유하고 있는지 체크
				bool bIsHaveItem = Singleton<Account>.Instance.ItemContainer.IsHaveItem(itemPParamID);
				// 포션 슬롯은 슬롯 1번은 체력에 따른 자동 사용 처리 제공
				if (IsAutoLink && bIsHaveItem && quickSlotID == PO.UI.QuickslotID._1)
				{
					int limitPercent = _wigItemQuickslot.GetAutoInfo(quickSlotID).AutoRatio;
					int currentHPPercent = (int)(((float)_controll_unit.get().getHP() / (float)_controll_unit.get().getMaxHP() * 100.0f));
					if (currentHPPercent < limitPercent)
					{
						PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(itemPParamID);
						PParamData_One.Data_Skill skill_data = PParam.Instance.GetData_Skill(item_data.SkillID);

						// 쿨타임 카운팅 중에 실행하면 서버 쪽에서 exploit 처리한다. (cooltimes)
						List<int> coolTimeCountingIdList = Singleton<CooltimeManager>.Instance.GetCoolTimeCountingIDList();
						bool bIsCounting = false;
						for (int j = 0; j < coolTimeCountingIdList.Count; j++)
						{
							if (coolTimeCountingIdList[j] == itemPParamID)
							{
								bIsCounting = true;
								break;
							}
						}

						if (bIsCounting == false)
						{
							UseItemFromQuickslot(quickSlotID, false);
						}
					}
				}
			}
		}

		public void BeGrabbed(bool beGrabbed)
		{
			if(beGrabbed)
			{
				// 중요 로직. 비활성화중 현재 상태가 바뀔때마다 제어를 초기화 하는데
				// 잡긴상태일 경우는 특별예외로 해서 잡기는 몬스터가 푼다
				_controll_unit.get().setState(UnitState.Type.Idle, true);
				_controll_unit.get().finishSkill();
				if (_move_agent != null)
				{
					_move_agent.stop();
				}

				_enabled = false;
				_state = State.Disabled;

				_controll_unit.asHero().get().BeGrabbed();
			}
			else
			{
				// 잡기당함 처리 끝났을 때
				_enabled = true;
				SetIdle();
			}
		}

		public void UseItemFromQuickslot(QuickslotID id, bool checkHaveItem)
		{
			if (SingletonMB<World>.Instance.NowPlaying == false)
				return;

			int quickSlotIndex = (int)id;
			if (quickSlotIndex < Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count)
			{
				int unitQuickSlotItemPParamID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[quickSlotIndex];
				if (checkHaveItem == true)
				{
					if (Singleton<Account>.Instance.ItemContainer.IsHaveItem(unitQuickSlotItemPParamID) == false)
					{
						// 연결된 아이템이 없으면 포션 창을 열어, 연결해주기 유도
						if (_wigMainMenu != null)
						{
							_wigMainMenu.OpenMainMenu(PO.UI.WinID.Bag, 0);
							PO.Logic.Items.ShowBagTab(PO.UI.WinBag.eTabCategory.Potion);
						}

						return;
					}
				}

				// Slot _1 is used only by the automatic path, which calls with checkHaveItem
				// false.
				if (id == QuickslotID._1 && checkHaveItem == true)
				{
					// 이곳에서 자동 연계를 하고 있지 않음. 들어오지 말아야 하는 루틴인데 들어옴.
					return;
				}

				PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(unitQuickSlotItemPParamID);

				if (item_data.MiddleCategory == 74)
				{
					// 필드가 아닌 경우는 이용 불가
					if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field)
					{
						SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
						return;
					}
				}

				if (item_data.MiddleCategory == 9)
				{
					// 필드, 점령전이 아닌 경우는 이용 불가
					if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field
						&& SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.GuildTerritory)
					{
						SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(298760), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
						return;
					}

					WinMap map = SingletonMB<World>.Instance.getMainUI().GetWindow<WinMap>(WinID.Map);
					map.InitGotoWidow(WinMap.MapTabType.DevChangeMap);
					map.Open(WinID.NONE);

					return;
				}

				if (item_data.ID == 866598) //비밀 군사 창고 문서 
				{
					if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field)
					{
						SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
						return;
					}
					AllianceType alliance = Singleton<Account>.Instance.CurrentAlliance;
					PParamData_One.Data_Map mapdata = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
					if (mapdata != null)
					{
						AllianceType mapAlliance = (AllianceType)mapdata.AllianceType;
						if (mapAlliance != AllianceType.All && mapAlliance != AllianceType.None)
						{
							if (alliance != mapAlliance)
							{
								SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
								return;
							}
						}
					}

					if (item_data.MiddleCategory == 5)
					{
						Singleton<Account>.Instance.ItemContainer.UseSkillItem(_controll_unit, _controll_unit, unitQuickSlotItemPParamID);
					}
					else
					{
						Logger.error("잘못된 아이템 타입이 들어왔다. - {0}", item_data.MiddleCategory);
					}
					return;
				}

				Singleton<Account>.Instance.ItemContainer.UseSkillItem(_controll_unit, _controll_unit, unitQuickSlotItemPParamID);
			}
			else
			{
				Logger.error("해당슬롯에 맞는 ItemQuickSlotList 받지 못했다. QuickslotID : {0}", id);
			}
		}
		
		public void LinkItemQuickSlot(QuickslotID id)
		{
			if (_wigMainMenu != null)
			{
				_wigMainMenu.OpenMainMenu(PO.UI.WinID.Bag, 0);
				PO.Logic.Items.ShowBagTab(PO.UI.WinBag.eTabCategory.Potion);
			}
		}

		public void UseItemFromBag(Item item, System.Action<Item> callback = null)
		{
			if (item.Data.ID == 866598) //비밀 군사 창고 문서 
			{
				if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field)
				{
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					return;
				}
				AllianceType alliance = Singleton<Account>.Instance.CurrentAlliance;
				PParamData_One.Data_Map mapdata = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
				if (mapdata != null)
				{
					AllianceType mapAlliance = (AllianceType)mapdata.AllianceType;
					if (mapAlliance != AllianceType.All && mapAlliance != AllianceType.None)
					{
						if (alliance != mapAlliance)
						{
							SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
							return;
						}
					}
				}


			}

			int category = item.Data.MiddleCategory;
			switch (category)
			{
				case 4:
				case 5:
				case 7:
				case 46:
				case 47:
				case 70:
					Singleton<Account>.Instance.ItemContainer.UseSkillItem(_controll_unit, _controll_unit, item.PParamID, false, callback);
					break;
				case 74:
					{
						// 필드가 아닌 경우는 이용 불가
						if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field)
						{
							SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(263468), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
							return;
						}
						Singleton<Account>.Instance.ItemContainer.UseSkillItem(_controll_unit, _controll_unit, item.PParamID, false, callback);
						break;
					}
				case 9:
					{
						// 필드, 점령전이 아닌 경우는 이용 불가
						if (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field
							&& SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.GuildTerritory)
						{
							SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(298760), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
							return;
						}
						
						WorldMainUI uiMainTop = SingletonMB<World>.Instance.getMainUI();

						//아이템창와 포션 디텔 info 창 닫아주기

						WinBag winbag = uiMainTop.GetWindow<WinBag>(WinID.Bag);

						if(winbag.IsActive() == true)
						{
							uiMainTop.DestroyUI<PotionDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
							winbag.Close();
						}

						//맵창열기
						WinMap map = uiMainTop.GetWindow<WinMap>(WinID.Map);
						map.InitGotoWidow(WinMap.MapTabType.DevChangeMap);
						map.Open(WinID.NONE);
					}
					break;
				case 6:
					break;
				default:
					Logger.error("잘못된 아이템 타입이 들어왔다. - {0}", item.Data.MiddleCategory);
					break;
			}
		}

		#endregion
		#region 탐색 기능

		/// <summary>
		/// 채집기 상태면 True
		/// </summary>
		/// <returns></returns>
		public bool CheckingResearch()
		{
			// 이미 죽어있거나 다가가기 상태면 체크 중단
			if (_controll_unit.get().isCorpse())
				return false;

			// A dash blocks research. Moving or a normal approach is force-stopped so the search
			// can begin.
			if(IsDashApproach())
				return false;

			if(IsMoveOrNormalApproach())
			{
				ForceStop();
				return true;
			}

			if (_controll_unit.get().getStateType() == UnitState.Type.Idle
				|| _controll_unit.get().getStateType() == UnitState.Type.Emotion)
			{
				return true;
			}

			return false;
		}
	
		public void StartResearch(int gimmickIdx
								, Vector3 targetPos
								, string animationName
								, float limitTime
								, System.Action<bool> resultCallback)
		{
			Unit unit = _controll_unit.get();

			Vector3 dir = Utility.GetPosition2D(targetPos) - unit.getPosition2D();
			unit.setDirection(dir.normalized, true);

			// The animation name selects the research packet type; an unknown name is only logged.
			if (animationName == "SEARCH")
				WorldSync.Send_HeroResearch(Synchronizer.DataType.Hero_Research_Normal);
			else if (animationName == "ATTACK1_1")
				WorldSync.Send_HeroResearch(Synchronizer.DataType.Hero_Research_Destroy);
			else if (animationName == "MOUNT")
				WorldSync.Send_HeroResearch(Synchronizer.DataType.Hero_Research_Mount);
			else
				Logger.error("정의된 탐색 애니가 아니다, {0}", animationName);

			UnitStateData_Research data = new UnitStateData_Research();
			data.AnimationName = animationName;
			data.LimitTime = limitTime;
			data.ResultCallback = resultCallback;
			data.GimmickIdx = gimmickIdx;
			unit.setState(UnitState.Type.Research, true, data);
			_state = State.Research;
		}

		public void CancelResearch()
		{
			if(_controll_unit.get().getStateType() == UnitState.Type.Research)
			{
				_controll_unit.get().setState(UnitState.Type.Idle, false);
				SetIdle();
				WorldSync.Send_HeroResearchFinish();
			}
		}


		public void CompleteResearch()
		{
			_controll_unit.get().getCurrentState().message(UnitState.Message.ResearchComplted);
			_controll_unit.get().setState(UnitState.Type.Idle, true);
			SetIdle();
			WorldSync.Send_HeroResearchFinish();
		}

		#endregion

		//주인공 움직임 처리등 시간갱신등 필요한곳에서 호출
		public void SetAutoReturnCamera(float startTime)
		{
			if (SingletonMB< CameraAnchor >.Instance == null ||
				SingletonMB< CameraAnchor >.Instance.IsFirstCamera())
				return;

			_autoReturnStartTime = startTime;
			SingletonMB< CameraAnchor >.Instance.setReturnTime(_autoReturnStartTime);		
		}

		public void CameraAutoReturn(Vector3 moveDir, Vector3 unitDir, bool bAuto = false)
		{
			//필드 아닌 경우와 방향이 없을때 초기화로 빠진뒤 시작후 구분 하기 위해 0 으로 초기화 해준다.
			
			if (SingletonMB< CameraAnchor >.Instance.getCurrentMode() == CameraMode.Field &&
				_autoReturnStartTime > 0.0f)
			{
				// The camera returns only at least 1 second after the start time and never under
				// manual control; a start time of 0 turns it off.
				if (_autoReturnStartTime == 0.0f || Time.time - _autoReturnStartTime < 1.0f || GetMoveController() == Controller.Manual)
					return;
				Vector3 diretion = Vector3.zero;
				Vector3 unitDirection = Vector3.zero;
				Vector3 camDir = SingletonMB<CameraAnchor>.Instance.getDirection();

				//자동 이동,터치 이동체크를 위해 분기
				if (bAuto == true)
				{
					diretion = moveDir;
				}
				else
				{
					diretion = MoveDirection;
				}				
				
				float angleToCamera = Utility.degree(diretion, camDir);
				float rotateSpeed = Config.CameraMoveRotateSpeed;

				// Within half of the min and max angle limits, the camera turns toward the unit's
				// facing, at combat speed while a skill runs.
				if (angleToCamera >= Config.CameraMoveRotateMinAngle * 0.5f && angleToCamera <= Config.CameraMoveRotateMaxAngle * 0.5f)
				{
					unitDirection = _controll_unit.get().getDirection();
					
					//전투중인데 카메라 방향이 몹쪽을 바라보고 있지 않을때는 전투돌입 속도로 강제 조정시킨다.
					if (_controll_unit.get().getStateType() == UnitState.Type.Skill && unitDirection != camDir)
						rotateSpeed = Config.CameraCombatRotateSpeed;
					else
						rotateSpeed = Config.CameraMoveRotateSpeed;

					SingletonMB<CameraAnchor>.Instance.setDirection( unitDirection, rotateSpeed, autoReturnTime : _autoReturnStartTime);
				}
				else
				{
					SingletonMB<CameraAnchor>.Instance.setDirection( camDir, angleToCamera, autoReturnTime : _autoReturnStartTime);
				}

				SingletonMB<CameraAnchor>.Instance.returnHorizon(Config.CameraHorizonReturnSpeed);
			}
		}

		public bool IsMoveOrNormalApproach()
		{
			if (_controll_unit.get().getStateType() == UnitState.Type.Move)
			{
				return true;
			}
			else if(_state == State.Approach && _approach_step == ApproachStep.Normal)
			{
				return true;
			}

			return false;
		}
		public bool IsDashApproach()
		{
			if(_state == State.Approach && _approach_step == ApproachStep.Dash)
			{
				return true;
			}

			return false;
		}

		public UnitState.Type GetUnitStateType()
		{
			if (Ref.check(_controll_unit) == false) return UnitState.Type.None;

			return _controll_unit.get().getStateType();
		}
	}
}
