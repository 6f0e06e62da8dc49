/*
 * Runs one skill quickslot: it shows cooldown progress as a shrinking cover and a countdown label,
 * fills a charge gauge toward a target, and turns touches into the static Pressed and Released
 * events keyed by slot ID. Nothing counts time unless a caller drives update(elapsed_time) each
 * frame. StartCoolTime or SetCoolTimeData arm the cooldown, setChargeGauge sets the gauge goals,
 * and @lock/unlock gate input. A press is refused while locked, or while cooling down with the
 * auto-play battle button inactive and no stack left, and it is swallowed while the main hero has
 * the immune-dodge buff. The require_Level label is shared between the required-level text and the
 * cooldown countdown.
 */
using System;
using UnityEngine;
using _ID_Buff = PParam3.PParamData_One._ID_Buff;

namespace PO.UI
{
	public class QuickslotButton : MonoBehaviour
	{
		/// <summary>
		/// Static, so one subscriber hears every slot. For slot _0, Pressed fires on every frame
		/// the button is held.
		/// </summary>
		public static Action<QuickslotID> Pressed;
		public static Action<QuickslotID> Released;

		[SerializeField]
		private QuickslotID quickslotID = QuickslotID.None;

		[SerializeField]
		private GameObject objSkillIcon;

		[SerializeField]
		private UITexture _TextureSkillIcon = null;

		[SerializeField]
		private GameObject lockGO;

		[SerializeField]
		private UISprite gauge;

		[SerializeField]
		private UISprite reserve_mark;

		[SerializeField]
		private UILabel require_Level;
		
		
		[SerializeField]
		private UISprite _sprite_Parent_StackNumber = null;

		[SerializeField]
		private UISprite _sprite_Remain_StackNumber = null;
		

		/// <summary>
		/// Found by name in Awake. If that child is missing this stays null and the cover fill and
		/// countdown updates are skipped.
		/// </summary>
		private UITexture m_coolTimeTex;
		private GameObject _objCooldownFX;
		private GameObject _Fx_PartySkill;
		private bool _lock;

		/// <summary>
		/// True only while the stack maximum is above 1 and at least one stack remains. It lets a
		/// press through during a cooldown.
		/// </summary>
		private bool _existStackCount;

		private float m_remainCoolTime;
		private float m_coolTime;

		/// <summary>
		/// Resting position captured in Awake; press offsets and position resets are measured from
		/// it.
		/// </summary>
		private Vector3 _OriginPos = Vector3.zero;

		/// <summary>
		/// The gauge animates current toward target. A max of 0 leaves the gauge untouched.
		/// </summary>
		private float _charge_gauge_current = 0f;
		private float _charge_gauge_target = 0f;
		private float _charge_gauge_max = 0f;
		
		/// <summary>
		/// Last whole-second value written to the label, so the text is rebuilt only when the
		/// rounded-up value changes.
		/// </summary>
		private int _TempRemainTime;

		private int _learnLevel = 0;

		/// <summary>
		/// Whether the countdown label appears while cooling. It is cleared when a cooldown runs
		/// out or StartCoolTime(0) resets.
		/// </summary>
		private bool _isShowCooltime = false;
		
		public QuickslotID SlotID
		{
			get
			{
				return quickslotID;
			}
		}

		public int LearnLevel
		{
			get { return _learnLevel; }
			set { _learnLevel = value; }
		}

		public bool IsShowCooltime
		{
			get { return _isShowCooltime; }
			set { _isShowCooltime = value; }
		}
		
		public bool ExistStack
		{
			get
			{
				return this._sprite_Parent_StackNumber.gameObject.activeSelf;
			}
		}
		
		public UISprite Sprite_Parent_StackNumber
		{
			get { return this._sprite_Parent_StackNumber; }
		}
		
		public UISprite Sprite_Remain_StackNumber
		{
			get { return this._sprite_Remain_StackNumber; }
		}

		void Awake()
		{
			Transform transform = base.transform.Find("CoolTimeCover");
			if (transform != null)
			{
				this.m_coolTimeTex = transform.GetComponent<UITexture>();
			}

			if (null != gauge)
			{
				gauge.fillAmount = 0.0f;
			}

			if (null != reserve_mark)
			{
				reserve_mark.gameObject.SetActive(false);
			}

			if (null != require_Level)
			{
				require_Level.gameObject.SetActive(false);
			}

			if (this._TextureSkillIcon != null)
			{
				this._TextureSkillIcon.SetGray(false);
			}

			// objSkillIcon must be assigned here, because the FX is attached against its UIWidget.
			this._initSkillCooldownFx();

			this._OriginPos = base.gameObject.transform.localPosition;
		}

		public void update(float elapsed_time)
		{
			// Both values must be positive; this also keeps the fill division below from dividing
			// by a zero m_coolTime.
			if (this.m_coolTime > 0f && this.m_remainCoolTime > 0f)
			{
				this.m_remainCoolTime -= elapsed_time;
				// 쿨이 도는 상태에서는 하단 라벨로 쿨을 보여줌.
				if (this._TextureSkillIcon != null && this.require_Level != null)
				{
					// The countdown uses font 24, while @lock writes the level text at 18 into the
					// same label.
					this.require_Level.fontSize = 24;
					this.require_Level.gameObject.SetActive(this._isShowCooltime);
				}

				// Overshoot clamps to 0. On that frame the fill check below fires the end FX once,
				// and the outer test keeps later frames out.
				if (this.m_remainCoolTime < 0f)
				{
					this.m_remainCoolTime = 0f;
					this._isShowCooltime = false;

					if (this.require_Level != null)
					{
						require_Level.gameObject.SetActive(false);
					}
				}

				if (this.m_coolTimeTex != null)
				{
					if(this.m_remainCoolTime == 0f && this.m_coolTimeTex.fillAmount > 0f)
					{
						this._showSkillCooldownFx();
					}
					
					// Example: 4 of 10 seconds left gives fill 0.4.
					this.m_coolTimeTex.fillAmount = this.m_remainCoolTime / this.m_coolTime;

					if (this.require_Level != null)
					{
						// Whole seconds round up, e.g. 3.2 shows 4.
						int roundCoolTime = Mathf.CeilToInt(m_remainCoolTime);

						if (this._TempRemainTime != roundCoolTime)
						{
							this._TempRemainTime = roundCoolTime;
							this.require_Level.text = this._TempRemainTime.ToString();
						}
						else
						{
							// Under one second, frames that keep the same rounded value show
							// tenths truncated, e.g. 0.57 shows 0.5. The frame on which the
							// rounded value drops to 1 still shows 1.
							if(this.m_remainCoolTime < 1f)
							{
								float coolTime = (float)System.Math.Truncate((double)(this.m_remainCoolTime * 10f))/ 10f;
								this.require_Level.text = coolTime.ToString();
							}								
						}
						
					}
				}
			}

			if (null != gauge && _charge_gauge_max > 0)
			{
				// Rises by the Config speed per second and clamps at the target, so a target below
				// current drops to it at once. Example: target 3 and max 5 settle at fill 0.6.
				_charge_gauge_current += elapsed_time * Config.SkillChargeGaugeFillSpeed;
				if (_charge_gauge_current >= _charge_gauge_target)
					_charge_gauge_current = _charge_gauge_target;

				gauge.fillAmount = _charge_gauge_current / _charge_gauge_max;
			}

			// Only slot _0 polls its held state each frame, which gives it repeated presses.
			if (quickslotID == QuickslotID._0)
				Update_OnPress();
		}

		private void Update_OnPress()
		{
			if (_lock)
			{
				return;
			}

			// A cooldown blocks the press unless the auto-play battle button is active or stacks
			// remain.
			if (!_checkAutoPlay() && m_remainCoolTime > 0)
			{
				if (!_existStackCount)
				{
					return;
				}
			}

			if (gameObject.activeInHierarchy && UICamera.IsPressed(this.gameObject))
			{
				// While the main hero has the immune-dodge buff, the press is swallowed before any
				// event fires.
				if (_checkSpecialMove())
					return;
				
				if (Pressed != null)
				{
					Pressed(this.quickslotID);
				}
				// OnPress sends every slot through here, but only slot _0 is kept lowered; other
				// slots rely on the timed reset in _RunSimpleOffset.
				if (this.quickslotID == QuickslotID._0)
				{
					Vector3 new_pos = _OriginPos;
					new_pos.y -= 4;
					this.gameObject.transform.localPosition = new_pos;
				}
			}
		}

		/// <summary>
		/// Press message from UICamera. A press runs the same gate and sends Pressed, and a release
		/// sends Released. The visual offset is applied before the immune-dodge check, so the
		/// button still moves when the press is swallowed.
		/// </summary>
		private void OnPress(bool press)
		{
			if (_lock)
			{
				return;
			}

			if (!_checkAutoPlay() && m_remainCoolTime > 0)
			{
				if (!_existStackCount)
				{
					return;
				}
			}

			_RunSimpleOffset(press);

			if (_checkSpecialMove())
				return;
			
			if (!press)
			{
				if (Released != null)
				{
					Released(this.quickslotID);
				}
			}
			else
			{
				Update_OnPress();
			}
		}

		public void ResetSlotPosition()
		{
			if (null != this.gameObject)
			{
				this.gameObject.transform.localPosition = _OriginPos;
			}	
		}

		private void _RunSimpleOffset(bool pressed)
		{
			// Slots _10 to _13 stay still while RefreshUI reports the secondary skill set closed.
			if (this.quickslotID >= QuickslotID._10 && this.quickslotID <= QuickslotID._13) 
			{
				if (false == PO.Logic.RefreshUI.IsSecondarySkillOpen()) 
				{
					return;
				}
			}

			if (pressed)
			{
				Vector3 new_pos = _OriginPos;
				new_pos.y -= 4;
				this.gameObject.transform.localPosition = new_pos;

				// Queued through CoroutineDelegate.frame with 5. It restores the position unless
				// slot _0 is still held, so other slots pop back up even while held.
				HideSingletonMB<CoroutineDelegate>.Instance.frame(5, () => {
					if (null != this.gameObject)
					{
						if (!UICamera.IsPressed(this.gameObject) || (UICamera.IsPressed(this.gameObject) && this.quickslotID != QuickslotID._0))
							this.gameObject.transform.localPosition = _OriginPos;
					}
				});
			}
			else
			{
				if (null != this.gameObject)
				{
					this.gameObject.transform.localPosition = _OriginPos;
				}
			}
		}

		public void StartCoolTime(float coolTime)
		{
			// coolTime 정보가 0이라면 이펙트 초기화 하고 커버를 가림.
			if (coolTime == 0)
			{
				_isShowCooltime = false;
				this.resetCooltime();
				return;
			}

			if (this.m_coolTimeTex != null)
			{
				this.m_coolTimeTex.fillAmount = 1f;
			}

			this.m_remainCoolTime = coolTime;
			this.m_coolTime = coolTime;

			if (this.require_Level != null)
			{
				require_Level.gameObject.SetActive(_isShowCooltime);
			}
		}

		public void SetCoolTimeData(float remainCoolTime, float maxCoolTime)
		{
			// Resumes a cooldown partway, e.g. 3 of 12 seconds left gives fill 0.25. Unlike
			// StartCoolTime, it does not change _isShowCooltime.
			if (remainCoolTime == 0)
			{
				this.resetCooltime();
				return;
			}
			
			if (this.m_coolTimeTex != null)
			{
				this.m_coolTimeTex.fillAmount = remainCoolTime / maxCoolTime;
			}
			
			this.m_remainCoolTime = remainCoolTime;
			this.m_coolTime = maxCoolTime;	
		}

		public void resetCooltime()
		{
			if (this.m_coolTimeTex != null)
			{
				this.m_coolTimeTex.fillAmount = 0f;
			}

			this.m_remainCoolTime = 0;
			this.m_coolTime = 0;

			if (this.require_Level != null)
			{
				require_Level.gameObject.SetActive(false);
			}
		}

		public float GetRemainCoolTime()
		{
			return m_remainCoolTime;
		}

		public void SetReservedSlot(bool active)
		{
			if (null != reserve_mark)
			{
				reserve_mark.gameObject.SetActive(active);
			}
		}

		public GameObject GetObjSkillIcon()
		{
			return objSkillIcon;
		}

		public void setChargeGauge(int current, int max)
		{
			// Only sets the goals; update animates toward them.
			_charge_gauge_target = current;
			_charge_gauge_max = max;
		}

		public void Enable()
		{
			ButtonHandler btnHandler = gameObject.GetComponent<ButtonHandler>();
			if (null != btnHandler)
				btnHandler.IsEnabledWithColor = true;
			

			if (null != reserve_mark)
			{
				reserve_mark.gameObject.SetActive(false);
			}
		}

		public void Disable()
		{
			ButtonHandler btnHandler = gameObject.GetComponent<ButtonHandler>();
			if (null != btnHandler)
				btnHandler.IsEnabledWithColor = false;

			if (null != reserve_mark)
			{
				reserve_mark.gameObject.SetActive(false);
			}
		}

		public void @lock(bool hidePartySkillLabel = false)
		{
			_lock = true;

			if (null != lockGO)
			{
				lockGO.SetActive(true);
			}

			if (null != gauge)
			{
				gauge.gameObject.SetActive(false);
			}

			if (null != reserve_mark)
			{
				reserve_mark.gameObject.SetActive(false);
			}

			if (null != require_Level)
			{
				// Fills a string-table format with _learnLevel. The label stays hidden when
				// hidePartySkillLabel is true.
				require_Level.text = string.Format(StringTable.GetString(300500), _learnLevel);
				require_Level.fontSize = 18;
				require_Level.gameObject.SetActive(!hidePartySkillLabel);
			}
		}

		public void unlock()
		{
			_lock = false;

			if (null != lockGO)
			{
				lockGO.SetActive(false);
			}

			if (null != gauge)
			{
				gauge.gameObject.SetActive(true);
			}

			if (null != require_Level)
			{
				require_Level.gameObject.SetActive(false);
			}
		}

		public bool ExistCooltime()
		{
			return m_remainCoolTime > 0;
		}

		private void _initSkillCooldownFx()
		{
			this._objCooldownFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Skill_CooldownTme_End",
														this.transform,
														objSkillIcon.GetComponent<UIWidget>());
			if (null != this._objCooldownFX)
				this._objCooldownFX.SetActive(false);
		}

		private void _showSkillCooldownFx()
		{
			if(this._objCooldownFX == null)
			{
				return;
			}
			
			// Toggled off and then on, so an FX that is still playing restarts. startTimer hides
			// it again after its own duration.
			_objCooldownFX.SetActive(false);
			_objCooldownFX.SetActive(true);

			float fxDelay = Utility.GetFXDuration(_objCooldownFX);

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(fxDelay, this._HideCooldownFX);
		}

		private void _HideCooldownFX()
		{
			if(this._objCooldownFX != null)
				this._objCooldownFX.SetActive(false);
		}

		public void SetPartySkillFx(bool isActive = false)
		{
			// Created on the first call and reused afterwards.
			if (null == _Fx_PartySkill)
			{
				_Fx_PartySkill = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Clickloop_01", this.transform, objSkillIcon.GetComponent<UIWidget>());
			}

			if (null != _Fx_PartySkill)
			{
				_Fx_PartySkill.SetActive(isActive);	
			}
		}
		
		
		public void SetTextureGray(bool enable)
		{
			if (this._TextureSkillIcon != null)
			{
				this._TextureSkillIcon.SetGray(enable);
			}
		}
		
		
		public void ShowStackNumber()
		{
			if (null != this._sprite_Parent_StackNumber)
			{
				this._sprite_Parent_StackNumber.gameObject.SetActive(true);
			}
		}

		public void HideStackNumber()
		{
			if (null != this._sprite_Parent_StackNumber)
			{
				this._sprite_Parent_StackNumber.gameObject.SetActive(false);
			}
		}

		public void OnChanged_StackNumber(int changedValue, int maxValue)
		{
			// Stacks count only when the maximum exceeds 1: max 3 with 1 left gives true, and max
			// 1 always gives false.
			if (1 < maxValue)
			{
				_existStackCount = 0 < changedValue;
			}
			else
			{
				_existStackCount = false;
			}
		}

		/** 특수 키 할당 시 스킬 슬롯에서 처리해야될 항목 */
		private bool _checkSpecialMove()
		{
			HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();

			// Without a valid main hero this returns false, so the press goes ahead.
			if (!Ref.check(heroRef))
				return false;

			if (heroRef.@get().getBuffManager().HasBuff(_ID_Buff.BUFF_ImmuneDodge))
				return true;

			return false;
		}

		private bool _checkAutoPlay()
		{
			// Without a hero or an auto-play manager this reports false, which leaves the cooldown
			// gate in force.
			if (SingletonMB<World>.Instance.getMainHero() == null)
			{
				return false;
			}

			if(null == SingletonMB<World>.Instance.AutoPlayManager)
			{
				return false;
			}
			
			
			return SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton;
		}
	}
}
