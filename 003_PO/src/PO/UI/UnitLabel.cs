/*
 * Draws a name tag for one unit, with up to three text lines (name, guild, title), two icons and
 * guild-war rank and MVP markers, placed each frame from the unit's UnitTag. Init binds the label
 * to the unit and its tag. lateUpdate hides the label when it is forced off, has no tag, all
 * labels are hidden, the tag is disabled, it is locally hidden, it is off screen, the camera hides
 * text, or terrain lies between it and the camera. Otherwise lateUpdate scales and fades the label
 * by distance ratio and moves it. Flags gathered through AddColorFlag become label colors only
 * when ApplyColofFlag runs. Text and icon updates call _refreshPosition to lay out the grid and
 * icon root again.
 */
using UnityEngine;

namespace PO.UI
{
	public class UnitLabel : MonoBehaviour
	{
		/// <summary>
		/// Bits combine, bit 0 is unused because Hero starts at 1 &lt;&lt; 1, and All sets every
		/// bit.
		/// </summary>
		[System.Flags]
		public enum ColorFlag
		{
			None = 0,
			Hero = 1 << 1,
			Npc = 1 << 2,
			Monster = 1 << 3,
			Me = 1 << 4,
			Friendly = 1 << 5,
			Enemy = 1 << 6,
			Neutral = 1 << 7,
			Party = 1 << 8,
			Party_Leader = 1 << 9,
			Guild = 1 << 10,
			RVRLeader = 1 << 11,
			None_PVP = 1 << 12,
			All = int.MaxValue
		}

		/// <summary>
		/// Pixels added to the title label's width to size the slayer and war-bringer sprites.
		/// </summary>
		private const int SLAYER_ICON_WIDTH_GAP = 28;

        [SerializeField]
        UIGrid _textGrid;

		[SerializeField]
        UILabel _label_3;

		[SerializeField]
        UILabel _label_2;

		[SerializeField]
        UILabel _label_1;

		[SerializeField]
        GameObject _iconRoot;

		[SerializeField]
        UITexture _iconTextureMain;

		[SerializeField]
        UITexture _iconTextureSub;

		[SerializeField]
		GameObject _guildWarRank1;
		[SerializeField]
		GameObject _guildWarRank2;
		[SerializeField]
		GameObject _guildWarRank3;

		[SerializeField]
		GameObject _mvpGroup;
		[SerializeField]
		UISprite _slayerSprite;
		[SerializeField]
		UISprite _warBringerSprite;

		#region -------- CAMERA COLLISION ----------

		float _cameraCheckTimer;
		/// <summary>
		/// Picked at random between 0.1 and 0.2 seconds in Init, which staggers the raycasts of
		/// different labels across frames.
		/// </summary>
		float _cameraCheckInterval;

		/// <summary>
		/// Last raycast result, kept until the next check.
		/// </summary>
		bool _camCollision;

		#endregion

		/// <summary>
		/// Labels of other units fade when their distance ratio falls below this value.
		/// </summary>
		private const float FADE_OUT_DIST_RATIO = 0.3f;
		/// <summary>
		/// Static and shared by every label, filled once by the first Init that finds it 0.
		/// </summary>
		private static int COLLISION_LAYERS;

		int _unitIdx;
		UnitTag _baseData;
		/// <summary>
		/// Last distance ratio applied to scale and alpha, not the live value.
		/// </summary>
		float _preDistRatio;
		Vector3 _prePos = Vector3.zero;
		/// <summary>
		/// Set through ActiveTag, and false keeps the label hidden no matter what else holds.
		/// </summary>
		bool _activeTag = true;

		ColorFlag _colorFlag = ColorFlag.None;

		/// <summary>
		/// Added to the existing depths rather than assigned, so the hero's label draws above
		/// others.
		/// </summary>
		const int HeroDepth = 1;
		bool _hideMode;
		Transform _thisTransform;

		public int UnitIdx { get { return _unitIdx; } }

		private void Awake()
		{
			_thisTransform = transform;

			// 아이콘 텍스쳐는 다운로드 이후 enabled 된다.
			_iconTextureMain.enabled = false;
			_iconTextureSub.enabled = false;
		}

		public void Init(int unitidx, int tagIdx)
		{
			_unitIdx = unitidx;

			// The player's own hero is drawn on top at full alpha, and later fade steps skip it.
			if (_unitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
			{
               _SetDepth(HeroDepth);

               _setAlphaColor(1f);
            }

			// CHAP. CAMERA COLLISION
			_cameraCheckInterval = UnityEngine.Random.Range(0.1f, 0.2f);
			_cameraCheckTimer = _cameraCheckInterval;

			if (COLLISION_LAYERS == 0)
				COLLISION_LAYERS = LayerMask.GetMask("Terrain", "Cam_Collider");

			// May be null, and lateUpdate then keeps the label hidden.
			_baseData = Singleton<UnitTagManager>.Instance.GetUnitTagBase(tagIdx);
		}

		public void lateUpdate(float elapsed_time)
		{
			// 강제 비활성화 상태
			if (_activeTag == false)
			{
				_SetActive(false);
				return;
			}

			// 존재하지 않는 것이다.
			if (_baseData == null)
			{
                _SetActive(false);               
                return;
			}

			if (Singleton<Manager>.Instance.UnitLabelManager.IsHideAll)
			{
				_SetActive(false);
				return;
			}

			// 강제로 비활성화 되었다. 타겟팅 중이거나, 정보창이 열린상태
			// 타겟 오브젝으로부터 너무 멀어졌다.
			// 라벨 숨김옵션
			// 라벨이 숨겨지면 처리하지 않는다.
            if (!_baseData.IsEnabled)
            {                
                _SetActive(false);               
                return;
            }

			// UnitManager에서 강제로 Hide 시킨 경우
			if (_hideMode)
			{				
                _SetActive(false);               
                return;
			}

			// 화면에서 벗어났다.
			if (_baseData.DistRatio == 0f)
			{
                _SetActive(false);               
                return;
			}

			// 카메라가 텍스트 숨김 옵션
			if (!_baseData.CameraEnable)
			{
                _SetActive(false);               
                return;
			}

			// CHAP : CAMERA COLLISION
			// checks every interval.
			if (_cameraCheckTimer > 0f)
			{
				_cameraCheckTimer -= elapsed_time;
			}
			else
			{
				_cameraCheckTimer = _cameraCheckInterval;
				_camCollision = _cameraCheck(_baseData.WorldPos);
			}

			if (_camCollision)
			{				
                _SetActive(false);               
                return;
			}

			// Turning the label on runs _Reset, which applies collision, scale, position and alpha
			// at once.
			_SetActive(true);

			if (_preDistRatio != _baseData.DistRatio)
			{			
                if(_preDistRatio - _baseData.DistRatio > 0.01f || _preDistRatio - _baseData.DistRatio < -0.01f) // 사실상 변한게 없다. 그렇다면 아래의 연산은 스킵.
				{
				    _preDistRatio = _baseData.DistRatio;

				    // Scale runs from Config.NameTagMinScale at ratio 0 to 1 at ratio 1, e.g.
				    // halfway between them at ratio 0.5.
				    _thisTransform.localScale = Vector3.one * Mathf.Lerp(Config.NameTagMinScale, 1f, _preDistRatio);
				    // Other units fade linearly below ratio 0.3, e.g. ratio 0.15 gives alpha 0.5;
				    // at 0.3 or above the alpha is clamped back to 1.
				    if (_unitIdx != Singleton<Account>.Instance.CurrentUnitIdx)
				        _setAlphaColor(_preDistRatio / FADE_OUT_DIST_RATIO);
				}
			}
			// Position is written only when the tag's UI position changed.
			if (_prePos != _baseData.TagUIPos)
			{
				_prePos = _baseData.TagUIPos;
				_thisTransform.position = _prePos;
			}
		}

		/// <summary>
		/// Acts only on a change of state, so _Reset runs once per reappearance and not every
		/// frame.
		/// </summary>
		void _SetActive(bool active)
		{
			// 라벨이 활성화될 떄 Reset을 해줘야 한다.
			if (gameObject.activeSelf != active)
			{
				gameObject.SetActive(active);
				if (active)
					_Reset();
			}
		}

		// 라벨이 다시 활성화될 때
		void _Reset()
		{
			// Recomputes collision at once, so a label that reappears does not use a stale raycast
			// result.
			_camCollision = _cameraCheck(_baseData.WorldPos);
			_thisTransform.localScale = Vector3.one * Mathf.Lerp(Config.NameTagMinScale, 1f, _baseData.DistRatio);
			_thisTransform.position = _baseData.TagUIPos;
			if (_unitIdx != Singleton<Account>.Instance.CurrentUnitIdx)
				_setAlphaColor(_baseData.DistRatio / FADE_OUT_DIST_RATIO);
		}

		/// <summary>
		/// Casts from the tag's world position toward the camera over exactly the distance between
		/// them; any Terrain or Cam_Collider hit counts as blocked.
		/// </summary>
		private bool _cameraCheck(Vector3 nameTagPos)
		{
			Vector3 dir = SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform.position - nameTagPos;
			float dist = Vector3.Magnitude(dir);

			if (Physics.Raycast(new Ray(nameTagPos, Vector3.Normalize(dir)), dist, COLLISION_LAYERS))
			{
				if (UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
					return false;   // 히어로 라벨은 가려져도 패스한다.

				return true;
			}

			return false;
		}

		void _setAlphaColor(float alpha)
		{
			// The early exit compares the unclamped value with the main icon's current alpha, e.g.
			// ratio 0.6 gives 2.0, which never matches and is clamped to 1.
			if (_iconTextureMain.alpha == alpha)
				return;

			if (alpha < 0f)
				alpha = 0f;
			else if (alpha > 1f)
				alpha = 1f;

            // Only active text lines are faded, and the sub icon is never faded here.
            if(_label_1.gameObject.activeSelf)
			    _label_1.alpha = alpha;
            if(_label_2.gameObject.activeSelf)
			    _label_2.alpha = alpha;
            if(_label_3.gameObject.activeSelf)
			    _label_3.alpha = alpha;
			_iconTextureMain.alpha = alpha;
		}

		public void AddColorFlag(ColorFlag flag)
		{
			_colorFlag |= flag;
		}

		public void ResetColorFlag()
		{
			_colorFlag = ColorFlag.None;
		}

		// checks priority and color.
		public void ApplyColofFlag()
		{
			#region 세번째칸 칼라
			// 세번째 칸 - 호칭
			if ((_colorFlag & ColorFlag.Enemy) != 0)
			{
				_label_3.color = new Color32(255, 80, 101, 255);
			}
			else if ((_colorFlag & ColorFlag.Npc) != 0)
			{
				// 연갈색
				_label_3.color = new Color32(255, 195, 51, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.None_PVP) != 0)
			{
				_label_3.color = new Color32(203, 120, 255, 255);
			}
			else
			{
				_label_3.color = new Color32(107, 231, 255, 255);
			}
			#endregion

			#region 두번째칸 칼라
			// 두번째 칸 - 길드명
			if ((_colorFlag & ColorFlag.Enemy) != 0)
			{
				_label_2.color = new Color32(255, 80, 101, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.None_PVP) != 0)
			{
				_label_2.color = new Color32(203, 120, 255, 255);
			}
			else
			{
            	_label_2.color = Color.white;
			}
			#endregion

			#region 첫번째 칸
			// 첫번째칸 - 이름
			if ((_colorFlag & ColorFlag.Enemy) != 0)
			{
				_label_1.color = new Color32(255, 80, 101, 255);
			}
			// 4순위
			else if ((_colorFlag & ColorFlag.RVRLeader) != 0)
			{
				_label_1.color = new Color32(255, 255, 0, 255);
			}
			// 3순위
			else if ((_colorFlag & ColorFlag.Me) != 0)
			{
				_label_1.color = new Color32(165, 255, 189, 255);
			}
			// 2순위
			else if ((_colorFlag & ColorFlag.Npc) != 0)
			{
				_label_1.color = new Color32(255, 195, 51, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.Party) != 0)
			{
				_label_1.color = new Color32(115, 161, 255, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.Party_Leader) != 0)
			{
				_label_1.color = new Color32(115, 161, 255, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.Guild) != 0)
			{
				_label_1.color = new Color32(203, 120, 255, 255);
			}
			else if ((_colorFlag & ColorFlag.Friendly) != 0 && (_colorFlag & ColorFlag.None_PVP) != 0)
			{
				_label_1.color = new Color32(203, 120, 255, 255);
			}
			else
			{
				_label_1.color = Color.white;
			}
			#endregion
		}

		public void UpdateLabel(LabelType nametagtype, string contents)
		{
			UILabel _target = null;

			string text = string.Empty;

			switch (nametagtype)
			{
				case LabelType.Title:

					// 칭호
					text = contents;
					_target = _label_3;

					break;
				case LabelType.Guild:
					// 길드명

					text = contents == string.Empty || contents == null ? string.Empty : string.Format("<{0}>", contents);

					_target = _label_2;

					break;
				case LabelType.Name:
					// 캐릭터 이름
					text = contents;
					_target = _label_1;

					break;
				default:
					Logger.error("알수 없는 라벨타입이다 - {0}", nametagtype);
					break;
			}

			// An empty string deactivates the line, which _refreshPosition then leaves out of the
			// layout.
			_target.gameObject.SetActive(text != string.Empty);
			_target.text = text;

            if(nametagtype == LabelType.Title)
            {
                // e.g. a 100 px title gives both marker sprites a width of 128.
                int width = _label_3.width + SLAYER_ICON_WIDTH_GAP;
                _slayerSprite.width = width;
                _warBringerSprite.width = width;
            }

			_refreshPosition();
		}

		public void UpdateGuildWarPointRankingPart(Shared.GuildSimpleData guildSimpleData)
		{
			// Every marker is reset first, so null data or a guild index of 0 leaves them all
			// hidden.
			_guildWarRank1.SetActive(false);
			_guildWarRank2.SetActive(false);
			_guildWarRank3.SetActive(false);
			_mvpGroup.SetActive(false);
			_slayerSprite.gameObject.SetActive(false);
			_warBringerSprite.gameObject.SetActive(false);

			if (guildSimpleData == null)
				return;

            if (guildSimpleData.GIDX == 0)
                return;

			// Ranks 1 to 3 each show one marker, and any other rank shows none.
			switch (guildSimpleData.WarRanking)
			{
				case 1:
					_guildWarRank1.SetActive(true);
					break;
				case 2:
					_guildWarRank2.SetActive(true);
					break;
				case 3:
					_guildWarRank3.SetActive(true);
					break;					
			}

			// Type 2 shows the group with the slayer sprite, type 1 the group with the war-bringer
			// sprite, type 3 the war-bringer sprite without the group, and any other value leaves
			// all hidden.
			switch (guildSimpleData.WarMvpType)
			{
				case 2:
					_mvpGroup.SetActive(true);
					_slayerSprite.gameObject.SetActive(true);
					_warBringerSprite.gameObject.SetActive(false);
					break;

				case 1:
					_mvpGroup.SetActive(true);
					_slayerSprite.gameObject.SetActive(false);
					_warBringerSprite.gameObject.SetActive(true);
					break;

                case 3:
                    _mvpGroup.SetActive(false);
                    _slayerSprite.gameObject.SetActive(false);
                    _warBringerSprite.gameObject.SetActive(true);
                    break;              
			}
		}

		public void EnableLeaderIcon(bool enable)
		{
			_iconTextureSub.enabled = enable;
		}

		public void UpdateMainIcon(string iconTextureName)
		{
			// 아이콘이 NULL이면 존재하지 않는 것이다.
			if (string.IsNullOrEmpty(iconTextureName))
			{
				_iconTextureMain.enabled = false;
				return;
			}

			// manager에게 요청한 것은, preload되어 있는 이미지를 찾기 위해서다.
			// preload 데이터에 없다면 실제 ResourceManager에서 읽어오지만 느릴 수 있으니 주의
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(iconTextureName);
			if (icon != null)
			{
				_iconTextureMain.mainTexture = icon;
				_iconTextureMain.enabled = true;
			}
			else
			{
				// A failed lookup logs and returns without laying out again, leaving the icon's
				// enabled state as it was.
				Logger.error("아이콘을 가져오는데 실패 했다. Path : {0}, Name : {1}", "Class", iconTextureName);
				return;
			}

			_refreshPosition();
		}

        public void DisableMainIcon()
        {
            _iconTextureMain.enabled = false;
        }

        public void DisableSubIcon()
        {
            _iconTextureSub.enabled = false;
        }

		public void UpdateSubIcon(string iconTextureName, bool useOffset)
		{
			// 아이콘이 NULL이면 존재하지 않는 것이다.
			if (string.IsNullOrEmpty(iconTextureName))
			{
				_iconTextureSub.enabled = false;
				return;
			}

			// manager에게 요청한 것은, preload되어 있는 이미지를 찾기 위해서다.
			// preload 데이터에 없다면 실제 ResourceManager에서 읽어오지만 느릴 수 있으니 주의
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(iconTextureName);
			if (icon != null)
			{
				_iconTextureSub.mainTexture = icon;
				_iconTextureSub.enabled = true;

				float offsetX = 0.0f;

				// Shifts the sub icon left by its own width, e.g. 32 wide gives x = -32.
				if (useOffset == true)
				{
					offsetX = -_iconTextureSub.localSize.x;
				}

				_iconTextureSub.transform.localPosition = new Vector3(offsetX, 0f, 0f);
			}
			else
			{
				Logger.error("아이콘을 가져오는데 실패 했다. Path : {0}, Name : {1}", "Class", iconTextureName);
				return;
			}

			_refreshPosition();
		}

		/// <summary>
		/// Places the icon root half the widest line to the left and raises it by how many upper
		/// lines show, e.g. gridY 10 and cellHeight 20 with title and guild both shown give 30,
		/// halved to 15, while no upper line gives 0.
		/// </summary>
		private void _refreshPosition()
		{
			#region 위치 조정
			float gridY = _textGrid.transform.localPosition.y;
			float targetY = 0f;
			float maxWidth = Mathf.Max(_label_1.localSize.x, _label_2.localSize.x, _label_3.localSize.x);

			if (_label_3.gameObject.activeSelf && _label_2.gameObject.activeSelf)
				targetY = gridY + _textGrid.cellHeight;
			else if (_label_3.gameObject.activeSelf || _label_2.gameObject.activeSelf)
				targetY = gridY;

			_iconRoot.transform.localPosition = new Vector3(-maxWidth / 2, targetY / 2, 0f);
			#endregion

			_textGrid.Reposition();
		}

		public void ShowLabel()
		{
			_hideMode = false;
		}

		public void HideLabel()
		{
			_hideMode = true;
		}

		void _SetDepth(int depth)
		{
			// 히어로는 최상단에 그린다.
			_label_1.depth += depth;
			_label_2.depth += depth;
			_label_3.depth += depth;
			_iconTextureMain.depth += depth;
			_iconTextureSub.depth += depth;
		}

		public bool IsActivate()
		{
			return gameObject.activeSelf;
		}

		public float GetLabelDist()
		{
			// Returns the last applied ratio, which can lag the tag by up to 0.01.
			return _preDistRatio;
		}

		private void OnDestroy()
		{
			if (_baseData != null)
				_baseData = null;
		}

		public void ActiveTag(bool active)
		{
			// Takes effect at the next lateUpdate.
			_activeTag = active;
		}
	}
}
