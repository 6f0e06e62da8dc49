/*
 * Fills one reusable scroll-list row that shows where a material can be obtained, either a shop
 * tab or a dungeon. UpdateData takes the row's MaterialGetCellData, sets the selection mark and
 * icon, and then branches. Shops get their name from the ShopBase and ShopTab tables. Dungeons are
 * looked up in DungeonInfo and routed by type to a setter that sizes the background line, colors
 * the title, toggles which info groups are visible and then fills their text. Title and level
 * colors are NGUI color tags put in front of label text, chosen from whether the main hero can
 * enter the dungeon, the UTC weekday and the hero's level. A tap or Select passes the content ID
 * and shop flag to the cell data's handler.
 */
using JsonFx.Json;
using UnityEngine;
using Random = UnityEngine.Random;
using PO.UI;
using System;
using PParamData_One = PParam3.PParamData_One;

namespace PO.UI
{
	public class MaterialGetSlot : UIReuseScrollViewCell
	{
        #region 선언
        // 배경 라인
        [SerializeField] private UISprite _background_line;
        // 심볼 이미지
        [SerializeField] private UITexture _contents_symbol;
        // 던전 이름
        [SerializeField] private UILabel _contents_name;

        #region 던전 정보
        // 추천레벨_텍스트
        [SerializeField] private UILabel _recommend_level_static_text;
        // 추천레벨_값_텍스트
        [SerializeField] private UILabel _recommend_level_value_text;
        // 추천전투력_텍스트
        [SerializeField] private UILabel _recommend_battle_power_static_text;
        // 추천전투력_값_텍스트
        [SerializeField] private UILabel _recommend_battle_power_value_text;
        // 난이도_심볼
        [SerializeField] private UISprite _difficulty_symbol;
        // 난이도_값_텍스트
        [SerializeField] private UILabel _difficulty_value_text;

        // 설명
        [SerializeField] private UILabel _description;
        #endregion

        // 선택마크
        [SerializeField] private UISprite _selected_mark;

        // Cell데이터
        public MaterialGetCellData CellData;

        // 추천 전투력 X좌표 위치값(레벨을 갖는 컨텐츠/갖지않는 컨텐츠의 X좌표가 다름)
        private const float RECOMMEND_BATTLE_POWER_POSITION_X_1 = 150.0f;
        /// <summary>
        /// Daily and Story rows use the first offset and Elite rows use this one. Both move the
        /// whole battle-power group, not just its label.
        /// </summary>
        private const float RECOMMEND_BATTLE_POWER_POSITION_X_2 = 180.0f;

        // 던전 심볼 아이콘 사이즈
        private const int DUNGEON_SYMBOL_ICON_SIZE = 140;
        // 상점 심볼 아이콘 사이즈
        private const int SHOP_SYMBOL_ICON_SIZE = 64;

        // 라인 크기
        private const int LINE_SIZE_1 = 350;
        /// <summary>
        /// Daily and Story rows use the first width, ChallengeTower and Elite rows this one, and
        /// shop rows the next.
        /// </summary>
        private const int LINE_SIZE_2 = 424;
        private const int LINE_SIZE_3 = 442;

        // 상점이름 ( {최대강화재료/전투력} ) - ( 일반상점 ) 포맷
        private const string SHOP_NAME_FORMAT = "{0} - {1}";
        // 수량 포맷
        private const string AMOUNT_FORMAT = "{0:n0}";

        // 일반 타이틀 컬러
        private const string DEFAULT_TITLE_TEXT_COLOR = "[FF8A00]";
        // 경고 타이틀 컬러
        private const string WARNING_TITLE_TEXT_COLOR = "[787878]";

        // 기본 레벨/전투력 타이틀 컬러
        private const string DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR = "[7190CA]";
        // 경고 레벨/전투력 타이틀 컬러
        private const string WARNING_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR = "[8C8C8C]";
        // 기본 레벨/전투력 값 컬러
        private const string DEFAULT_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR = "[FFFFFF]";
        // 경고 레벨/전투력 값 컬러
        private const string WARNING_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR = "[FE5D5D]";

        // Dungeon정보
        private PParam3.PParamData_One.Data_DungeonInfo _dungeon_info;
        #endregion

        #region 구현

        #region 프로퍼티
        /// <summary>
        /// Reads from CellData, so it is only valid after UpdateData has assigned a
        /// MaterialGetCellData.
        /// </summary>
        public override int Index
        {
            get
            {
                return CellData.Index;
            }
        }
        #endregion

        /// <summary>
        /// A null argument leaves the row unchanged. The selection mark and icon are set before the
        /// branch so shop and dungeon rows both get them. Because the cell is reused, each branch
        /// sets widths, visibility and icon size again rather than keeping the previous row's
        /// values.
        /// </summary>
        public override void UpdateData(IReuseCellData p_cell_data)
		{
            if (p_cell_data == null)
            {
                return;
            }

            // The as cast yields null for any other IReuseCellData type.
            CellData = p_cell_data as MaterialGetCellData;

            _UpdateSelectedMark();
            _contents_symbol.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(CellData.MaterialGetContentsIcon);

            // Shop rows return here, so _dungeon_info keeps whatever an earlier dungeon row
            // loaded; the shop setters do not read it.
            if (CellData.IsShop)
            {
                _SetShopSlot();
                return;
            }

            // Everything below reads this field, including the title color and the level check.
            _dungeon_info = PParam.Instance.GetData_DungeonInfo(CellData.MaterialGetContentsID);

            if (_dungeon_info == null)
            {
                Logger.error("DungeonInfo 데이터가 Null 입니다.");
                return;
            }

            // Type is stored as a number and cast to the enum. Each case runs its own setter,
            // which ends with _SetDungeonInfoState and then _SetDungeonInfo.
            switch ((PParamData_One.DungeonType)_dungeon_info.Type)
            {
                case PParamData_One.DungeonType.Daily:
                    _SetDailyDungeonSlot();
                    break;
                case PParamData_One.DungeonType.ChallengeTower:
                    _SetChallengeTowerSlot();
                    break;
                case PParamData_One.DungeonType.Elite:
                    _SetEliteDungeonSlot();
                    break;
                case PParamData_One.DungeonType.Story:
                    _SetStoryDungeonSlot();
                    break;
                default:
                    Logger.error("유효하지 않은 DungeonType : {0}", _dungeon_info.Type);
                    return;
            }
        }

        /// <summary>
        /// Runs the same path as a tap, handing the content ID and shop flag to the cell data's
        /// handler.
        /// </summary>
        public void Select(bool p_state)
        {
            OnClick();
        }

        #region Update
        private void _UpdateSelectedMark()
        {
            if (CellData.IsOn)
            {
                _selected_mark.enabled = true;
            }
            else
            {
                _selected_mark.enabled = false;
            }
        }
        #endregion

        #region Set
		/// <summary>
		/// The title is the localized weekday name from ContentsOpenParam rather than the dungeon
		/// name. A null color, returned when the dungeon manager or hero is missing, leaves the
		/// text uncolored.
		/// </summary>
		private void _SetDailyDungeonSlot()
        {
            _background_line.width = LINE_SIZE_1;

            var title_font_color = _GetTitleFontColor(p_is_daily: true);

            if (title_font_color == null)
            {
                _contents_name.text = Utility.GetStringByDailyOrder((PParamData_One.DailyOrder)_dungeon_info.ContentsOpenParam);
            }
            else
            {
                _contents_name.text = title_font_color + Utility.GetStringByDailyOrder((PParamData_One.DailyOrder)_dungeon_info.ContentsOpenParam);
            }
            
            _SetDungeonInfoState(PParamData_One.DungeonType.Daily);
            _SetDungeonInfo(PParamData_One.DungeonType.Daily);
        }

        /// <summary>
        /// The title always uses the default color with no entry check, and the row shows only the
        /// description.
        /// </summary>
        private void _SetChallengeTowerSlot()
        {
            _background_line.width = LINE_SIZE_2;

            _contents_name.text = DEFAULT_TITLE_TEXT_COLOR + StringTable.GetString(_dungeon_info.Name);

            _SetDungeonInfoState(PParamData_One.DungeonType.ChallengeTower);
            _SetDungeonInfo(PParamData_One.DungeonType.ChallengeTower);
        }

        /// <summary>
        /// Uses the same title rule as Story rows, but with the wider line and no difficulty group.
        /// </summary>
        private void _SetEliteDungeonSlot()
        {
            _background_line.width = LINE_SIZE_2;

            var title_font_color = _GetTitleFontColor();

            if(title_font_color == null)
            {
                _contents_name.text = StringTable.GetString(_dungeon_info.Name);
            }
            else
            {
                _contents_name.text = title_font_color + StringTable.GetString(_dungeon_info.Name);
            }
            
            _SetDungeonInfoState(PParamData_One.DungeonType.Elite);
            _SetDungeonInfo(PParamData_One.DungeonType.Elite);
        }

        private void _SetStoryDungeonSlot()
        {
            _background_line.width = LINE_SIZE_1;

            var title_font_color = _GetTitleFontColor();
            
            if(title_font_color == null)
            {
                _contents_name.text = StringTable.GetString(_dungeon_info.Name);
            }
            else
            {
                _contents_name.text = title_font_color + StringTable.GetString(_dungeon_info.Name);
            }

            _SetDungeonInfoState(PParamData_One.DungeonType.Story);
            _SetDungeonInfo(PParamData_One.DungeonType.Story);
        }

        /// <summary>
        /// Shop rows use the widest line and always the default title color. The name comes from
        /// _GetShopName, which treats the content ID as a shop tab index.
        /// </summary>
        private void _SetShopSlot()
        {
            _background_line.width = LINE_SIZE_3;

            _contents_name.text = DEFAULT_TITLE_TEXT_COLOR + _GetShopName(CellData.MaterialGetContentsID);

            _SetShopState();
            _SetShopInfo();
        }
        #endregion

        #region Get
        /// <summary>
        /// Scans every ShopBase entry for one whose comma-separated TabIDs contain the tab index.
        /// For TabIDs "32,33" and index 33, the second token matches, the ShopBase name is
        /// localized by its ID and the scan stops. The tab's own name is then localized by the tab
        /// index and joined as shop name, " - ", tab name. If no ShopBase lists the tab, the shop
        /// name stays empty and the result starts with the separator. If the ShopTab row is
        /// missing, only the shop name is returned.
        /// </summary>
        private string _GetShopName(int shop_tab_index)
        {
            //  TabID로 테이블 > 아이디 연결되어있음
            //  해당 방식 사용하지 않았던 이유 
            //      이 방식으로 얻은 ShopBase아이디(ShopName 아이디)는 커뮤니티 소셜샵을 위한 ShopBase 값이 잘못 들어가 있음
            string shopName = String.Empty;

            //  SHOP_ID로 탭(TabID로 검색) 얻기 ex)일반소셜(32), 연맹소셜(33)
            PParamData_One.Data_ShopBase shop_base = null;
            foreach (var data in PParam.Instance.GetAllData_ShopBase())
            {
                shop_base = data.Value;

                foreach (string tabid in shop_base.TabIDs.Split(','))
                {
                    if(Utility.IntParse(tabid) == shop_tab_index)
                    {
                        shopName = StringTable.GetString((int)PParam._Table_ID.ShopBase, 0, shop_base.ID); // Localization
                        break;
                    }
                }

                // The outer loop stops only once a non-empty localized name has been found, so a
                // match whose localized name is empty lets the scan go on.
                if (!string.IsNullOrEmpty(shopName))
                    break;
            }

            // ShopTab에서 Value 얻기 ex)한정소셜(0)
            string tabName = string.Empty;
            if (PParam.Instance.GetData_ShopTab(shop_tab_index) == null)
            {
                Logger.error($"상점 탭 데이터를 얻어올 수 없습니다. shop_tab_index : {shop_tab_index}");
                return shopName;
            }

            tabName = StringTable.GetString((int)PParam._Table_ID.ShopTab, 0, shop_tab_index);

            return string.Format(SHOP_NAME_FORMAT, shopName, tabName);
        }
        #endregion     
        
        /// <summary>
        /// Only the level labels are colored by comparing against the hero. The battle-power title
        /// always uses the default tag and its value gets no tag. When the hero is missing, both
        /// level colors are null, and adding null to a string in C# leaves just the text.
        /// </summary>
        private void _SetDungeonInfo(PParamData_One.DungeonType p_dungeon_type)
        {
            Vector3 position = Vector3.zero;
            string recommend_level_title_color = null;
            string recommend_level_value_color = null;

            _GetRecommandLevelFontColor(out recommend_level_title_color, out recommend_level_value_color);

            var ci = Utility.GetCultureInfo();

            switch (p_dungeon_type)
            {
                case PParamData_One.DungeonType.Daily:
                    _recommend_level_static_text.text = recommend_level_title_color + StringTable.GetString(24345);
                    _recommend_level_value_text.text = recommend_level_value_color + string.Format(StringTable.GetString(14973), _dungeon_info.RecommandLevel);
                    
                    _recommend_battle_power_static_text.text = DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR + StringTable.GetString(24346);
                    // The n0 format with the user's culture groups digits and drops decimals, so
                    // 1234567 prints as 1,234,567 under an English culture.
                    _recommend_battle_power_value_text.text = string.Format(ci, AMOUNT_FORMAT, _dungeon_info.RecommandAttack);

                    position.Set(RECOMMEND_BATTLE_POWER_POSITION_X_1, 0, 0);
                    _recommend_battle_power_static_text.transform.parent.transform.localPosition = position;

                    _difficulty_symbol.spriteName = _dungeon_info.DifficultyIconName;
                    _difficulty_value_text.text = StringTable.GetString(_dungeon_info.DifficultyText);
                    break;
                case PParamData_One.DungeonType.ChallengeTower:
                    // ChallengeTower rows fill only the description, since _SetDungeonInfoState
                    // has hidden the level, battle-power and difficulty groups.
                    _description.text = StringTable.GetString(192262);
                    break;
                case PParamData_One.DungeonType.Elite:
                    _recommend_level_static_text.text = recommend_level_title_color + StringTable.GetString(24345);
                    _recommend_level_value_text.text = recommend_level_value_color + string.Format(StringTable.GetString(14973), _dungeon_info.RecommandLevel);
                    
                    _recommend_battle_power_static_text.text = DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR + StringTable.GetString(24346);
                    _recommend_battle_power_value_text.text = string.Format(ci, AMOUNT_FORMAT, _dungeon_info.RecommandAttack);

                    position.Set(RECOMMEND_BATTLE_POWER_POSITION_X_2, 0, 0);
                    _recommend_battle_power_static_text.transform.parent.transform.localPosition = position;
                    break;
                case PParamData_One.DungeonType.Story:
                    _recommend_level_static_text.text = recommend_level_title_color + StringTable.GetString(24345);
                    _recommend_level_value_text.text = recommend_level_value_color + string.Format(StringTable.GetString(14973), _dungeon_info.RecommandLevel);
                    
                    _recommend_battle_power_static_text.text = DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR + StringTable.GetString(24346);
                    _recommend_battle_power_value_text.text = string.Format(ci, AMOUNT_FORMAT, _dungeon_info.RecommandAttack);
                    
                    position.Set(RECOMMEND_BATTLE_POWER_POSITION_X_1, 0, 0);
                    _recommend_battle_power_static_text.transform.parent.transform.localPosition = position;

                    _difficulty_symbol.spriteName = _dungeon_info.DifficultyIconName;
                    _difficulty_value_text.text = StringTable.GetString(_dungeon_info.DifficultyText);
                    break;
                default:
                    Logger.error("유효하지 않은 DungeonType : {0}", p_dungeon_type);
                    break;
            }
        }

        private void _SetShopInfo()
        {
            _description.text = StringTable.GetString(294291);
        }

        /// <summary>
        /// Sets visibility per type. Daily and Story show level, battle power and difficulty; Elite
        /// shows level and battle power; ChallengeTower shows only the description. An unknown type
        /// logs and hides all four.
        /// </summary>
        private void _SetDungeonInfoState(PParamData_One.DungeonType p_dungeon_type)
        {
            bool recommend_level_state = false;
            bool recommend_battle_power_state = false;
            bool difficulty_state = false;
            bool description_state = false;

            switch (p_dungeon_type)
            {
                case PParamData_One.DungeonType.Daily:
                    recommend_level_state = true;
                    recommend_battle_power_state = true;
                    difficulty_state = true;
                    description_state = false;
                    break;
                case PParamData_One.DungeonType.ChallengeTower:
                    recommend_level_state = false;
                    recommend_battle_power_state = false;
                    difficulty_state = false;
                    description_state = true;
                    break;
                case PParamData_One.DungeonType.Elite:
                    recommend_level_state = true;
                    recommend_battle_power_state = true;
                    difficulty_state = false;
                    description_state = false;
                    break;
                case PParamData_One.DungeonType.Story:
                    recommend_level_state = true;
                    recommend_battle_power_state = true;
                    difficulty_state = true;
                    description_state = false;
                    break;
                default:
                    Logger.error("유효하지 않은 DungeonType : {0}", p_dungeon_type);
                    break;
            }
            // The label's parent is toggled so the title and value labels of each group appear or
            // vanish together.
            _recommend_level_static_text.transform.parent.gameObject.SetActive(recommend_level_state);
            _recommend_battle_power_static_text.transform.parent.gameObject.SetActive(recommend_battle_power_state);
            _difficulty_symbol.transform.parent.gameObject.SetActive(difficulty_state);
            _description.enabled = description_state;

            // The icon texture is sized 140 and scaled by 0.5, so it takes up 70 units. Shop rows
            // use 64 at full scale, and each path sets both size and scale because the cell is
            // reused.
            _contents_symbol.width = DUNGEON_SYMBOL_ICON_SIZE;
            _contents_symbol.height = DUNGEON_SYMBOL_ICON_SIZE;
            _contents_symbol.transform.localScale = Vector3.one * 0.5f;
        }

        /// <summary>
        /// Hides all three dungeon info groups and shows only the description, then resizes the
        /// icon for shop artwork.
        /// </summary>
        private void _SetShopState()
        {
            _recommend_level_static_text.transform.parent.gameObject.SetActive(false);
            _recommend_battle_power_static_text.transform.parent.gameObject.SetActive(false);
            _difficulty_symbol.transform.parent.gameObject.SetActive(false);
            _description.enabled = true;

            _contents_symbol.width = SHOP_SYMBOL_ICON_SIZE;
            _contents_symbol.height = SHOP_SYMBOL_ICON_SIZE;
            _contents_symbol.transform.localScale = Vector3.one;
        }

        #region OnClick
        private void OnClick()
        {
            CellData.UpdateSlotAndButtonStateHandler(CellData.MaterialGetContentsID, CellData.IsShop);
        }
        #endregion

        /// <summary>
        /// Returns a color tag for the title, or null when the dungeon manager or main hero is
        /// missing. A dungeon the hero cannot enter at its current level gets the warning tag. An
        /// enterable one gets the default tag, except a daily dungeon whose ContentsOpenParam is
        /// not today's UTC weekday plus one.
        /// </summary>
        private string _GetTitleFontColor(bool p_is_daily = false)
        {
            DungeonManager dungeonManager = Account.Instance.DungeonManager;

            if (dungeonManager == null)
            {
                Logger.error("DungeonManager가 존재하지 않습니다.");
                return null;
            }

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            if (hero == null)
            {
                Logger.error("Hero가 존재하지 않습니다.");
                return null;
            }

            string title_font_color = string.Empty;

            if (dungeonManager.EnterableDungeonPortalCheck((PParamData_One._ID_DungeonInfo)_dungeon_info.ID, hero.get().getLevel(), null))
            {
                if (p_is_daily)
                {
                    // DayOfWeek counts Sunday as 0, so Sunday matches a parameter of 1 and
                    // Saturday matches 7. On a Wednesday in UTC, only a parameter of 4 gets the
                    // default color.
                    if (_dungeon_info.ContentsOpenParam == (int)System.DateTime.UtcNow.DayOfWeek + 1)
                    {
                        title_font_color = DEFAULT_TITLE_TEXT_COLOR;
                    }
                    else
                    {
                        title_font_color = WARNING_TITLE_TEXT_COLOR;
                    }
                }
                else
                {
                    title_font_color = DEFAULT_TITLE_TEXT_COLOR;
                }
            }
            else
            {
                title_font_color = WARNING_TITLE_TEXT_COLOR;
            }

            return title_font_color;
        }

        /// <summary>
        /// Gives warning tags when the hero's level is below the recommended level and default tags
        /// otherwise. With a recommended level of 30, a level 29 hero gets the warning pair and a
        /// level 30 hero the default pair. Both outputs stay null if there is no main hero.
        /// </summary>
        private void _GetRecommandLevelFontColor(out string p_title_font_color, out string p_value_font_color)
        {
            p_title_font_color = null;
            p_value_font_color = null;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                Logger.error("Hero가 존재하지 않습니다.");
                return;
            }

            if (hero.get().getLevel() < _dungeon_info.RecommandLevel)
            {
                p_title_font_color = WARNING_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR;
                p_value_font_color = WARNING_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR;
            }
            else
            {
                p_title_font_color = DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR;
                p_value_font_color = DEFAULT_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR;
            }
        }

        private void _GetRecommandBattlePowerFontColor(out string p_title_font_color, out string p_value_font_color)
        {
            p_title_font_color = null;
            p_value_font_color = null;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                Logger.error("Hero가 존재하지 않습니다.");
                return;
            }

            if (hero.get().GetBattlePower() < _dungeon_info.RecommandAttack)
            {
                p_title_font_color = WARNING_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR;
                p_value_font_color = WARNING_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR;
            }
            else
            {
                p_title_font_color = DEFAULT_LEVEL_BATTLEPOWER_TITLE_TEXT_COLOR;
                p_value_font_color = DEFAULT_LEVEL_BATTLEPOWER_VALUE_TEXT_COLOR;
            }
        }
        #endregion
    }
}
