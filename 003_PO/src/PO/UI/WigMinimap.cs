/*
 * Drives the corner minimap for a field map. Init clones a MiniMapCore under the minimap root, and
 * the Add, Update and Delete methods register and adjust icons in that core by string handle: unit
 * index for heroes, NPCs and monsters, hero index for party members, and area name for portals.
 * Each fixed update shows or hides hero and monster icons by squared distance from the main hero
 * and lets the core refresh. Outside fullscreen it also offsets the core by the negated local
 * position of the player's own icon. Two buttons switch between this docked view and a fullscreen
 * view that reparents the core under the main UI. Most public methods return quietly until Init
 * has created the core, and the per-tick work waits until AddHeroObject has registered the
 * player's own hero.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class WigMinimap : Widget
	{
		[SerializeField]
		private GameObject _minimapRoot;
		[SerializeField]
		private GameObject _minimapCoreGO;   //_minimapRoot의 자식으로 들어가있음
		[SerializeField]
		private UILabel labelMapName;
		[SerializeField]
		private GameObject HideMinimapRoot;	//전체맵으로 전환하면 꺼지는 부분
        [SerializeField]
        private GameObject MapOpenBtn;
        [SerializeField]
		private GameObject FullscreenMinimapButton;
		[SerializeField]
		private GameObject OpenMiniMap;

		private GameObject _minimapCorePrefab;

		private MiniMapCore _minimapCore;
		private const float _distSqr = 50f;
        private Transform mapTransform = null;	//내 캐릭터의 트랜스폼
		private bool _fullScreenMode = false;		//전체맵인지 판별
		private Vector3 _prePos = Vector3.zero;
        #region virtual methods of Widget
        /// <summary>
        /// Registers the widget for fixed-step updates, so fixedUpdate below is what runs each
        /// tick.
        /// </summary>
        public WigMinimap()
            : base(UpdateType.FixUpdate) { }

        protected override void Awake()
        {
            base.Awake();
            // The map-window button opens a separate window through Logic.Map, and UseOffset is
            // turned off only for this button.
            ButtonHandler.Click(MapOpenBtn, Logic.Map.OpenMapWindow).UseOffset = false;
            ButtonHandler.Click(OpenMiniMap, _openMinimap);
            ButtonHandler.Click(FullscreenMinimapButton, _openFullscreenMinimap);
            // The widget starts in the docked view: the fullscreen toggle is shown and the button
            // that returns to the docked view is hidden. _openMinimap and _openFullscreenMinimap
            // flip these same three objects.
            MapOpenBtn.SetActive(true);
            OpenMiniMap.SetActive(false);
            FullscreenMinimapButton.SetActive(true);
        }

		/// <summary>
		/// Clones the core template into the root and hands it the normal texture name and the
		/// world rectangle given by its two corners. minimapFullscreen is accepted but not passed
		/// on. Calling Init again creates another clone and replaces the references to the previous
		/// one.
		/// </summary>
		public void Init(string mapName, string minimapnormal, string minimapFullscreen, Vector3 leftup, Vector3 rightdown, int rotateAngle)
		{
			labelMapName.text = mapName;
			GameObject obj = Instantiate(_minimapCoreGO, _minimapRoot.transform);	//MinimapCoreGO를 생성
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			_minimapCorePrefab = obj;
			_minimapCore = obj.GetComponent<MiniMapCore>();   //MinimapCore를 가져옴
			_minimapCore.Init(minimapnormal, leftup, rightdown, rotateAngle);
			// The root is rotated by rotateAngle degrees about the Z axis. The core also receives
			// the angle through its own Init.
			_minimapRoot.transform.localRotation = Quaternion.Euler(0, 0, rotateAngle);
			// Clearing _prePos makes the next fixedUpdate reposition the core, unless the own-hero
			// icon happens to sit exactly at the origin.
			_prePos = Vector3.zero;
		}

		/// <summary>
		/// After the base widget removal, the core is torn down with its own Destroy first and then
		/// its GameObject. _minimapCore keeps its reference here.
		/// </summary>
		public override void Remove()
		{
			base.Remove();
			if(_minimapCore != null)
			{
				_minimapCore.Destroy();
				Destroy(_minimapCore.gameObject);
			}
		}

		/// <summary>
		/// Returns early until both the core and the player's own icon transform exist, so nothing
		/// runs between Init and AddHeroObject for the own hero.
		/// </summary>
		public override void fixedUpdate(float elapsed_time)
		{
			if (_minimapCore == null || mapTransform == null)
				return;

			var mainHero = SingletonMB<World>.Instance.getMainHero();           //내 캐릭터
			// Validity is checked once per tick. When the hero reference is invalid, the distance
			// test below is skipped and every remaining icon keeps the visibility it already had.
			bool isHeroValid = Ref.check(mainHero);
			Hero mh = mainHero.get();
			//다른 캐릭터들의 미니맵 오브젝트 숨김 처리
			{            
				var allMinimapObject = _minimapCore.GetAllMinimapObject();

				for (int i = 0; i < allMinimapObject.Count; i++)
				{
					// Gimmick and NPC icons are never touched by the distance rule, and party
					// members among the hero icons are forced visible at any range.
					if (allMinimapObject[i].GetObjectType() == MiniMap_Object.Type.Gimmick) continue;   //기믹이면 넘김
					if (allMinimapObject[i].GetObjectType() == MiniMap_Object.Type.Npc) continue;       //NPC면 넘김
					//협동 작업으로 인한 포폿 유지
					if (allMinimapObject[i].GetObjectType() == MiniMap_Object.Type.Hero)                //오브젝트가 hero면
					{
						var otherHero = allMinimapObject[i] as MiniMap_OtherHero;
						if (otherHero != null && otherHero.IsPartyHero())
						{
							otherHero.Show();
							continue;
						}
					}
					// Icons without a transform are left as they are.
					Transform minimap_obj_transform = allMinimapObject[i].GetObjectTrans();   //위치 정보
					if (minimap_obj_transform == null) continue;
					{
						if (isHeroValid)
						{
							// Squared distance is compared with 50 * 50 = 2500 to avoid a square
							// root. An offset of (30, 40) gives 900 + 1600 = 2500 and is hidden,
							// while (30, 39) gives 2421 and is shown.
							float distSqr = (mh.getPosition() - minimap_obj_transform.localPosition).sqrMagnitude;
							if (distSqr >= 50 * 50)
							{
								allMinimapObject[i].Hide();
							}
							else
							{
								allMinimapObject[i].Show();
							}
						}
					}
				}
			}
			// The core refresh runs after the visibility pass and also runs in fullscreen. Only
			// the scrolling below is skipped in fullscreen.
			_minimapCore.DataUpdate(elapsed_time);
			if (_fullScreenMode)
				return;

            // The core is moved only when the icon's local position has changed since the last
            // applied value kept in _prePos, so the transform is not rewritten every tick.
            if (_prePos != mapTransform.localPosition)
            {
                // The core goes to the negated icon position. For example, an icon at (12, -5, 0)
                // puts the core at (-12, 5, 0).
                _minimapCore.transform.localPosition = -1 * mapTransform.localPosition;
                _prePos = mapTransform.localPosition;
            }
		}

		/// <summary>
		/// Returns true when objpos lies within squared distance _distSqr (50, about 7.07 units) of
		/// the negated own-icon position, comparing only X and Y.
		/// </summary>
		private bool _nearByHero(Vector2 objpos)
		{
			Vector2 herpPos = new Vector2(-mapTransform.localPosition.x, -mapTransform.localPosition.y);
			return (objpos - herpPos).sqrMagnitude <= _distSqr;
		}

		/// <summary>
		/// Returns to the docked view first, which does nothing if already docked. It then destroys
		/// the core and nulls it, so the guarded methods below do nothing until Init runs again.
		/// </summary>
		public void ResetMinimapObject()
		{
			_openMinimap(null);
			_minimapCore.Destroy();
			Destroy(_minimapCore.gameObject);
			_minimapCore = null;
		}

        // 이제 캐릭터를 가리키는 handle은 unit idx를 사용함
        public void HideNpcObject(string handle)
        {
            if (_minimapCore == null)
			{
				return;
			}
			// The handle is the unit index as a string, matching what AddHeroObject and
			// AddNpcObject register.
			MiniMap_Object obj = _minimapCore.GetMinimapObject(handle);
			if (null == obj)
			{
				return;
			}

			obj.Hide();
        }

		// 이제 캐릭터를 가리키는 handle은 unit idx를 사용함
		public void ShowNpcObject(string handle)
		{
			if (_minimapCore == null)
			{
				return;
			}
			MiniMap_Object obj = _minimapCore.GetMinimapObject(handle);
			if (null == obj)
			{
				return;
			}

			obj.Show();
		}

        // 캐릭터 미니맵 오브젝트 복구, 이제 캐릭터를 가리키는 handle은 unit idx를 사용함
        public void AddHeroObject(HeroRef hero)
		{
			if (_minimapCore == null)
			{
				return;
			}

			if (!Ref.check(hero))
			{
                return;
			}

			if (_minimapCore == null)
				return;

			// Sorts the hero into one of three icon kinds. The first is the player's own hero. The
			// second is a party member or sub hero, keyed by hero index. The third is any other
			// hero, keyed by unit index, with an enemy flag taken from the faction relation to the
			// main hero.
			bool isMine = SingletonMB<World>.Instance.isMyHero(hero);

			string handle = hero.get().UnitIdx.ToString();

			bool isPartyLeader = Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader(hero.get().HeroIdx);
            bool isPartyMember = Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(hero.get().HeroIdx);
			bool isSubHero = hero.get().SubHero;

			if (isMine)
			{
				MiniMap_MyHero minimapObj = _minimapCore.Add_MyHeroObject(handle, hero.get().getRootTransform());
				if (minimapObj == null)
					return;
				minimapObj.IconUpdate(isPartyLeader);

                // Storing the own icon's transform enables fixedUpdate, which returns early while
                // mapTransform is null.
                mapTransform = minimapObj.transform;
			}
			else
			{
				if (isPartyMember || isSubHero)
				{
					// Party icons are looked up by hero index. When none exists, one is created at
					// the hero's current world position, and AddPartyMemberObject also deletes any
					// unit-index icon of the same hero.
					MiniMap_Object partyHero = _minimapCore.GetPartyObject(hero.get().HeroIdx.ToString());
					if (partyHero == default(MiniMap_Object))
					{
						partyHero = AddPartyMemberObject(hero.get().HeroIdx, hero.get().getRootTransform().position, isSubHero);
					}

					MiniMap_PartyMember partyMinimapObj = partyHero as MiniMap_PartyMember;

                    // The party icon is then bound to the hero's root transform. Binding is
                    // skipped when no icon was found or created, or when the icon is of another
                    // kind.
                    if(partyMinimapObj != null)
                        partyMinimapObj.SetTransform(hero.get().getRootTransform());
				}
				else
				{
					// Only the FRT_Enemy relation counts as an enemy. Neutral or friendly heroes
					// get the non-enemy icon.
					bool isEnemy = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), hero.asUnit()) == PParamData_One.FactionRelationType.FRT_Enemy;

					MiniMap_OtherHero minimapObj = _minimapCore.Add_OtherHeroObject(handle, hero.get().getRootTransform());
					if (minimapObj == null)
						return;
					minimapObj.IconUpdate(isPartyLeader, isPartyMember, isEnemy); 
				}

			}

		}


        // NPC 미니맵 오브젝트 복구, 이제 NPC를 가리키는 handle은 UnitIdx를 사용함
        public void AddNpcObject(NpcRef npc)
		{
            if (_minimapCore == null)
			{
				return;
			}

			if (!Ref.check(npc))
			{
                return;
			}

			// Only NPCs flagged as important get an icon; all others are skipped.
			if (npc.get().IsImportantNpc())
			{
				string handle = npc.get().UnitIdx.ToString();

				QuestMarkType questMarkType = Singleton<Manager>.Instance.QuestMarkManager.GetQuestMarkType((PParamData_One._ID_Npc)npc.get().PParamID);

				// Job 0 is used when the NPC has no job. Otherwise the first job entry decides the
				// icon.
				PParamData_One._ID_NpcJob jobID = (PParamData_One._ID_NpcJob)0;
				if (npc.get().HasJob())
				{
					jobID = npc.get().GetJobInfo(0).JobID;
				}

				MiniMap_Npc minimapObj = _minimapCore.Add_NpcObject(handle, npc.get().getRootTransform());
				if (minimapObj == null)
					return;
				minimapObj.IconUpdate(questMarkType, jobID);
			}

		}

        public void AddMonsterObject(MonsterRef monster)
        {
            if (_minimapCore == null)
			{
				return;
			}

			if (!Ref.check(monster))
			{
                return;
			}

			// Monsters counted as our own NPC get no icon.
			if (monster.get().IsOurNPC(monster.asUnit()))
            {
                return;
            }

            string handle = monster.get().UnitIdx.ToString();
            bool isBoss = false;
            // Monster data types 3 and 4 both get the boss icon, and every other type gets the
            // normal one.
            if (3 == monster.get().getMonsterData().Type || 4 == monster.get().getMonsterData().Type)
            {
                isBoss = true;
            }

            _minimapCore.Add_MonsterObject(handle, monster.get().getRootTransform(), isBoss);
        }

        public void AddPortalObject(Area_TriggerPortal.Type portalType, string areaName, Transform trans)
        {
            if (_minimapCore == null)
            {
                return;
            }

            //파티 레이드, 길드 던전 미개방 상태에서 해당 포탈을 그려주지 않는다.
            if (!_GetContentHidePortalOpend(portalType, areaName))
                return;

            // Portals use the area name as their handle, the same name _GetContentHidePortalOpend
            // uses to find the portal and gate info.
            string handle = areaName;
            MiniMap_Gimmick_Portal minimapObj = _minimapCore.Add_GimmickPortalObject(handle, trans);
            if (minimapObj == null)
            {
                Logger.error("WigMinimap.AddPortalObject - Portal 오브젝트 생성 실패");
                return;
            }
            minimapObj.IconUpdate(portalType);
        }

        /// <summary>
        /// Returns null when the core is missing, when heroIdx is the current account hero, or when
        /// the hero is neither a party member nor a sub hero. Otherwise it removes any unit-index
        /// icon of a loaded hero with that index and adds a party icon keyed by the hero index.
        /// </summary>
        public MiniMap_Object AddPartyMemberObject(long heroIdx, Vector3 pos, bool subHero = false)
		{
			if (_minimapCore == null)
			{
				return null;
			}

			if(heroIdx == Singleton<Account>.Instance.CurrentHeroData.HIDX)	//파티원 정보에 내 캐릭터가 있으면
				return null;

			if (!Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(heroIdx) && subHero == false)
				return null;

            // Only the first loaded hero with a matching HeroIdx has its unit-index icon deleted.
            // When none matches, nothing is deleted.
            HeroRef old_hero = Singleton<UnitManager>.Instance.getAllHeroes().Find(v => v.get().HeroIdx == heroIdx);
			if (old_hero != null)
			{
				int unitIdx = old_hero.get().UnitIdx;
                _minimapCore.DeleteMinimapObject(unitIdx.ToString());
			}

			return _minimapCore.Add_PartyMemberObject(heroIdx.ToString(), pos);
		}

		// 미니맵 히어로 오브젝트 아이콘 업데이트
		public void MyHeroObjectUpdate(string handle, bool isPartyLeader)
		{
			if (_minimapCore == null)
			{
				return;
			}
			// The as-cast makes a handle that names a different icon kind behave like a missing
			// one.
			MiniMap_MyHero heroObj = _minimapCore.GetMinimapObject(handle) as MiniMap_MyHero;
			if (null == heroObj)
			{
				return;
			}

			heroObj.IconUpdate(isPartyLeader);
		}

		// 미니맵 히어로 오브젝트 아이콘 업데이트
		public void OtherHeroObjectUpdate(string handle, bool isPartyLeader, bool isPartyMember, bool enemy)
		{
			if (_minimapCore == null)
			{
				return;
			}
			MiniMap_OtherHero heroObj = _minimapCore.GetMinimapObject(handle) as MiniMap_OtherHero;
			if(null == heroObj)
			{
				return;
			}
			heroObj.IconUpdate(isPartyLeader, isPartyMember, enemy);
		}

		// 미니맵 NPC 오브젝트 아이콘 업데이트
		public void NpcObjectUpdate(string handle, QuestMarkType questMarkType, PParamData_One._ID_NpcJob jobID = 0)
		{
			if (_minimapCore == null)
			{
				return;
			}
			MiniMap_Npc npcObj = _minimapCore.GetMinimapObject(handle) as MiniMap_Npc;
			if (null == npcObj)
			{
				return;
			}

			npcObj.IconUpdate(questMarkType, jobID);
		}

		// 미니맵 파티원 오브젝트 아이콘 업데이트
		public void PartyObjectUpdate(string handle, Vector3 pos)
		{
			if (_minimapCore == null)
			{
				return;
			}
			// Party icons live under hero-index handles, so this searches the core's party lookup
			// rather than the general one.
			MiniMap_PartyMember partyObj = _minimapCore.GetPartyObject(handle) as MiniMap_PartyMember;
			if (null == partyObj)
			{
				return;
			}

			partyObj.SetPosition(pos);
		}

		// En) : 유닛 삭제 시 미니맵 오브젝트도 같이 삭제 / with unit
		// Ko) : For Unit
		public void DeleteMinimapObj(int handle)
		{
			if (_minimapCore == null)
			{
				return;
			}
			_minimapCore.DeleteMinimapObject(handle.ToString());
		}

		// En) : 파티원이 파티 탈퇴 시 미니맵 오브젝트도 같이 삭제 / with leave of the party member
		// Ko) : For leave party member
		public void DeletePartyObj(long handle)
		{
			if (_minimapCore == null)
			{
				return;
			}
			_minimapCore.DeletePartyObject(handle.ToString());
		}

		/// <summary>
		/// Unlike the other guarded methods, this one logs an error when the core is missing.
		/// </summary>
		public void DestroyParty()
		{
			if(_minimapCore == null)
			{
				Logger.error("WigMinimap.DestroyParty - MinimapCore = null인데 호출되었다.");
				return;
			}
			_minimapCore.DestroyParty();
		}


		/// <summary>
		/// Returns to the docked view, and only acts while in fullscreen. It restores the three
		/// buttons and the hidden root, reparents the core back under the root, snaps it to the
		/// negated own-icon position, hides the background and makes the texture fully opaque.
		/// </summary>
		private void _openMinimap(ButtonHandler bh)
		{
			if (_minimapCore == null)
				return;

			if (!_fullScreenMode)
				return;

			_fullScreenMode = false;
            MapOpenBtn.SetActive(true);
            OpenMiniMap.SetActive(false);
            FullscreenMinimapButton.SetActive(true);
			HideMinimapRoot.SetActive(true);

			// Toggling the core inactive and active around SetParent makes Unity send its disable
			// and enable callbacks once the new parent is set.
			_minimapCore.gameObject.SetActive(false);
			_minimapCore.transform.SetParent(_minimapRoot.transform);
			_minimapCore.gameObject.SetActive(true);

			_minimapCore.transform.localPosition = -1 * mapTransform.localPosition;
			_minimapCore.HideBackground();
            _minimapCore.GetComponent<UIUseResourceManagerTexture>().alpha = 1.0f;
		}

		/// <summary>
		/// Switches to fullscreen, and only acts when docked. It hides the docked-only buttons and
		/// root, moves the core under the main UI, shows its background and draws the texture at
		/// 70% alpha.
		/// </summary>
		private void _openFullscreenMinimap(ButtonHandler handler)
		{
			if (_minimapCore == null)
				return;

			if(true == _fullScreenMode)
				return;

			_fullScreenMode = true;
            MapOpenBtn.SetActive(false);
            OpenMiniMap.SetActive(true);
            FullscreenMinimapButton.SetActive(false);
			HideMinimapRoot.SetActive(false);

			// SetParent keeps the world position by default, so the next line is what places the
			// core at the world origin.
			_minimapCore.transform.SetParent(SingletonMB<World>.Instance.getMainUI().transform);
			_minimapCore.transform.position = Vector3.zero;
			_minimapCore.ShowBackground();
            _minimapCore.GetComponent<UIUseResourceManagerTexture>().alpha = 0.7f;
		}

        /// <summary>
        /// Scans every icon and compares its Handle with the unit index as a string. It returns
        /// true when at least one matches.
        /// </summary>
        public bool ContainObjList(int handle)
        {
            if (_minimapCore == null) return false;

            List<MiniMap_Object> list = _minimapCore.GetAllMinimapObject().FindAll(v => v.Handle == handle.ToString());

            if (list.Count > 0) return true;

            return false;
        }

        /// <summary>
        /// Returns false only when a content is still closed, meaning GetContentHideInfo returned
        /// false for it, and this portal leads into it. That is a dungeon gate whose gate info is a
        /// guild dungeon, or a normal portal whose linked map is one of the three raid dungeons.
        /// Missing info is logged and then treated as open, so the portal is drawn.
        /// </summary>
        private bool _GetContentHidePortalOpend(Area_TriggerPortal.Type portalType, string areaName)
        {
            // Both lookups match by area name and may be null. Each is only consulted for its own
            // portal type.
            PortalInfo findPortal = SingletonMB<World>.Instance.GetPortalList().Find(x => x.AreaName == areaName);
            DungeonGateInfo gateInfo = SingletonMB<World>.Instance.GetDungeonGateInfo().Find(x => x.AreaName == areaName);
            
            //길드레이드
            if(!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_GuildDungeon) && portalType == Area_TriggerPortal.Type.DungeonGate)
            {
                if(gateInfo == null)
                {
                    Logger.error(string.Format("PortalType : {0}, GuildDungeon 오픈 체크 중 해당 던전의 DungeonGateInfo가 Null이다.", portalType));
                }
                if (gateInfo != null && gateInfo.DungeonType == PParamData_One.DungeonType.GuildDungeon)
                {
                    return false;
                }
            }

            //파티레이드-1
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_01) && portalType == Area_TriggerPortal.Type.Portal)
            {
                if(findPortal == null)
                {
                    Logger.error(string.Format("PortalType : {0}, CN_PartyRaid_01 오픈 체크 중 해당 던전의 PortalInfo Null이다.", portalType));
                }
                if (findPortal != null && findPortal.LinkedMapID == PParamData_One._ID_Map.WM_RaidDungeon_01)
                {
                    return false;
                }
            }

            //파티레이드-2
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_02) && portalType == Area_TriggerPortal.Type.Portal)
            {
                if (findPortal == null)
                {
                    Logger.error(string.Format("PortalType : {0}, CN_PartyRaid_02 오픈 체크 중 해당 던전의 PortalInfo Null이다.", portalType));
                }
                if (findPortal != null && findPortal.LinkedMapID == PParamData_One._ID_Map.WM_RaidDungeon_02)
                {
                    return false;
                }
            }

            //파티레이드-3
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_03) && portalType == Area_TriggerPortal.Type.Portal)
            {
                if (findPortal == null)
                {
                    Logger.error(string.Format("PortalType : {0}, CN_PartyRaid_03 오픈 체크 중 해당 던전의 PortalInfo Null이다.", portalType));
                }
                if (findPortal != null && findPortal.LinkedMapID == PParamData_One._ID_Map.WM_RaidDungeon_03)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
