/*
 * Minimap markers for capture points and portals, both built on MiniMap_Object and created by
 * MiniMapCore. Each marker follows a world Transform and recomputes its map position only when
 * that position has moved. It picks its sprite from gimmick data and capture state, or from the
 * portal type. The capture marker also keeps its last state, an index parsed from its handle, and
 * three overlay effects drawn just above the icon; the leader effect is timed and is switched off
 * by TimerUpdate.
 */
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Capture-point marker; MiniMapCore reads GetState and GetGimmickPParamID when the capture
	/// result is shown.
	/// </summary>
	public class MiniMap_Gimmick_Occupy : MiniMap_Object
	{
		//클릭후 나오는 효과
		[SerializeField]
		UISprite _clickEffect;

		//리더가 명령후 나오는 효과
		[SerializeField]
		UISprite _leaderEffect;

		[SerializeField]
		UISprite _selectEffect;

		/// <summary>
		/// Key under which MiniMapCore registers and clones this marker's template.
		/// </summary>
		public static string PrefabName = "UIPrefab_MinimapGimmickOccupy";

		PParam3.PParamData_One._ID_Gimmick _gimmickID;

		Occypy_State _state;

		/// <summary>
		/// First '_'-separated field of the handle read as an integer: handle "7_3" gives 7. Split
		/// returns at least one element, so [0] exists for any non-null handle.
		/// </summary>
		int _gimmickIdx;

		/// <summary>
		/// Seconds left before the leader effect hides; a value of zero or less means no countdown
		/// is running.
		/// </summary>
		float _leaderEffectTimer;

		public void InitObject(string handle, Transform objtrans, PParam3.PParamData_One._ID_Gimmick gimmickID,
								Vector3 leftup, Vector3 rightdown, float mapsize)
		{
			base.Init(handle, objtrans, leftup, rightdown, mapsize);

			var handleSplit = handle.Split('_');
			_gimmickIdx = Utility.IntParse(handleSplit[0]);

			_type = Type.Gimmick;
			_gimmickID = gimmickID;

			// Icon at depth 93; through the override below, the click and select effects get 94
			// and the leader effect 95.
			_setDepth(93);
			
			//오브젝트 발생시 중립 이미지로 부터 시작
			IconUpdate(Occypy_State.Neutral);
		}

		/// <summary>
		/// Does nothing once the tracked object is destroyed, because a destroyed Unity object
		/// compares equal to null.
		/// </summary>
		public override void DataUpdate(float elapsed_time)
		{
			//파괴되었으면 처리 하지 않음
			if (_objTrans == null)
			{
				return;
			}

			//위치 갱신
			if (_prePos != _objTrans.position)
			{
				// Recomputes only when the world position changed since the last update;
				// _calcPosition turns it into local map coordinates from the two corners.
				_myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
				_prePos = _objTrans.position;
			}
		}

		/// <summary>
		/// Counts the leader effect down. With a duration of 3 and 0.5 per call, the sixth call
		/// reaches 0 and hides it; after that the timer stays at or below 0 and nothing more runs.
		/// </summary>
		public override void TimerUpdate(float elased_time)
		{
			//리더 명령 타이머 시간
			if (_leaderEffectTimer > 0f)
			{
				_leaderEffectTimer -= elased_time;

				if (_leaderEffectTimer <= 0f)
				{
					HideLeaderEffect();
				}
			}
		}

		/// <summary>
		/// Stores the state before the data lookup, so GetState reports it even when the gimmick
		/// has no data and the icon stays unchanged. The sprite is chosen by gimmick type and then
		/// state; a type or state without a case keeps the current icon.
		/// </summary>
		public void IconUpdate(Occypy_State state)
		{
			_state = state;

			var data = PParam.Instance.GetData_Gimmick((int)_gimmickID);
			if (data == null)
			{
				return;
			}

			switch((PParam3.PParamData_One.GimmickType)data.GimmickType)
			{
				case PParam3.PParamData_One.GimmickType.GST_RVRBasePoint:
					// The three main base points use the wing sprite set; every other base point
					// uses the grail set.
					if (_gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVR_1_MainBasePoint ||
						_gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVR_2_MainBasePoint ||
						_gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVRFIELD_01_MainBasePoint)
					{
						if (state == Occypy_State.Allied_Occupied)
						{
							_setIcon("minimap_rvr_HolyGrailWing_03", 52);
						}
						else if (state == Occypy_State.Enemy_Occupied)
						{
							_setIcon("minimap_rvr_HolyGrailWing_02", 52);
						}
						else
						{
							_setIcon("minimap_rvr_HolyGrailWing_01", 52);
						}
						break;
					}

					if (state == Occypy_State.Allied_Occupied)
					{
						_setIcon("minimap_rvr_HolyGrail_01", 52);
					}
					else if (state == Occypy_State.Enemy_Occupied)
					{
						_setIcon("minimap_rvr_HolyGrail_03", 52);
					}
					else
					{
						_setIcon("minimap_rvr_HolyGrail_02", 52);
					}
					break;
				case PParam3.PParamData_One.GimmickType.GST_RVRAlter:
					if (state == Occypy_State.Allied_Unoccupied)
					{
						_setIcon("ETC_Occupy_Altar_Neutral_2", 52);
						break;
					}
					if (state == Occypy_State.Allied_Occupied)
					{
						_setIcon("ETC_Occupy_Altar_Army", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Unoccupied)
					{
						_setIcon("ETC_Occupy_Altar_Neutral_1", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Occupied)
					{
						_setIcon("ETC_Occupy_Altar_Enemy", 52);
						break;
					}
					if (state == Occypy_State.Neutral)
					{
						_setIcon("ETC_Occupy_Altar_Neutral", 52);
						break;
					}
					break;
				case PParam3.PParamData_One.GimmickType.GST_RVRAncientPower:
					// Ancient power and catapult supply use one sprite whatever the state.
					_setIcon("ETC_Occupy_AncientPower", 52);
					break;
				case PParam3.PParamData_One.GimmickType.GST_RVRCatapult:
                    if (state == Occypy_State.Allied_Unoccupied)
                    {
                        _setIcon("ETC_Occupy_Catapult_Neutral_2", 52);
                        break;
                    }
                    if (state == Occypy_State.Allied_Occupied)
                    {
                        _setIcon("ETC_Occupy_Catapult_Army", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Unoccupied)
					{
						_setIcon("ETC_Occupy_Catapult_Neutral_1", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Occupied)
					{
						_setIcon("ETC_Occupy_Catapult_Enemy", 52);
						break;
					}
					if (state == Occypy_State.Neutral)
					{
						_setIcon("ETC_Occupy_Catapult_Neutral", 52);
						break;
					}
					break;
				case PParam3.PParamData_One.GimmickType.GST_RVRCatapultSupply:
					_setIcon("ETC_Occupy_Supply", 52);
					break;
				case PParam3.PParamData_One.GimmickType.GST_RVRStable:
                    // This branch has no break, but none of the later checks match
                    // Allied_Unoccupied, so Neutral_2 stays.
                    if (state == Occypy_State.Allied_Unoccupied)
                    {
                        _setIcon("ETC_Occupy_Stable_Neutral_2", 52);
                    }
                    if (state == Occypy_State.Allied_Occupied)
					{
						_setIcon("ETC_Occupy_Stable_Army2", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Unoccupied)
					{
						_setIcon("ETC_Occupy_Stable_Neutral_1", 52);
						break;
					}
					if (state == Occypy_State.Enemy_Occupied)
					{
						_setIcon("ETC_Occupy_Stable_Enemy2", 52);
						break;
					}
					if (state == Occypy_State.Neutral)
					{
						_setIcon("ETC_Occupy_Stable_Neutral2", 52);
						break;
					}
					break;
			}
		}

		public void SetScaleAtOccupyResult()
		{
			_iconImage.width = 45;
			_iconImage.height = 45;
		}

		public Occypy_State GetState()
		{
			return _state;
		}

		public int GetGimmickIdx()
		{
			return _gimmickIdx;
		}

		public int GetGimmickPParamID()
		{
			return (int)_gimmickID;
		}

		/// <summary>
		/// The fade tween restarts only when the effect was hidden, so repeated calls while it
		/// shows do not restart it.
		/// </summary>
		public void ShowClickEffect(bool isEnemy)
		{
			//ShowEffect 호출할 때마다 초기화해준다
			if (_clickEffect.gameObject.activeSelf == false)
			{
				TweenAlpha alpha = _clickEffect.GetComponent<TweenAlpha>();
				alpha.ResetToBeginning();
			}

			if (isEnemy == false)
			{
				_clickEffect.spriteName = "minimap_rvr_ClickEnemy";
			}
			else
			{
				_clickEffect.spriteName = "minimap_rvr_ClickOur";
			}
			_clickEffect.gameObject.SetActive(true);
		}

		public void HideClickEffect()
		{
			_clickEffect.gameObject.SetActive(false);
		}

		/// <summary>
		/// Unlike the click and select effects, this always restarts its scale tween and resets the
		/// countdown to Config.LeaderOrder_MinimapDuration, which TimerUpdate consumes.
		/// </summary>
		public void ShowLeaderEffect()
		{
			//ShowEffect 호출할 때마다 초기화해준다
			_leaderEffect.gameObject.SetActive(true);
			TweenScale scale = _leaderEffect.GetComponent<TweenScale>();
			scale.ResetToBeginning();
			scale.enabled = true;

			_leaderEffectTimer = Config.LeaderOrder_MinimapDuration;
		}

		/// <summary>
		/// Disabling the tween as well stops it from running while the effect is hidden.
		/// </summary>
		public void HideLeaderEffect()
		{
			_leaderEffect.gameObject.SetActive(false);
			_leaderEffect.GetComponent<TweenScale>().enabled = false;
		}

		public void ShowSelectEffect()
		{
			//ShowEffect 호출할 때마다 초기화해준다
			if (_selectEffect.gameObject.activeSelf == false)
			{
				TweenAlpha alpha = _selectEffect.GetComponent<TweenAlpha>();
				alpha.ResetToBeginning();
			}
			_selectEffect.gameObject.SetActive(true);
		}

		public void HideSelectEffect()
		{
			_selectEffect.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Keeps the overlays above the icon: click and select sit one above the base depth, and
		/// the leader effect two above. All three effect fields must be assigned, because each one
		/// is dereferenced here.
		/// </summary>
		protected override void _setDepth(int depth)
		{
			base._setDepth(depth);
			_clickEffect.GetComponent<UISprite>().depth = depth + 1;
			_leaderEffect.GetComponent<UISprite>().depth = depth + 2;
			_selectEffect.GetComponent<UISprite>().depth = depth + 1;
		}
	}

	/// <summary>
	/// Portal marker at depth 95 that uses one sprite per portal type and the same position update
	/// as the capture marker.
	/// </summary>
	public class MiniMap_Gimmick_Portal : MiniMap_Object
	{
		public static string PrefabName = "UIPrefab_MinimapGimmickPortal";

		public void InitObject(string handle, Transform objtrans, Vector3 leftup, Vector3 rightdown, float mapsize)
		{
			base.Init(handle, objtrans, leftup, rightdown, mapsize);

			_type = Type.Gimmick;

			_setDepth(95);
		}

		public override void DataUpdate(float elapsed_time)
		{
			//파괴되었으면 처리 하지 않음
			if (_objTrans == null)
			{
				return;
			}

			//위치 갱신
			if (_prePos != _objTrans.position)
			{
				_myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
				_prePos = _objTrans.position;
			}
		}

		/// <summary>
		/// Portal and GuildTerritory share a sprite; a type without a case leaves the icon
		/// unchanged.
		/// </summary>
		public void IconUpdate(Area_TriggerPortal.Type type)
		{
			switch (type)
			{
				case Area_TriggerPortal.Type.Portal:
					_setIcon("minimap_worldportal", 0);
					break;
				case Area_TriggerPortal.Type.DungeonGate:
					_setIcon("minimap_dungeonportal", 0);
					break;
				case Area_TriggerPortal.Type.Warp:
					_setIcon("minimap_portal", 0);
					break;
				case Area_TriggerPortal.Type.GuildTerritory:
					_setIcon("minimap_worldportal", 0);
					break;
			}
		}
	}
}
