/*
 * Builds the game's units (heroes, monsters, NPCs, model-less traps and a dummy fairy) by filling
 * a UnitDescription from PParam table rows, passing it to UnitManager.appear, and configuring the
 * returned reference. Hero creation has two stages. inter_createNakedHero spawns a body with stats
 * and a default neck element. Then _dressHero or _dressHeroLobbyAllType builds EquipElementInfo
 * lists and hands them to ItemHelper.equipItems. A static counter read through GET_INSTANT_HANDLE
 * supplies descending negative handles wherever the caller gives no index. Monster stats are
 * cached per monster id in UnitStatContainer, and each spawned monster receives a clone of that
 * cached stat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 케릭터 생성  UnitMain 에서 생성코드 전용으로 생성
namespace PO
{
    /// <summary>
    /// Holds no instance state. The only shared state is the static handle counter, so every
    /// creator that asks for a generated handle draws from one sequence for the whole process.
    /// </summary>
    public class UnitCreator
    {
        //unit handleㄹ은 load shared data 의 string hash와는 다른 체계
        //서버에서 넘오지 않느느 monster, pet  겨우에, instant handle 에  의존하기 때문에
        //최대한 서버에서 오는 key (uint 계열)과는 겹치지 않게 음수와 큰 홧재열을 쓴다.
        static int _instant_handle = 0;
        /// <summary>
        /// Each read pre-decrements the counter and returns the new value. The first read gives -1,
        /// the second -2, and so on, and 0 is never handed out. Because reading has a side effect,
        /// every mention of this property in an expression consumes a separate handle.
        /// </summary>
        public static int GET_INSTANT_HANDLE
        {
            get
            {
                return --_instant_handle;
            }
        }

        #region create hero & dress
        /// <summary>
        /// Creates a level 1 hero with generated handles and zero exp, then dresses it in the
        /// alliance-specific lobby outfit instead of any equipped items. Returns null when the
        /// spawn fails or when the hero table has no row for the resolved id.
        /// element_first_show_callback goes only to the lobby dressing step, not to the model-load
        /// callback.
        /// </summary>
        public static HeroRef createLobbyHero(PParam3.PParamData_One._ID_Hero hero_id, bool async, Unit.ModelLoadCompleteCallback callback = null,
            System.Action element_first_show_callback = null)
        {
            // The resolved id is used both for spawning and for the table lookup below, so both
            // steps work from the same hero row.
            var resolved_hero_id = HeroPParamCompat.ResolveHeroID(hero_id);
            // limited_render is fixed to false here, so a lobby hero is never hidden under the
            // RenderLimit key.
            var hero = _createNakedHero(resolved_hero_id, "LobbyHero", async, /*limited_render:*/false, callback);
            if (Ref.check(hero) == false)
            {
                return null;
            }

            // Fetched again because the naked-hero step returns only the reference, not the table
            // row that dressing needs.
            var baseData = PParam.Instance.GetData_Hero((int)resolved_hero_id);
            if (baseData == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!,  hero_id:{0}", resolved_hero_id);
                return null;
            }
            _dressHeroLobbyAllType(hero, baseData, async, element_first_show_callback);

            return hero;
        }

        /// <summary>
        /// 리모트 히어로
        /// PVP 경기, 세력전 적/아군 캐릭터를 위한 생성함수.
        /// NOTE: hero_data 를 파라메터로 받고 있지만 기본 정보만 있을 뿐 장착 정보는 없다. 함수 호출후 따로 데이터를 먹이도록 한다. (#1473)
        /// </summary>
        /// <param name="hero_simple_data"></param>
        /// <param name="async"></param>
        /// <param name="limited_render"></param>
        /// <param name="showHelmet">헬멧을 착용시킬지</param>
        /// <returns></returns>
        public static HeroRef createRemoteHero(Shared.ZoneHeroData hero_simple_data, bool async, bool limited_render, bool showHelmet, Unit.ModelLoadCompleteCallback callback)
        {
            HeroPParamCompat.Normalize(hero_simple_data);
            // Unlike the lobby and simple paths, the server's HeroIDX and UnitIdx become the DB
            // index and the instant handle. Stats are set up at the received Level, with both exp
            // values at 0.
            HeroRef hero = _createNakedHero(hero_simple_data.PParamID, hero_simple_data.HeroIDX, hero_simple_data.UnitIdx, hero_simple_data.Name, (int)hero_simple_data.Level, 0, 0, async, limited_render, callback);
            if (Ref.check(hero) == false)
            {
                return null;
            }

            // Runs only after the spawn succeeded. GuildSimpleData must be non-null at this point,
            // because it is read directly.
            hero.get().GuildIDX = hero_simple_data.GuildSimpleData.GIDX;
            hero.get().SecondClassID = hero_simple_data.SecondClassID;

            PParam3.PParamData_One.Data_Hero baseData = PParam.Instance.GetData_Hero(hero_simple_data.PParamID);
            if (baseData == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!, {0}/{1}", hero_simple_data.HeroIDX, hero_simple_data.Name);
                return null;
            }
            // 원격 영웅 복장
            System.Collections.Generic.List<Shared.ItemData> simpleItemData = new System.Collections.Generic.List<Shared.ItemData>();
            // The remote data carries only item ids, so each id is wrapped in a fresh ItemData
            // marked as equipped, with its other fields left at their defaults. Items whose table
            // row has MiddleCategory 1, the category _dressHeroDefaultBody treats as the weapon,
            // also get the shared EquippedWeaponBreakCount. Example: ids [A, B] where only B has
            // MiddleCategory 1 give two entries, and only B carries the break count.
            for (int i = 0; i < hero_simple_data.EquippedItems.Count; i++)
            {
                Shared.ItemData itemData = new Shared.ItemData();
                itemData.PParamID = hero_simple_data.EquippedItems[i];
                itemData.IsEquipped = true;
                var itemPParam = PParam.Instance.GetData_Item(itemData.PParamID);
                if (itemPParam != null && itemPParam.MiddleCategory == 1)
                {
                    itemData.BreakCount = hero_simple_data.EquippedWeaponBreakCount;
                }

                simpleItemData.Add(itemData);
            }

            hero.get().setFaction((PParam3.PParamData_One.FactionGroupType)hero_simple_data.FactionGroupType);
            // The second-class dress flag comes straight from the received visible data here.
            // createHero instead derives it through Costume.IsWear_SecondClassCostume.
            _dressHero(hero, baseData, simpleItemData, showHelmet, hero_simple_data.HeroVisibleData.ShowSecondClassDress == 1, async);

            //응원하기, 빙의, 스텔스 캐릭을 위한 유닛필드여부 설정
            hero.get().SetFieldUnit(true);
            return hero;
        }

        /// <summary>
        /// 복장 리스트를 사용해 히어로를 생성하는 함수.
        /// 정보창 표시를 위한 간략화된 버전
        /// </summary>
        /// <param name="hero_simple_data"></param>
        /// <returns></returns>
        public static HeroRef createSimpleHero(Shared.HeroSimpleData2 hero_simple_data, bool async, bool limited_render, bool showHelmet, Unit.ModelLoadCompleteCallback callback)
        {
            HeroPParamCompat.Normalize(hero_simple_data);
            // Only the id and name reach the naked-hero step, so this display hero gets generated
            // negative handles, level 1 and zero exp, whatever the simple data holds.
            HeroRef hero = _createNakedHero((PParam3.PParamData_One._ID_Hero)hero_simple_data.PParamID, hero_simple_data.HeroName, async, limited_render, callback);
            if (Ref.check(hero) == false)
            {
                return null;
            }
            
            PParam3.PParamData_One.Data_Hero baseData = PParam.Instance.GetData_Hero(hero_simple_data.PParamID);
            if (baseData == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!, {0}/{1}", hero_simple_data.HIDX, hero_simple_data.HeroName);
                return null;
            }

            hero.get().SecondClassID = hero_simple_data.SecondClassID;
            // These display heroes always get FGT_None as their faction, whatever side the source
            // hero is on.
            hero.get().setFaction(PParam3.PParamData_One.FactionGroupType.FGT_None);
            // EquippedItemList is passed as is. If it is null, _dressHero logs an error and
            // dresses the hero with defaults only.
            _dressHero(hero, baseData, hero_simple_data.EquippedItemList, showHelmet, hero_simple_data.HeroVisibleData.ShowSecondClassDress == 1, async);

            return hero;
        }


        /// <summary>
        /// 본인 영웅 용
        /// 다른 무언가에 의존해서 복장을 변경하지 않음.
        /// ~act 함수를 모두 사용할 것.
        /// NOTE: hero_data 를 파라메터로 받고 있지만 기본 정보만 있을 뿐 장착 정보는 없다. 함수 호출후 따로 데이터를 먹이도록 한다. (#1473)
        /// </summary>
        /// <param name="unit_idx"></param>
        /// <param name="hero_data"></param>
        /// <param name="async"></param>
        /// <param name="limited_render"></param>
        /// <param name="showHelmet">헬멧을 착용시킬지</param>
        /// <returns></returns>
        public static HeroRef createHero(int unit_idx, Shared.HeroData hero_data, bool async, bool limited_render, bool showHelmet, Unit.ModelLoadCompleteCallback callback)
        {
            HeroPParamCompat.Normalize(hero_data);
            //본인 캐릭용 팩토리는 Total Level을 사용한다.
            int heroTotalLevel = hero_data.Level + hero_data.BeyondLevel;
            // Example: Level 50 and BeyondLevel 7 give a stat level of 57, and 57 is also what
            // SetOriginalLevel records. Both Exp and BeyondExp pass through unchanged.
            HeroRef hero = _createNakedHero(hero_data.PParamID, hero_data.HIDX, unit_idx, hero_data.HeroName, heroTotalLevel, hero_data.Exp, hero_data.BeyondExp, async, limited_render, callback);
            if (Ref.check(hero) == false)
            {
                return null;
            }

            PParam3.PParamData_One.Data_Hero baseData = PParam.Instance.GetData_Hero(hero_data.PParamID);
            if (baseData == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!, {0}/{1}", hero_data.HIDX, hero_data.HeroName);
                return null;
            }

            hero.get().SecondClassID = hero_data.SecondClassID;
            // Only the account's current hero takes the second-class dress view from the local
            // game option. Other heroes skip this step, and _dressHero overwrites IsView anyway
            // with the value computed below.
            if (hero_data.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX) // 리모트 히어로는 CurrentHeroData가 아님
            {
                hero.get().SecondDressViewInfo.IsView = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView) == 1;
            }

            hero.get().setFaction((PParam3.PParamData_One.FactionGroupType)hero_data.FactionGroupType);
            // Evaluated after the option step and after faction are applied, so both are already
            // on the hero when this decides the flag handed to _dressHero.
            bool showSecondClassDress = PO.Logic.Costume.IsWear_SecondClassCostume(hero);
            _dressHero(hero, baseData, hero_data.EquippedItemList, showHelmet, showSecondClassDress, async);

            // HP is applied last, after the naked-hero step has set up stats and dressing has
            // finished.
            hero.get().setHP(hero_data.HP);
            return hero;
        }

        #endregion

        #region create monster
        /// <summary>
        /// AI 가 없는 단순 몬스터 객체. 몬스터 정보창, 인포창 단순 전시용 객체생성용
        /// </summary>
        /// <param name="monster_id"></param>
        /// <param name="unit_idx"></param>
        /// <param name="faction"></param>
        /// <returns></returns>
        public static MonsterRef createMonsterWithoutAI(PParam3.PParamData_One._ID_Monster monster_id, int unit_idx, PParam3.PParamData_One.FactionGroupType faction, Unit.ModelLoadCompleteCallback callback = null, bool usePool = true)
        {
            // Thin public wrapper over _createMonster. The caller supplies unit_idx, so keeping it
            // distinct from other handles is up to the caller.
            return _createMonster(monster_id, unit_idx, faction, callback, usePool);
        }

        #endregion

        #region SG 트롤 창디 등등 돼지머리 코스튬 히어로
        /// <summary>
        /// 파라메터로 어떤 히어로의 히어로 형태의 유닛을 제작
        /// 내부에서 instant handle 계산하게 하자
        /// </summary>
        /// <param name="hero_id"></param>
        /// <param name="unit_idx"></param>
        /// <returns></returns>
        private static HeroRef inter_createNakedHero(PParam3.PParamData_One._ID_Hero hero_id, long hero_idx, int unit_idx, string hero_name, int level, int exp, long beyond_exp, bool async, bool limited_render, Unit.ModelLoadCompleteCallback callback = null)
        {
            // Shared core of all hero creation. It returns default(HeroRef) when the table row is
            // missing or the spawn yields no valid reference, which is why every caller tests the
            // result with Ref.check before using it.
            var resolved_hero_id = HeroPParamCompat.ResolveHeroID(hero_id);
            PParam3.PParamData_One.Data_Hero data = PParam.Instance.GetData_Hero((int)resolved_hero_id);

            if (data == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!, {0}/{1}", resolved_hero_id, hero_name);
                return default(HeroRef);
            }

            // Heroes never use the pool. Their radius is the global Config.HeroRadius rather than
            // a table value, and the table scale is multiplied by Constants.DIVIDE_VALUE.
            UnitDescription unit_desc = new UnitDescription();
            unit_desc.DBUniqueIdx = hero_idx;
            unit_desc.InstantIdx = unit_idx;
            unit_desc.Name = hero_name;
            unit_desc.ModelFileName = data.BaseModel;
            unit_desc.TimelineFileName = data.Timeline;
            unit_desc.Radius = Config.HeroRadius;
            unit_desc.Scale = data.Scale * Constants.DIVIDE_VALUE;      //히어로의 받아오는 환산 스케일 값이 주어져 있다. 스케일변환
            unit_desc.PParamID = data.ID;
            unit_desc.UsePool = false;

            // The instant index is passed both as the key and inside the description, so it must
            // not collide with the index of a unit that is still alive.
            UnitRef _unit = Singleton<UnitManager>.Instance.appear(unit_desc.InstantIdx, UnitType.Hero, unit_desc, async, callback);
            if (Ref.check(_unit) == false)
            {
                return default(HeroRef);
            }

            HeroRef hero = _unit.asHero();
            Hero heroImpl = hero.get();

            heroImpl.setHeroData(data);
            // Each hero gets a fresh UnitStat built from the level argument and the table's
            // BaseStatID. Unlike monsters, nothing is cached or shared between heroes.
            UnitStat initial_stat = new UnitStat();
            initial_stat.setup(level, (PParam3.PParamData_One._ID_BaseStat)data.BaseStatID, true);
            heroImpl.setStat(initial_stat);
            heroImpl.setExp(exp);
            heroImpl.setBeyondExp(beyond_exp);
            // The level is narrowed to short, so only values up to 32767 are kept as given.
            heroImpl.SetOriginalLevel((short)level);

            // The RenderLimit hide is applied after stats and before the neck is attached.
            if (limited_render)
                heroImpl.hide(UnitVisibleKey.RenderLimit);

            // The neck is attached before any dressing, so the default neck exists even when the
            // equip list is empty. An empty Default_Neck only logs an error, and the hero is still
            // returned without a neck.
            if (string.IsNullOrEmpty(data.Default_Neck) == false)
                heroImpl.changeElement(Hero.ElementType.Neck, 0, data.Default_Neck, async, null);
            else
                Logger.error("목 기본 프리펩이 셋팅 되어 있지 않음.(알바디), {0}/{1}", resolved_hero_id, hero_name);
            
            return hero;
        }

        /// <summary>
        /// Overload for heroes whose index comes from the server. It resolves the int id through
        /// ResolveHeroPParamID, checks that the row exists, and passes data.ID on as the enum id,
        /// which inter_createNakedHero resolves and looks up once more.
        /// </summary>
        private static HeroRef _createNakedHero(int hero_id, long hero_idx, int unit_idx, string hero_name, int level, int exp, long beyond_exp, bool async, bool limited_render, Unit.ModelLoadCompleteCallback callback = null)
        {
            hero_id = HeroPParamCompat.ResolveHeroPParamID(hero_id);
            PParam3.PParamData_One.Data_Hero data = PParam.Instance.GetData_Hero(hero_id);

            if (data == null)
            {
                Logger.error("이런 웁스~ 히어로 데이터가 없다니!!!, {0}/{1}", hero_id, hero_name);
                return default(HeroRef);
            }

            return inter_createNakedHero((PParam3.PParamData_One._ID_Hero)data.ID, hero_idx, unit_idx, hero_name, level, exp, beyond_exp, async, limited_render, callback);
        }

        /// <summary>
        /// 일반 히어로 : 유져, 리모트 히어로 : PVP 공용우주 용사2 채무
        /// </summary>
        /// <param name="hero_id"></param>
        /// <returns></returns>
        private static HeroRef _createNakedHero(PParam3.PParamData_One._ID_Hero hero_id, string hero_name, bool async, bool limited_render, Unit.ModelLoadCompleteCallback callback = null)
        {
            // C# evaluates arguments left to right. With the counter at 0, this call gets hero_idx
            // -1 and unit_idx -2, and the next call gets -3 and -4.
            return inter_createNakedHero(hero_id, GET_INSTANT_HANDLE, GET_INSTANT_HANDLE, hero_name, 1, 0, 0, async, limited_render, callback);
        }

        #endregion

        #region dress hero miscellaneous function
        /// <summary>
        /// Resets the helmet and second-dress view state, stores the equipped list on the hero,
        /// then dresses in two passes. The first pass adds default body parts for each slot the
        /// equipped items leave empty, and the second equips the items themselves. A null list is
        /// logged and replaced with an empty one, which leaves the hero wearing defaults only.
        /// </summary>
        private static void _dressHero(HeroRef hero, PParam3.PParamData_One.Data_Hero hero_data, List<Shared.ItemData> equipped_list, bool showHelmet, bool showSecondClassDress, bool async)
        {
            if (Ref.check(hero) == false)
            {
                return;
            }

            // HelmetViewInfo.PParamID and normalCostumePParamID are both set to 0 before the
            // equipped list is stored below.
            hero.get().HelmetViewInfo.IsView = showHelmet;
            hero.get().HelmetViewInfo.PParamID = 0;
            hero.get().SecondDressViewInfo.normalCostumePParamID = (PParam3.PParamData_One._ID_CostumeInfo)0;
            hero.get().SecondDressViewInfo.IsView = showSecondClassDress;

            if (equipped_list == null)
            {
                Logger.error("_dressHero received null equipped_list. HeroPParamID:{0}", hero_data.ID);
                equipped_list = new List<Shared.ItemData>();
            }

            // A List is a reference type, so the hero keeps the same list object the caller
            // passed, not a snapshot of it.
            hero.get().SecondDressViewInfo.EquippedItems = equipped_list; // 보조의상 착용을 위해 캐릭터에 착용 정보를 넘김. 상단 설정보다 하단에서 해줘야 보조의상 정보 유지 됨.

            // The defaults must go first and the items second; both calls read the same list.
            _dressHeroDefaultBody(hero, hero_data, equipped_list, async);
            ItemHelper.equipItems(hero, equipped_list, async);
        }

        /// <summary>
        /// Decides which default body parts are still needed and equips them in one call. Face is
        /// not tied to any item slot, so the default face is always added.
        /// </summary>
        private static void _dressHeroDefaultBody(HeroRef hero, PParam3.PParamData_One.Data_Hero hero_data,
            List<Shared.ItemData> equipped_list, bool async)
        {
            if (Ref.check(hero) == false)
            {
                return;
            }

            // Each flag starts true and is cleared when an equipped item covers that slot.
            bool add_clothes = true;
            bool add_boots = true;
            bool add_gloves = true;
            bool add_weapon = true;
            bool add_hair = true;

            // Null entries, unequipped entries and items missing from the item table are skipped.
            // Such entries suppress no default and do not stop the loop; only the two bad cases
            // are logged.
            for (int i = 0; i < equipped_list.Count; ++i)
            {
                Shared.ItemData itemData = equipped_list[i];
                if (itemData == null)
                {
                    Logger.error("_dressHeroDefaultBody skipped null item. index:{0}, HeroPParamID:{1}", i, hero_data.ID);
                    continue;
                }

                if (itemData.IsEquipped == false)
                {
                    continue;
                }

                var itemPParam = PParam.Instance.GetData_Item(itemData.PParamID);
                if (itemPParam == null)
                {
                    Logger.error("_dressHeroDefaultBody skipped missing itemData. ItemIdx:{0}, PParamID:{1}, HeroPParamID:{2}", itemData.ItemIdx, itemData.PParamID, hero_data.ID);
                    continue;
                }

                // MiddleCategory 1 clears only the weapon flag and skips the sub-category switch.
                // An item in that category never suppresses a body-part default.
                if (itemPParam.MiddleCategory == 1)
                {
                    add_weapon = false;
                    continue;
                }

                // Only the chest, boots, gloves and head sub-categories matter, and a head item
                // suppresses the default hair. Example: an equipped chest plus a head item leave
                // face, boots, gloves and weapon defaults, with no hair and no chest.
                switch ((PParam3.PParamData_One.ItemSubCategory)itemPParam.SubCategory)
                {
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Chest:
                        add_clothes = false;
                        break;
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Boots:
                        add_boots = false;
                        break;
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Gloves:
                        add_gloves = false;
                        break;
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_Head:
                        add_hair = false;
                        break;
                    default:
                        break;
                }
            }

            // create equip list
            List<EquipElementInfo> list_equip_meta = new List<EquipElementInfo>();
            // The hair and face entries are built without isDefaultItem. The chest, boots, gloves
            // and weapon defaults set it to true.
            if (add_hair)
            {
                // hair
                EquipElementInfo hair_meta = new EquipElementInfo()
                {
                    prefabName = hero_data.Default_Hair,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Head,
                };
                list_equip_meta.Add(hair_meta);
            }

            // face
            EquipElementInfo face_meta = new EquipElementInfo()
            {
                prefabName = hero_data.Default_Face,
                elementID = (int)hero.get().HeroID,
                equipType = DisplayEquipType.Face,
            };
            list_equip_meta.Add(face_meta);

            // clo
            if (add_clothes)
            {
                EquipElementInfo clo_meta = new EquipElementInfo()
                {
                    prefabName = hero_data.Default_Chest,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Chest,
                    isDefaultItem = true,
                };
                list_equip_meta.Add(clo_meta);
            }

            // boots
            if (add_boots)
            {
                EquipElementInfo boots_meta = new EquipElementInfo()
                {
                    prefabName = hero_data.Default_Boots,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Boots,
                    isDefaultItem = true,
                };
                list_equip_meta.Add(boots_meta);
            }

            // gloves
            if (add_gloves)
            {
                EquipElementInfo gloves_meta = new EquipElementInfo()
                {
                    prefabName = hero_data.Default_Gloves,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Gloves,
                    isDefaultItem = true,
                };
                list_equip_meta.Add(gloves_meta);
            }

            // weapon
            //weapon not support exception head. weapon prefab must be all three bone count same.
            if (add_weapon)
            {
                // The weapon entry also carries the two extra prefab names. Every default part
                // uses the hero id as its elementID.
                EquipElementInfo weapon_meta = new EquipElementInfo()
                {
                    prefabName = hero_data.Default_Weapon,
                    prefabNameEX = hero_data.Default_Weapon_EX,
                    prefabNameEX2 = hero_data.Default_Weapon_EX2,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Weapon,
                    isDefaultItem = true,
                };

                list_equip_meta.Add(weapon_meta);
            }

            // starg dress up!!
            ItemHelper.equipItems(hero, list_equip_meta, async);
        }

        /// <summary>
        /// Builds a fixed lobby outfit that ignores equipment. Hair and face come from the
        /// defaults, while chest, boots, gloves and weapon come from the Lobby_* columns chosen by
        /// the account's current alliance. For the three armour parts, a matching item row supplies
        /// elementID, falling back to the hero id.
        /// </summary>
        private static void _dressHeroLobbyAllType(HeroRef hero, PParam3.PParamData_One.Data_Hero hero_data, bool async, System.Action element_first_show_callback = null)
        {
            if (Ref.check(hero) == false)
            {
                return;
            }

            List<EquipElementInfo> list_equip_meta = new List<EquipElementInfo>();

            // get all item PParams
            var pparam_items = PParam.FindDataList<int, PParam3.PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(),
                delegate (PParam3.PParamData_One.Data_Item v)
                {
                    // Scans the whole item table on each call and keeps the rows whose EquipHero
                    // equals this hero's id.
                    return v.EquipHero == hero_data.ID;
                }
            );

            // etc..
            string lobbyChestPrefabName = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Chest_Alliance_1 : hero_data.Lobby_Chest_Alliance_2;
            // Any alliance other than Arkand takes the _Alliance_2 columns, for all six prefab
            // names.
            string lobbyBootsPrefabName = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Boots_Alliance_1 : hero_data.Lobby_Boots_Alliance_2;
            string lobbyGlovesPrefabName = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Gloves_Alliance_1 : hero_data.Lobby_Gloves_Alliance_2;
            string lobbyWeaponName = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Weapon_Alliance_1 : hero_data.Lobby_Weapon_Alliance_2;
            string lobbyWeaponEXName = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Weapon_EX_Alliance_1 : hero_data.Lobby_Weapon_EX_Alliance_2;
            string lobbyWeaponEX2Name = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? hero_data.Lobby_Weapon_EX2_Alliance_1 : hero_data.Lobby_Weapon_EX2_Alliance_2;

            // hair
            EquipElementInfo hair_meta = new EquipElementInfo()
            {
                prefabName = hero_data.Default_Hair,
                elementID = (int)hero.get().HeroID,
                equipType = DisplayEquipType.Head,
            };
            list_equip_meta.Add(hair_meta);

            // face
            EquipElementInfo face_meta = new EquipElementInfo()
            {
                prefabName = hero_data.Default_Face,
                elementID = (int)hero.get().HeroID,
                equipType = DisplayEquipType.Face,
            };
            list_equip_meta.Add(face_meta);

            // clo
            {
                // List.Find returns the first match or null. Example: if no chest row for this
                // hero has PrefabName equal to the lobby chest prefab, clo_meta is null and
                // elementID falls back to the hero id.
                var clo_meta = pparam_items.Find(v => (v.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_Chest && v.PrefabName == lobbyChestPrefabName));
                int clo_meta_id = clo_meta == null ? (int)hero.get().HeroID : clo_meta.ID;
                EquipElementInfo clo_elem_meta = new EquipElementInfo()
                {
                    prefabName = lobbyChestPrefabName,
                    elementID = clo_meta_id,     // if id == ID_Hero, no bone fusion
                    equipType = DisplayEquipType.Chest
                };

                list_equip_meta.Add(clo_elem_meta);
            }

            // boots
            {
                // Same rule as the chest, matched on the boots sub-category and the
                // alliance-chosen boots prefab.
                var boots_meta = pparam_items.Find(v => (v.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_Boots && v.PrefabName == lobbyBootsPrefabName));
                int boots_meta_id = boots_meta == null ? (int)hero.get().HeroID : boots_meta.ID;
                EquipElementInfo boots_elem_meta = new EquipElementInfo()
                {
                    prefabName = lobbyBootsPrefabName,
                    elementID = boots_meta_id,    // if id == ID_Hero, no bone fusion
                    equipType = DisplayEquipType.Boots
                };

                list_equip_meta.Add(boots_elem_meta);
            }

            // gloves
            {
                // Same rule again, matched on the gloves sub-category and prefab.
                var gloves_meta = pparam_items.Find(v => (v.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_Gloves && v.PrefabName == lobbyGlovesPrefabName));
                int gloves_meta_id = gloves_meta == null ? (int)hero.get().HeroID : gloves_meta.ID;
                EquipElementInfo gloves_elem_meta = new EquipElementInfo()
                {
                    prefabName = lobbyGlovesPrefabName,
                    elementID = gloves_meta_id,   // if id == ID_Hero, no bone fusion
                    equipType = DisplayEquipType.Gloves
                };

                list_equip_meta.Add(gloves_elem_meta);
            }

            //weapon not support exception head. weapon prefab must be all three bone count same.
            {
                // Unlike the three armour parts, the weapon does no item-table lookup. It always
                // uses the hero id and is marked as a default item.
                EquipElementInfo weapon_meta = new EquipElementInfo()
                {
                    prefabName = lobbyWeaponName,
                    prefabNameEX = lobbyWeaponEXName,
                    prefabNameEX2 = lobbyWeaponEX2Name,
                    elementID = (int)hero.get().HeroID,
                    equipType = DisplayEquipType.Weapon,
                    isDefaultItem = true,
                };

                list_equip_meta.Add(weapon_meta);
            }

            // starg dress up!!
            ItemHelper.equipItems(hero, list_equip_meta, async, element_first_show_callback);
        }

        #endregion


        #region create monster
        /// <summary>
        /// Spawns a monster, always asynchronously whatever the caller needs, and names it from the
        /// Monster string table. It then sets data, rotate speed, faction and level before applying
        /// stats, LOD distances and rim. monster_id must have a table row, because data is read
        /// without a test. A spawn with no valid reference returns MonsterRef.Null.
        /// </summary>
        private static MonsterRef _createMonster(PParam3.PParamData_One._ID_Monster monster_id, int unit_idx, PParam3.PParamData_One.FactionGroupType faction, Unit.ModelLoadCompleteCallback callback = null, bool usePool = true)
        {
            var data = PParam.Instance.GetData_Monster((int)monster_id);

            UnitDescription unit_desc = new UnitDescription();
            unit_desc.Name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, data.ID);
            unit_desc.PParamID = (int)monster_id;
            unit_desc.InstantIdx = unit_idx;
            unit_desc.ModelFileName = data.BaseModel;
            unit_desc.TimelineFileName = data.Timeline;
            // Both radius and scale come from the table multiplied by DIVIDE_VALUE, whereas heroes
            // take their radius from Config.
            unit_desc.Radius = data.Radius * Constants.DIVIDE_VALUE;
            unit_desc.Scale = data.Scale * Constants.DIVIDE_VALUE; //몬스터에 받아오는 독특한 환산 스케일 값이 주어져 있다. 스케일변환
            unit_desc.UsePool = usePool;

            UnitRef _unit = Singleton<UnitManager>.Instance.appear(unit_desc.InstantIdx, UnitType.Monster, unit_desc, true, callback);
            var monster = _unit.asMonster();
            if (Ref.check(monster) == false)
            {
                return MonsterRef.Null;
            }

            monster.get().setMonsterData(data);
            monster.get().setRotateSpeed(Config.MonsterRotateSpeed);
            monster.get().setFaction(faction);
            monster.get().setLevel(data.Level, true);

            // reference : mocha monster level, stat share
            UnitStat orin_monster_stat = UnitStatContainer.get((int)monster_id);
            // The first monster of an id builds the stat and stores it in UnitStatContainer, and
            // later monsters of that id reuse it. The infinity tower adjustment runs only on this
            // first build, with the floor selected at that moment. A stat already cached keeps
            // whatever it was built with, even on another floor.
            if (orin_monster_stat == null)
            {
                orin_monster_stat = new UnitStat();
                orin_monster_stat.setup(data.Level, (PParam3.PParamData_One._ID_BaseStat)data.BaseStatID, true);
                UnitStatContainer.add((int)monster_id, orin_monster_stat);
                if (SingletonMB<World>.Instance.CurrentInifinityTower() ) // 무한의탑 사냥터에서 몹들레벨 강화
                {
                    int floor = Singleton<Account>.Instance.SelectInfinityTowerFloor;
                    var moster_type = (PParam3.PParamData_One.MonsterType)data.Type;
                    orin_monster_stat.CalculateInfinityStat(moster_type,floor);
                }
            }
            // Each monster gets the result of clone() on the shared stat, not the cached object
            // itself.
            UnitStat monster_stat = orin_monster_stat.clone(); //머리수가 몇개가 되든 모두 대표 스테이터스를 공유하도록한다..
            monster.get().setStat(monster_stat);
            

            // AlwaysAnimate takes precedence over type, so such a monster gets no LOD distance
            // change. Types outside 2 to 5 keep their existing LOD distances.
            int monsterType = monster.get().getMonsterData().Type;      //몬스터 종류
            if (monster.get().getMonsterData().AlwaysAnimate != 0)
            {
                //카메라에서 멀어져도 항상 애니메이션을 수행한다.
                monster.get()._alwaysAnimate = true;
            }
            else if (monsterType == 2)
            {
                //elite monster
                monster.get().ChangeLodDistance(23.800001f, 38.15f);
            }
            else if (monsterType == 3)
            {
                //boss monster
                monster.get().ChangeLodDistance(48.800003f, 85.4f);
            }
            else if (monsterType == 4)
            {
                //raid boss monster
                monster.get().ChangeLodDistance(26.800001f, 46.9f);
            }
            else if (monsterType == 5)
            {
                //field boss monster
                monster.get().ChangeLodDistance(46.9f, 46.9f);
            }

            //몬스터마다 심을(Rim) 색상이 다르기때문에 각 몬스터를 찾아 심을 다시 생성한다.
            if (monsterType == 2)
            {
                // The rim uses the same type numbers as the LOD chain but is applied whether or
                // not AlwaysAnimate is set. Every type outside 2 to 5 gets the normal rim.
                monster.get().getRenderManager().SetRim(Constants.ELITE_RIM_COLOR, Constants.ELITE_RIM_POWER);
            }
            else if (monsterType == 3)
            {
                monster.get().getRenderManager().SetRim(Constants.BOSS_RIM_COLOR, Constants.BOSS_RIM_POWER);
            }
            else if (monsterType == 4)
            {
                monster.get().getRenderManager().SetRim(Constants.RAID_BOSS_RIM_COLOR, Constants.RAID_BOSS_RIM_POWER);
            }
            else if (monsterType == 5)
            {
                monster.get().getRenderManager().SetRim(Constants.FIELD_BOSS_RIM_COLOR, Constants.FIELD_BOSS_RIM_POWER);
            }
            else
            {
                monster.get().getRenderManager().SetRim(Constants.NORMAL_RIM_COLOR, Constants.NORMAL_RIM_POWER);
            }

            //#1193 몬스터가 프레임 끊김이 발생하는 경우가 종종 있어서 애니매이션 재생을 txd로드가 완료된 시점으로 수정
            //#1109 애니메이션을 별도의 쓰레드에서 동작 시킨경우 ad.Sample(); 호출시 프레임이 끊기는 버그가 발생하 모션 갱신을 메인쓰레드에서 하도록 수정
            if (monster.get().isLoadCompleted() == true)
                monster.get().EnableDistanceLod(!monster.get()._alwaysAnimate);

            return monster;
        }

        #endregion

        #region create npc
        /// <summary>
        /// NPC 생성.
        /// </summary>
        /// <param name="npc_id"></param>
        /// <returns></returns>
        public static NpcRef createNpc(PParam3.PParamData_One._ID_Npc npc_id, Unit.ModelLoadCompleteCallback callback = null)
        {
            // Uses a generated negative handle, no timeline, no pooling and an always-asynchronous
            // spawn. npc_id must have a table row, because data is read directly.
            var data = PParam.Instance.GetData_Npc((int)npc_id);

            UnitDescription unit_desc = new UnitDescription();
            unit_desc.Name = StringTable.GetString((int)PParam._Table_ID.Npc, 0, (int)npc_id);
            unit_desc.InstantIdx = GET_INSTANT_HANDLE;
            unit_desc.PParamID = (int)npc_id;
            unit_desc.ModelFileName = data.BaseModel;
            unit_desc.TimelineFileName = string.Empty;
            unit_desc.Radius = data.Radius * Constants.DIVIDE_VALUE;
            unit_desc.Scale = data.Scale * Constants.DIVIDE_VALUE; //Npc에 받아오는 독특한 환산 스케일 값이 주어져 있다. 스케일변환
            unit_desc.UsePool = false;      //NPC는 여러종류가 쓰이므로 의미가 없다.

            UnitRef _unit = Singleton<UnitManager>.Instance.appear(unit_desc.InstantIdx, UnitType.Npc, unit_desc, true, callback);

            var npc = _unit.asNpc();

            npc.get().SetNpcData(data);
            npc.get().setRotateSpeed(Config.NpcRotateSpeed);
            // All three job slots are passed to AddJob, whatever value each holds.
            npc.get().AddJob((PParam3.PParamData_One._ID_NpcJob)data.JobID_1);
            npc.get().AddJob((PParam3.PParamData_One._ID_NpcJob)data.JobID_2);
            npc.get().AddJob((PParam3.PParamData_One._ID_NpcJob)data.JobID_3);
            // Every NPC gets faction FGT_NPC_1, regardless of its table data.
            npc.get().setFaction(PParam3.PParamData_One.FactionGroupType.FGT_NPC_1);

            return npc;
        }
        #endregion

        #region make trap
        /// <summary>
        /// 가상 트랩 객체 생성,  in advance foothold, window bound 객체 생성
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static TrapRef createTrap(string name)
        {
            // Creates a model-less unit with empty model and timeline names and zero radius and
            // scale. It spawns synchronously with no callback, borrows the NPC rotate speed, and
            // always gets faction FGT_MOB_1.
            UnitDescription unit_desc = new UnitDescription();
            unit_desc.Name = name;
            unit_desc.InstantIdx = GET_INSTANT_HANDLE;
            unit_desc.ModelFileName = string.Empty;
            unit_desc.TimelineFileName = string.Empty;
            unit_desc.Radius = 0.0f;
            unit_desc.Scale = 0.0f;
            unit_desc.UsePool = false;

            UnitRef _unit = Singleton<UnitManager>.Instance.appear(unit_desc.InstantIdx, UnitType.Trap, unit_desc, false, null);

            var trap = _unit.asTrap();

            trap.get().setRotateSpeed(Config.NpcRotateSpeed);
            trap.get().setFaction(PParam3.PParamData_One.FactionGroupType.FGT_MOB_1);

            return trap;
        }
        #endregion

        #region create fairy ref for passvive fairy effect
        /// <summary>
        /// Delegates to UnitManager.appear_fairy_dummy with a fresh negative handle, the Pet unit
        /// type and the owning hero's reference.
        /// </summary>
        public static UnitRef createFairy_For_Dummy(UnitRef ownerHero)
        {
            return Singleton<UnitManager>.Instance.appear_fairy_dummy(GET_INSTANT_HANDLE, UnitType.Pet, ownerHero);
        }
        #endregion
    } // class UnitCreator

    /// <summary>
    /// enable시 unit의 id, 상태정보를 짤막하게 표시하는 컴포넌트.
    /// </summary>
    class UnitDebugInfo : MonoBehaviour
    {
        /// <summary>
        /// Written only through setOwner. Nothing here reads it back.
        /// </summary>
        private UnitRef _owner;
        /// <summary>
        /// Flipped by enable and disable; it starts false, the default for a bool field.
        /// </summary>
        private bool _enabled;

        public void setOwner(UnitRef owner)
        {
            _owner = owner;
        }

        public void enable()
        {
            _enabled = true;
        }

        public void disable()
        {
            _enabled = false;
        }
    }
}
