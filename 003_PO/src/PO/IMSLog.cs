/*
 * Builds analytics event records as JSON objects. Each public event method creates a record tagged
 * with a category through _create, appends fields through small private helpers, and hands the
 * record to _send. The helpers read static device values and name tables that init fills, plus the
 * current account and hero singletons. Score also keeps the last match id in a static field so
 * that repeated reports are dropped. Raw action ids are mapped through two parameter tables by
 * _table_action_id before logging, and public converters turn currency types and the current game
 * mode into the numeric ids these records use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;

namespace PO
{
	/// <summary>
	/// Every member is static, so the properties, both name tables and the last match id are
	/// process-wide state shared by all callers.
	/// </summary>
	public class IMSLog
	{
		private const string BUNDLE_DOWNLOAD_START_FUNNEL_TRACK_NAME = "700";
		private const string BUNDLE_DOWNLOAD_FINISH_FUNNEL_TRACK_NAME = "800";
		/// <summary>
		/// This is the actionName fallback that _action_name writes when an id is not a member of
		/// either action enum and no row in either table has a matching ActionCode.
		/// </summary>
		private const string UNKNOWN_ACTION = "unknown action";

		/// <summary>
		/// This is set only by init, after _init returns. It stops the device lookups and the table
		/// rebuild from running a second time.
		/// </summary>
		public static bool Initialized { get; private set; }						// 초기화 여부

		/// <summary>
		/// This is assigned inside the callback passed to getPublicIP in _init, so it holds no
		/// value until that callback has run.
		/// </summary>
		public static string ClientIP { get; private set; }							// 로컬 공인 IP 주소
		public static string LoginServerIP { get; set; }							// 로그인 서버 IP 주소
		public static string ContentsServerIP { get; set; }							// 컨텐츠 서버 IP 주소
		public static string GameServerIP { get; set; }								// 게임 서버 IP 주소
		public static string DeviceName { get; private set; }						// 로컬 디바이스 이름
		public static int GameIndex { get; set; }									// 게임 인덱스
		public static string MacAddress { get; private set; }						// 맥 어드래스
		public static string OSVersion { get; private set; }						// OS 버전
		public static string SystemLanguage { get; private set; }					// 시스템 언어 코드

		/// <summary>
		/// Both tables stay empty until _setupNameTables runs. Until then, _mode_name and
		/// _grade_name write their fallback names for every id.
		/// </summary>
		private static Dictionary<int, string> ModeNameTable = new Dictionary<int, string>();
		private static Dictionary<int, string> GradeNameTable = new Dictionary<int, string>();

		/// <summary>
		/// Score uses this to drop repeated reports for a match. It starts empty, so the first
		/// nonzero match id is always logged.
		/// </summary>
		private static string _prv_match_id = string.Empty;

		/// <summary>
		/// With the Conditional attribute, calls to this method are removed at compile time unless
		/// the calling build defines USE_IMS_LOG. The same applies to every other method marked
		/// this way. Config, the converters and the private helpers are not marked.
		/// </summary>
		[Conditional("USE_IMS_LOG")]
		public static void init()
		{
			if (Initialized)
				return;

			// Initialized is set only after _init finishes. If _init throws, the flag stays false
			// and the next call to init tries the setup again.
			_init();
			Initialized = true;
			// IMS 전송 주기
			IMSLog.Config(100, 500, 10.0f);
		}

		public static void Config(int send_limit, int queie_limit, float send_cycle_second)
		{
			
		}

		[Conditional("USE_IMS_LOG")]
		public static void StartedBundleDownload()
		{
			
		}

		[Conditional("USE_IMS_LOG")]
		public static void FinishedBundleDownload()
		{
			
		}

		/// <summary>
		/// The caller's amountvar is written as given. The amountprev and amountcurr fields are
		/// always 0, and the character fields read the account's current hero.
		/// </summary>
		[Conditional("USE_IMS_LOG")]
		public static void Honor(int action_id, byte alliance_type, int amountvar)
		{
			var log = _create("talion_honor_log");
			_character_id(log);
			_character_level(log);

			// The raw id is first looked up by ID in the action table, then in the post table. An
			// id found in neither is logged unchanged.
			int table_action_id = _table_action_id(action_id);

			_action_id(log, table_action_id);
			_alliance(log, alliance_type);
			log.AddField("amountprev", 0);
			log.AddField("amountvar", amountvar);
			log.AddField("amountcurr", 0);

			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void Item(Item item, int action_id, int amount_var)
		{
			if (item == null)
			{
				// NOTE : IMSTeam에서 호출하도록 데이터 정리하려면 오래걸림. 따라서 잠시막아둠
				// 또한 IMS 에서도 요청 사항이 아님.
				Logger.error(@"IMSLog Item_1 null 임, action_id = {0}", action_id);
				return;
			}
		}

		/// <summary>
		/// Records a change in an item's count only for items whose MiddleCategory is 27. The
		/// item's ID and category, the mapped action id and the current hero's fields go into one
		/// record.
		/// </summary>
		[Conditional("USE_IMS_LOG")]
		public static void Item(PParam3.PParamData_One.Data_Item data_item, int action_id, int amount_var)
		{
            /// 동일 아이템이 먹지도 않았으면서 갯수가 늘어났다는 폐해에 대한 어뷰징 방지
            if (amount_var == 0)
            {
				// The zero check comes before the null check, so a null item with amount_var 0
				// returns without logging an error.
				return;
            }

			if (data_item == null)
			{
				// NOTE : IMSTeam에서 호출하도록 데이터 정리하려면 오래걸림. 따라서 잠시막아둠
				// 또한 IMS 에서도 요청 사항이 아님.
				Logger.error("IMSLog Item_2 null 임, action_id = {0}", action_id);
				return;
			}
            
            if (data_item.MiddleCategory != 27) // 1 - 전투/테스트 2 - 장비 3 - 소모 4 - 기타,
			//23 - 장비성장석 24 - 강화재료 27 - 젬스톤 28 - 강화계약서 33 - 에테르 40 - 보석상자 
			{
				// Every other category returns silently, so only this one category ever reaches
				// _create.
				return;
			}

			int item_id = data_item.ID;
			int item_type = data_item.MiddleCategory;

			var log = _create("talion_item_var_log");
			// The mapped id goes into the actionId field through _item. For example, an action_id
			// with no row in either table is written as passed, and amount_var -3 is written as
			// amountVar -3.
			int table_action_id = _table_action_id(action_id);
			_item(log, item_id, item_type, table_action_id, amount_var);

			_character_type_id(log);
			_character_id(log);
			_character_level(log);
			_server_uid(log);

			_send(log);
		}

		/// <summary>
		/// amountPrev and amountCurr are fixed at 0, so only the change itself is reported. These
		/// keys are camelCase, unlike the lower-case ones in Honor.
		/// </summary>
		private static void _item(hive.JSONObject log, int itemid, int itemtype, int actionId, int amountVar)
		{
			log.AddField("itemid", itemid);
			log.AddField("itemtype", itemtype);
			log.AddField("actionId", actionId);
			log.AddField("amountPrev", 0);
			log.AddField("amountVar", amountVar);
			log.AddField("amountCurr", 0);
		}

		[Conditional("USE_IMS_LOG")]
		public static void Purchase(string transaction_id, string product_id, string product_name, float product_price, string currency)
		{

		}

		/// <summary>
		/// Records a change in an asset balance from prev to cur. The record includes the asset's
		/// table name, the mapped action id and the action's name, the item, and the current hero.
		/// </summary>
		[Conditional("USE_IMS_LOG")]
		public static void Asset(int asset_id, int action_id, int item_id, string item_name, int prev, int cur)
		{
			// 코스튬 프리뷰 자산은 IMS에 전송하지 않음.
			if (asset_id == 754647) return;
			

			// The asset id 754647 has already been filtered out above, so every id that reaches
			// this point must have a row in the asset table for _asset_name.
			var log = _create("talion_asset_var_log");
			_channel_uid(log);
			_account_id(log);
			_account_level(log);
			_game(log);
			_asset_id(log, asset_id);

			// 서버에서 감사로직으로 확인하겠지만 혹시 모르니 <액션네임, 액션ID>는 따로 보내도록 하자.
			_asset_name(log, asset_id);

			// actionId gets the table-mapped code, but _action_name is given the raw action_id. It
			// resolves that id either through enum membership or by ActionCode.
			int table_action_id = _table_action_id(action_id);

			_action_id(log, table_action_id);
			_action_name(log, action_id);

			_item_id(log, item_id);
			_item_name(log, item_name);

			// All three amounts come from prev and cur. For example, prev 100 and cur 70 write
			// amountPrev 100, amountVar -30 and amountCurr 70.
			_amount_prev(log, prev, cur);
			_amount_var(log, prev, cur);
			_amount_curr(log, prev, cur);
			// These helpers read Account.CurrentHeroData. _character_type_id and _character_id do
			// not check it for null, so a hero must be loaded before Asset is called.
			_character_type_id(log);
			_character_id(log);
			_character_level(log);
			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void Login(System.DateTime last_login_time)
		{
			var log = _create("talion_login_log");
			// _user_id skips the userId field when PlayerInfo is null, so the record can go out
			// without it.
			_user_id(log);
			_server_uid(log);
			// _login_level always writes level 0. It does not read the hero level the way _level
			// does.
			_login_level(log);
			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void NewUser()
		{
			var log = _create("talion_new_user_log");
			_user_id(log);
			_server_uid(log);
			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void CharacterLogin(byte alliance_type)
		{
			// _channel_uid is skipped when PlayerInfo is null. The character fields come from the
			// current hero in the account singleton.
			var log = _create("talion_character_login_log");
			_channel_uid(log);
			_account_id(log);
			_account_level(log);
			_character_type_id(log);
			_character_id(log);
			_character_level(log);
			_alliance(log, alliance_type);


			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void CharacterCreated(Int64 hero_idx, int hero_type, int level, int total_hero_count, byte alliance_type)
		{
			// The hero type, id and level come from the arguments, not from CurrentHeroData.
			// hero_type is written as given; the parameterless _character_type_id would instead
			// map PParamID to 1 through 4.
			var log = _create("talion_character_creation_log");
			_channel_uid(log);
			_account_id(log);
			_account_level(log);
			_character_type_id(log, hero_type);
			_character_id(log, hero_idx);
			_character_level(log, level);

			_account_character_count_var(log, 1); // 새로운 캐릭터 생성되었기 때문에
			_account_character_count_curr(log, total_hero_count); // 캐릭 수

			_alliance(log, alliance_type);


			_send(log);
		}

		[Conditional("USE_IMS_LOG")]
		public static void Score(int mode_id, int submode_id, string submode_name, int grade_id, int score, string match_id, Int64 guild_id)
		{
			// A match id of "0" skips the duplicate check and does not update _prv_match_id. The
			// reports "A", "A" log once, and "A", "0", "A" also drops the third report, because
			// "0" did not replace "A". A null match_id is stored like any other id, so a second
			// null is dropped.
			if (!string.Equals(match_id, "0"))
			{
				if (string.Equals(_prv_match_id, match_id))
					return;
				else
					_prv_match_id = match_id;
			}

			// Only these three grade ids are renumbered, to 1, 2 and 3. Every other grade_id
			// passes through unchanged to the gradeId and gradeName fields.
			if (grade_id == 101)
				grade_id = 1;
			else if (grade_id == 104)
				grade_id = 2;
			else if (grade_id == 106)
				grade_id = 3;

			if (string.Equals(match_id, "0"))
			{
				// The score is overwritten only when the match id is "0" and the mode is one of
				// these four. In any other case, the caller's score is kept.
				switch ((Shared.IMS_Mode_ID)mode_id)
				{
				case Shared.IMS_Mode_ID.DEATHMATCH:
				case Shared.IMS_Mode_ID.COLOSSEUM:
				case Shared.IMS_Mode_ID.BATTLEZONE:
				case Shared.IMS_Mode_ID.RVROccupy:
					score = 12; // 12정밀, 9원만쓰이게 됨.
					break;
				}
			}

			var log = _create("talion_score2_log");
			_channel_uid(log);            // 노드목록 체널 UID
			_account_id(log);            // 노드목록 계정 ID
			_account_level(log);    // 노드목록 계정 레벨
			_game(log);            // 노드목록 게임id
			_mode_id(log, mode_id);            // 노드목록 모드 ID
			_mode_name(log, mode_id);        // 노드목록 모드 이름
			_grade_id(log, grade_id);        // 노드목록 단계 ID
			// The grade name is looked up from the renumbered grade_id. For example, 104 becomes
			// 2, and 2 is looked up in GradeNameTable.
			_grade_name(log, grade_id, (Shared.IMS_Mode_ID)mode_id);    // 노드목록 단계 이름
			_score(log, score);            // 노드목록 점수
			_character_type_id(log);    // 노드목록 캐릭터 타입 ID
			_character_id(log);            // 노드목록 캐릭터 ID
			_character_level(log);        // 노드목록 캐릭터 레벨
			
			_matchId(log, match_id);		// 노드목록 매치ID
			_guildID(log, guild_id);        //  노드목록 길드ID
			// For mode 281, both submode fields come from the account's selected tower floor, and
			// the submode_id and submode_name arguments are not used. Floor 5 writes submodeId 5
			// and submodeName "5층".
			if (mode_id == 281)
			{
				log.AddField("submodeId", Singleton<Account>.Instance.SelectInfinityTowerFloor);
				string modeName = string.Format(@"{0}층", Singleton<Account>.Instance.SelectInfinityTowerFloor);
				log.AddField("submodeName", modeName);
			}
			else
			{
				_submode_id(log, submode_id);    // 노드목록 서브ID
				_submode_name(log, submode_name);    // 노드목록 서브 이름
			}

			_send(log);
		}

		/// <summary>
		/// Fills the device properties and then the name tables. The public IP arrives through a
		/// callback, while the other values are read directly.
		/// </summary>
		private static void _init()
		{
            TalionUtilPlugin.getPublicIP((ip) =>
            {
                IMSLog.ClientIP = ip;
            });

			DeviceName = SystemInfo.deviceModel;
			// GameIndex is a settable property, so this fixed value holds only until a caller
			// assigns another.
			GameIndex = 554;
			MacAddress = TalionUtilPlugin.GetMaccAddress();


			// A MAC address from the plugin loses its colons, so "AA:BB:CC" becomes "AABBCC". A
			// null result is replaced with a fixed placeholder text.
			if (MacAddress != null)
			{
				MacAddress = MacAddress.Replace(@":", string.Empty);
			}
			else
			{
				MacAddress = @"Unknown MAC address";
			}


			OSVersion = TalionUtilPlugin.GetOSVersion();
			SystemLanguage = TalionUtilPlugin.GetLanguageCode();

			_setupNameTables();
		}

		/// <summary>
		/// Both tables are cleared before the Add calls. Dictionary.Add throws on a duplicate key,
		/// so without the clear a second run would fail on the first entry. Two enum members with
		/// the same numeric value would also make Add throw.
		/// </summary>
		private static void _setupNameTables()
		{
			ModeNameTable.Clear();
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.STORY, @"스토리던전");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.GOLDMINE, @"고브의 금고");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.ORDEALCAVE, @"시련의 동굴");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.GOLEM, @"골렘 연구소");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.CHALLENGETOWER, @"도전의 탑");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.ELITEDUNGEON, @"정예 던전");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.DEATHMATCH, @"데스매치");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.COLOSSEUM, @"콜로세움");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.BATTLEZONE, @"팀전투");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.OCCUPAION, @"점령전");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.WorldBoss, @"월드보스");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.GUILDWAR, @"길드전");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.RVROccupy, @"대전투");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.EVENTDUNGEON, @"이벤트 던전");
			ModeNameTable.Add((int)Shared.IMS_Mode_ID.INFINITY_TOWER, @"심연의 미궁");


			GradeNameTable.Clear();
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.NONE, @"없음");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.NORMAL, @"일반");
			// Several grade ids share a display name, which is allowed because only the keys must
			// be unique.
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.NORMAL2, @"일반");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.NORMAL3, @"일반1");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.NORMAL4, @"일반2");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.EXPERT, @"숙련");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.EXPERT2, @"숙련");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.EXPERT3, @"숙련1");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HARD, @"극악");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HARD2, @"극악");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HARD3, @"극악1");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HELL, @"지옥");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HELL2, @"지옥");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.HELL3, @"지옥1");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.ABYSS, @"심연");
			GradeNameTable.Add((int)Shared.IMS_Grade_ID.ABYSS2, @"심연1");

            GradeNameTable.Add((int)Shared.IMS_Grade_ID.ALLIANCE_ATTENDED, @"이지스 참여");
            GradeNameTable.Add((int)Shared.IMS_Grade_ID.FEDERATED_ATTENDED, @"바이던트 참여");
        }

		private static void _date(hive.JSONObject log)
		{
			// Writes UTC shifted by 9 hours in 24-hour form to match the fixed UTC+09 from
			// _timezone. For example, 15:30 UTC becomes 00:30 on the following day.
			log.AddField("date", System.DateTime.UtcNow.AddHours(9).ToString(@"yyyy-MM-dd HH:mm:ss"));
		}

		private static void _timezone(hive.JSONObject log)
		{
			log.AddField("timezone", @"UTC+09");
		}

		private static void _channel(hive.JSONObject log)
		{
			log.AddField("timezone", @"C2S");
		}

		private static void _user_id(hive.JSONObject log)
		{
            // When there is no player info, the field is left out rather than written as null.
            // _uid, _vid and _channel_uid do the same.
            if (HiveMain.PlayerInfo == null)
            {
                return;
            }
            log.AddField("userId", HiveMain.PlayerInfo.playerId);
		}

		private static void _app_id(hive.JSONObject log)
		{
			log.AddField("app_id", HiveMain.AppID);
		}

		private static void _uid(hive.JSONObject log)
		{
            if (HiveMain.PlayerInfo == null)
            {
                return;
            }

            log.AddField("uid", HiveMain.PlayerInfo.playerId);
		}

		private static void _did(hive.JSONObject log)
		{
			log.AddField("did", HiveMain.DeviceID);
		}

		private static void _client_ip(hive.JSONObject log)
		{
			log.AddField("client_ip", ClientIP);
		}

		private static void _country(hive.JSONObject log)
		{
			log.AddField("country", HiveUtil.getCountryCode());
		}

		private static void _server_ip(hive.JSONObject log, string server_ip)
		{
			log.AddField("server_ip", server_ip);
		}

		private static void _device_name(hive.JSONObject log)
		{
			log.AddField("device_name", DeviceName);
		}

		private static void _company(hive.JSONObject log)
		{
			log.AddField("company", @"DALNONEX");
		}

		private static void _server_uid(hive.JSONObject log)
		{
			// This writes AccountIDX, the same value _account_id puts under accountId.
			log.AddField("serverUid", Singleton<Account>.Instance.AccountIDX);
		}

		private static void _last_login_date(hive.JSONObject log, System.DateTime last_login_time)
		{
			log.AddField("last_login_date", last_login_time.ToString("yyyy-MM-dd HH:mm:ss"));
		}

		private static void _login_level(hive.JSONObject log)
		{
			int level = 0;

			log.AddField("level", level);
		}

		/// <summary>
		/// Falls back to 0 when the account or its current hero is null. _character_level uses the
		/// same guard.
		/// </summary>
		private static void _level(hive.JSONObject log)
		{
			int level = 0;
			if (Singleton<Account>.Instance != null && Singleton<Account>.Instance.CurrentHeroData != null)
			{
				level = Singleton<Account>.Instance.CurrentHeroData.Level;
			}

			log.AddField("level", level);
		}

		private static void _game(hive.JSONObject log)
		{
			log.AddField("game", @"talion");
		}

		private static void _account_id(hive.JSONObject log)
		{
			log.AddField("accountId", Singleton<Account>.Instance.AccountIDX);
		}

		private static void _account_level(hive.JSONObject log)
		{
			// 계정레벨은 무조건 0이야. 
			int accountLevel = 0;
			
			log.AddField("accountLevel", accountLevel);
		}

		private static void _character_id(hive.JSONObject log)
		{
			// Unlike _character_level, this reads CurrentHeroData without a null check.
			log.AddField("characterId", Singleton<Account>.Instance.CurrentHeroData.HIDX);
		}

		private static void _character_id(hive.JSONObject log, long character_id)
		{
			log.AddField("characterId", character_id);
		}

		/// <summary>
		/// Maps the current hero's PParamID to a type number. 1918, 1919 and 1920 give 1, 2 and 3,
		/// and 132237 gives 4. Any other value logs an error and writes 0.
		/// </summary>
		private static void _character_type_id(hive.JSONObject log)
		{
			int character_type_id = 0;

			if (Singleton<Account>.Instance.CurrentHeroData.PParamID == 1918)
			{
				character_type_id = 1;
			}
			else if (Singleton<Account>.Instance.CurrentHeroData.PParamID == 1919)
			{
				character_type_id = 2;
			}
			else if (Singleton<Account>.Instance.CurrentHeroData.PParamID == 1920)
			{
				character_type_id = 3;
			}
			else if (Singleton<Account>.Instance.CurrentHeroData.PParamID == 132237)
			{
				character_type_id = 4;
			}
			else
			{
				Logger.error(@"_character_type_id 에서 없는 타입 접근");
			}

			log.AddField("characterTypeId", character_type_id);
		}

		private static void _character_level(hive.JSONObject log)
		{
			int level = 0;
			if (Singleton<Account>.Instance != null && Singleton<Account>.Instance.CurrentHeroData != null)
			{
				level = Singleton<Account>.Instance.CurrentHeroData.Level;
			}

			log.AddField("characterLevel", level);
		}

		private static void _matchId(hive.JSONObject log, string match_id)
		{
			log.AddField("matchId_v2", match_id);
		}

        private static void _guildID(hive.JSONObject log, long guild_id)
        {
            log.AddField("guildId", guild_id);
        }

        /// <summary> 이지스(1), 바이던트(2), 중립(0) </summary>
        private static void _alliance(hive.JSONObject log, byte alliance_type)
		{
			// The byte is widened to int, so the alliance is written as a number.
			log.AddField("alliance", (int)alliance_type);
		}
		
		private static void _character_type_id(hive.JSONObject log, int character_type_id)
		{
			log.AddField("characterTypeId", character_type_id);
		}

		private static void _character_level(hive.JSONObject log, int level)
		{
			log.AddField("characterLevel", level);
		}

		private static void _mode_id(hive.JSONObject log, int mode_id)
		{
			log.AddField("modeId", mode_id);
		}

		/// <summary>
		/// Ids missing from ModeNameTable, including every id before init has filled it, are
		/// written as "unknown mode".
		/// </summary>
		private static void _mode_name(hive.JSONObject log, int mode_id)
		{
			string mode_name;
			if (!ModeNameTable.TryGetValue(mode_id, out mode_name))
			{
				mode_name = @"unknown mode";
			}

			log.AddField("modeName", mode_name);
		}

		private static void _submode_id(hive.JSONObject log, int submode_id)
		{
			log.AddField("submodeId", submode_id);
		}

		private static void _submode_name(hive.JSONObject log, string submode_name)
		{
			log.AddField("submodeName", submode_name);
		}

		private static void _grade_id(hive.JSONObject log, int grade_id)
		{
			log.AddField("gradeId", grade_id);
		}

		/// <summary>
		/// Ids missing from GradeNameTable are written as "unknown grade". The lookup uses grade_id
		/// alone.
		/// </summary>
		private static void _grade_name(hive.JSONObject log, int grade_id, Shared.IMS_Mode_ID modeID = Shared.IMS_Mode_ID.NONE)
		{
			string grade_name;

			if (!GradeNameTable.TryGetValue(grade_id, out grade_name))
			{
				grade_name = @"unknown grade";
			}

			log.AddField("gradeName", grade_name);
		}

		private static void _score(hive.JSONObject log, int score)
		{
			log.AddField("score", score);
		}

		private static void _market(hive.JSONObject log)
		{
		}

		private static void _extra_uid(hive.JSONObject log)
		{
			log.AddField("extra_uid", @"");
		}

		private static void _mac_address(hive.JSONObject log)
		{
			log.AddField("mac_address", MacAddress);
		}

		private static void _platform(hive.JSONObject log)
		{
		}

		private static void _os_version(hive.JSONObject log)
		{
			log.AddField("os_version", OSVersion);
		}

		private static void _game_index(hive.JSONObject log)
		{
			log.AddField("game_index", GameIndex);
		}

		private static void _version(hive.JSONObject log)
		{
			log.AddField("version", Version.Simple);
		}

		private static void _nationality(hive.JSONObject log)
		{
			log.AddField("nationality", HiveUtil.getCountryCode());
		}

		private static void _language(hive.JSONObject log)
		{
			log.AddField("language", SystemLanguage);
		}

		private static void _transaction_id(hive.JSONObject log, string transaction_id)
		{
			log.AddField("transactionId", transaction_id);
		}

		private static void _product_id(hive.JSONObject log, string pid)
		{
			log.AddField("product_id", pid);
		}

		private static void _product_name(hive.JSONObject log, string product_name)
		{
			log.AddField("product_name", product_name);
		}

		private static void _product_price(hive.JSONObject log, float price)
		{
			log.AddField("product_price", price);
		}

		private static void _currency(hive.JSONObject log, string currency)
		{
			log.AddField("currency", currency);
		}

		private static void _quantity(hive.JSONObject log)
		{
			log.AddField("quantity", 1);
		}

		private static void _purchase_time(hive.JSONObject log)
		{
			// Uses the same UTC+9 time and format as _date.
			log.AddField("purchaseTime", System.DateTime.UtcNow.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"));
		}

		private static void _path(hive.JSONObject log)
		{
			log.AddField("path", @"GS");
		}

		private static void _giftee_uid(hive.JSONObject log)
		{
			log.AddField("giftee_uid", @"");
		}

        private static void _vid(hive.JSONObject log)
        {
            if (HiveMain.PlayerInfo == null)
            {
                return;
            }
            // playerId is converted to a string here and in _channel_uid. _user_id and _uid add it
            // without converting.
            log.AddField("vid", HiveMain.PlayerInfo.playerId.ToString());

        }

		private static void _channel_uid(hive.JSONObject log)
		{
            if (HiveMain.PlayerInfo == null)
            {
                return;
            }
            log.AddField("channelUid", HiveMain.PlayerInfo.playerId.ToString());
		}

		private static void _action_id(hive.JSONObject log, int action_id)
		{
			log.AddField("actionId", action_id);
		}

		/// <summary>
		/// Returns the ActionCode from the first row in the action table whose ID equals action_id.
		/// If there is none, it returns the ActionCode of the matching post-table row. If neither
		/// table has a row, action_id comes back unchanged. For example, an id present only in the
		/// post table returns that row's ActionCode.
		/// </summary>
		private static int _table_action_id(int action_id)
		{
			int table_action_id = 0;

			var v = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID>(PParam.Instance.GetAllData_IMS_Action_ID(), d => d.ID == action_id);
			if (v != null)
			{
				table_action_id = v.ActionCode;
			}
			else // 포스트가 있나 보자.
			{
				var post = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID_Post>(PParam.Instance.GetAllData_IMS_Action_ID_Post(), d => d.ID == action_id);
				if (post != null)
				{
					table_action_id = post.ActionCode;
				}
				else
				{
					table_action_id = action_id;
				}
			}


			
			return table_action_id;
		}

		/// <summary>
		/// Accepts either a raw id or an already-mapped code. Ids defined in one of the two enums
		/// are looked up by ID. Any other value is matched against ActionCode in the action table,
		/// then in the post table. The name is written to the log and also returned.
		/// </summary>
		private static string _action_name(hive.JSONObject log, int action_or_table_id)
		{
			string action_name = UNKNOWN_ACTION;

			// The two enum branches assume every defined id has a table row, because .ActionName
			// is read from the lookup result without a null check.
			if (Enum.IsDefined(typeof(PParam3.PParamData_One._ID_IMS_Action_ID), action_or_table_id))
			{
				// PParam에서 정의된 것으로 ID가 있으면, ID검색.
				action_name = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID>(PParam.Instance.GetAllData_IMS_Action_ID(), v => v.ID == action_or_table_id)
					.ActionName;
			}
			else if (Enum.IsDefined(typeof(PParam3.PParamData_One._ID_IMS_Action_ID_Post), action_or_table_id))
			{
				// PParam에서 정의된 것으로 포스느에 있으면 포스트ID.
				action_name = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID_Post>(PParam.Instance.GetAllData_IMS_Action_ID_Post(), v => v.ID == action_or_table_id)
					.ActionName;
			}
			else
			{
				// 정의 되지 않은 값인 경우, 테이블 ID or _POST ID.
				var v = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID>(PParam.Instance.GetAllData_IMS_Action_ID(), d => d.ActionCode == action_or_table_id);
				if (v != null)
				{
					action_name = v.ActionName;
				}
				else
				{
					// 포스트가 있나 보자.
					var post = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Action_ID_Post>(PParam.Instance.GetAllData_IMS_Action_ID_Post(), d => d.ActionCode == action_or_table_id);
					if (post != null)
					{
						action_name = post.ActionName;
					}
					else
					{
						// ID체계가 이상함. IMS에 따르면, 그래도 보내야 함.
						action_name = UNKNOWN_ACTION;
					}
				}
			}

			log.AddField("actionName", action_name);
			return action_name;
		}

		private static void _item_id(hive.JSONObject log, int item_id)
		{
			log.AddField("itemId", item_id);
		}

		private static void _item_name(hive.JSONObject log, string item_name)
		{
			log.AddField("itemName", item_name);
		}

		private static void _asset_id(hive.JSONObject log, int asset_id)
		{
			log.AddField("assetId", asset_id);
		}

		/// <summary>
		/// Assumes a row with Code equal to asset_id exists, because Name is read from the result
		/// without a null check. The name is both written and returned.
		/// </summary>
		private static string _asset_name(hive.JSONObject log, int asset_id)
		{
			var asset_data = PParam.FindData<int, PParam3.PParamData_One.Data_IMS_Asset_ID>(PParam.Instance.GetAllData_IMS_Asset_ID(), t => t.Code == asset_id);
			log.AddField("assetName", asset_data.Name);

			return asset_data.Name;
		}

		private static void _amount_prev(hive.JSONObject log, int prev, int cur)
		{
			log.AddField("amountPrev", (long)prev);
		}

		private static void _amount_var(hive.JSONObject log, int prev, int cur)
		{
			// For example, prev 30 and cur 50 give amountVar 20.
			long var = cur - prev;
			
			log.AddField("amountVar", var);
		}

		private static void _amount_curr(hive.JSONObject log, int prev, int cur)
		{
			log.AddField("amountCurr", cur);
		}

		/// <summary> 타입 : 생성:1 삭제:-1 복구:1 </summary>
		private static void _account_character_count_var(hive.JSONObject log, int type)
		{
			log.AddField("accountCharacterCountVar", type);
		}

		private static void _account_character_count_curr(hive.JSONObject log, int count)
		{
			log.AddField("accountCharacterCountCurr", count);
		}
		
		/// <summary>
		/// Every record starts with its category field. All the event methods add their other
		/// fields after this call.
		/// </summary>
		private static hive.JSONObject _create(string category)
		{
			var log = new hive.JSONObject();
			log.AddField("category", category);
			return log;
		}
		
		private static void _send(hive.JSONObject log)
		{
			// 로컬서버 대기 를 위해 아직 막아둠
		}

		/// <summary>
		/// Converts the cost's type and parameter into a CurrencyType, then maps that type through
		/// the overload below.
		/// </summary>
		public static int ConvertIMSAssetID(Shared.CostData costData)
		{

			return ConvertIMSAssetID(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costData.CostSet.Type, costData.CostSet.Param));
		}

		//			재화명		IMS용 변화	내용
		//GOLD		101		"		골드	
		//MILEAGE	3		"		상시 업적(일일/주간 출석), 업적 보상 수령, 고브상점 
		//DIA		1		"		유료 1차 재화	
		//RUBY		2		"		유료 2차 재화	
		//FRIENDLY_POINT	401		"		우정포인트	
		//GUILD_COIN	402		"		길드 포인트	
		//ALLIANCE_COIN	403		"		레이드 연합 포인트	
		//FIELD_BOSS_COIN	405		"		월드 보스 코인	

		public static int ConvertIMSAssetID(CurrencyType currency_type)
		{
			int asset_id = 0;

			switch (currency_type)
			{
				case CurrencyType.Item:
					asset_id = 0;
					break;

				case CurrencyType.Cash:
					asset_id = -1;
					break;

				case CurrencyType.Gold:
					asset_id = (int)Shared.IMS_Asset_ID.GOLD;
					break;

				case CurrencyType.Wing:
					asset_id = -1;
					break;

				case CurrencyType.Ride:
					asset_id = -1;
					break;

				case CurrencyType.Fairy:
					asset_id = -1;
					break;

				case CurrencyType.Costume:
					asset_id = -1;
					break;

				case CurrencyType.Mileage:
					asset_id = (int)Shared.IMS_Asset_ID.MILEAGE;
					break;

				case CurrencyType.Dia:
					asset_id = (int)Shared.IMS_Asset_ID.DIA;
					break;

				case CurrencyType.Ruby:
					asset_id = (int)Shared.IMS_Asset_ID.RUBY;
					break;

				case CurrencyType.FriendPoint:
					asset_id = (int)Shared.IMS_Asset_ID.FRIENDLY_POINT;
					break;

				case CurrencyType.GuildCoin:
					asset_id = (int)Shared.IMS_Asset_ID.GUILD_COIN;
					break;

				case CurrencyType.AllianceCoin:
					asset_id = (int)Shared.IMS_Asset_ID.ALLIANCE_COIN;
					break;

				case CurrencyType.Ether:
					asset_id = -1;
					break;

				case CurrencyType.FieldBossCoin:
					asset_id = (int)Shared.IMS_Asset_ID.FIELD_BOSS_COIN;
					break;

				case CurrencyType.InventorySize:
					asset_id = -1;
					break;

				case CurrencyType.WarehouseSize:
					asset_id = -1;
					break;

				case CurrencyType.AccountWarehouseBoxSize:
					asset_id = -1;
					break;

				case CurrencyType.FriendMember:
					asset_id = -1;
					break;

				case CurrencyType.JewelBoxSize:
					asset_id = -1;
					break;

				case CurrencyType.WarehouseJewelBoxSize:
					asset_id = -1;
					break;

				case CurrencyType.AccountJewelBoxSize:
					asset_id = -1;
					break;

				case CurrencyType.PassiveSkillPoint:
					asset_id = -1;
					break;

				case CurrencyType.FirstSkillPoint:
					asset_id = -1;
					break;

				case CurrencyType.SecondSkillPoint:
					asset_id = -1;
					break;

				case CurrencyType.BloodWing:
					asset_id = -1;
					break;

				case CurrencyType.ChallengeTicket:
					asset_id = -1;
					break;

				case CurrencyType.GoldTicket:
					asset_id = -1;
					break;

				case CurrencyType.ExpTicket:
					asset_id = -1;
					break;

				case CurrencyType.GolemTicket:
					asset_id = -1;
					break;

				case CurrencyType.EliteTickets:
					asset_id = -1;
					break;

				case CurrencyType.RaidTicket:
					asset_id = -1;
					break;

				case CurrencyType.DeathMatchAITicket:
					asset_id = -1;
					break;

				case CurrencyType.DeathMatchPVPTicket:
					asset_id = -1;
					break;

				case CurrencyType.MeleeTicket:
					asset_id = -1;
					break;

				case CurrencyType.AllianceWarTicket:
					asset_id = -1;
					break;

				case CurrencyType.EventTicket:
					asset_id = -1;
					break;

				case CurrencyType.InfinityTicket:
					asset_id = -1;
					break;

				case CurrencyType.OutLawPoint:
					asset_id = -1;
					break;

				case CurrencyType.TalismanWarehouseSize:
					asset_id = -1;
					break;

				default:
					asset_id = 0;
					break;
			}

			return asset_id;
		}

		/// <summary>
		/// Maps the World's current game mode to an action id. The seven listed modes get a value
		/// from the action enum, and every other mode returns 0. The World singleton instance must
		/// exist when this is called.
		/// </summary>
		public static int ConvertGameModeToActionID()
		{
			GameMode.Type currType = PO.SingletonMB<World>.Instance.getCurrentGameModeType();
			int actionID = 0;

			switch (currType)
			{
				case GameMode.Type.Field: actionID = (int)Shared.IMS_Action_ID.MONSTER_HUNTING; break;
				case GameMode.Type.Dungeon_Elite: actionID = (int)Shared.IMS_Action_ID.BSS_RAID; break;
				case GameMode.Type.RVROccupy: actionID = (int)Shared.IMS_Action_ID.HOLY_WAR; break; // 대전투(RVROccupy)
				case GameMode.Type.PVP_Multi: actionID = (int)Shared.IMS_Action_ID.REVENGE; break; // PvP_Multi
				case GameMode.Type.Arena: actionID = (int)Shared.IMS_Action_ID.TOWER_WAR; break;
				case GameMode.Type.HeadBattle: actionID = (int)Shared.IMS_Action_ID.HEAD_HUNTING; break;
				case GameMode.Type.MultiRaid: actionID = (int)Shared.IMS_Action_ID.RAID_DUNGEON; break;
			}

			return actionID;
		}
	}
}
