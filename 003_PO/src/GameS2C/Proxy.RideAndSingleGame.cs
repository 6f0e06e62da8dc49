/*
 * Builds and sends the server-to-client remote calls for single-game runs, dungeon records and
 * clear data, rides, achievement rewards, item use and skills, with each call offered as a pair of
 * overloads on this part of the Proxy class. Every method makes a new Message, copies the core's
 * simple packet mode onto it, writes its own RmiID constant and then its arguments in parameter
 * order, and passes the message to the inherited RmiSend together with that same ID. The
 * single-host overload wraps its host in a one-element array. The array overload hands the
 * caller's array to RmiSend unchanged. Apart from the inherited core and the constant IDs, no
 * state is shared between calls, and each call builds its message from scratch.
 */
namespace GameS2C {
    public partial class Proxy : Nettention.Proud.RmiProxy {
        /// <summary>
        /// Message IDs for this group, one per remote call, running without gaps from 27088 to
        /// 27109, which makes 22 values for the 22 calls below. The ID written at the head of each
        /// message is the only thing that tells the calls apart on the wire. Whatever reads these
        /// messages must use the same numbers, so changing or reordering a value here without
        /// changing the reader makes that call unreadable on the other side.
        /// </summary>
        private const Nettention.Proud.RmiID RmiID_Send_StartSingleGame = (Nettention.Proud.RmiID)27088;
        private const Nettention.Proud.RmiID RmiID_Res_FinishSingleGame = (Nettention.Proud.RmiID)27089;
        private const Nettention.Proud.RmiID RmiID_Res_ClearSingleGame = (Nettention.Proud.RmiID)27090;
        private const Nettention.Proud.RmiID RmiID_Res_GiveUpSingleGame = (Nettention.Proud.RmiID)27091;
        private const Nettention.Proud.RmiID RmiID_Res_QuickClearSingleGame = (Nettention.Proud.RmiID)27092;
        private const Nettention.Proud.RmiID RmiID_Res_ResetSingleGameLimitStartCount = (Nettention.Proud.RmiID)27093;
        private const Nettention.Proud.RmiID RmiID_Res_DungeonRecodInfo = (Nettention.Proud.RmiID)27094;
        private const Nettention.Proud.RmiID RmiID_Send_DungeonClearInfos = (Nettention.Proud.RmiID)27095;
        private const Nettention.Proud.RmiID RmiID_Res_EquipRide = (Nettention.Proud.RmiID)27096;
        private const Nettention.Proud.RmiID RmiID_Res_UnEquipRide = (Nettention.Proud.RmiID)27097;
        private const Nettention.Proud.RmiID RmiID_Res_LoadRide = (Nettention.Proud.RmiID)27098;
        private const Nettention.Proud.RmiID RmiID_Res_UnLoadRide = (Nettention.Proud.RmiID)27099;
        private const Nettention.Proud.RmiID RmiID_Res_ActiveRide = (Nettention.Proud.RmiID)27100;
        private const Nettention.Proud.RmiID RmiID_Res_EvolutionRide = (Nettention.Proud.RmiID)27101;
        private const Nettention.Proud.RmiID RmiID_Res_EnchantRide = (Nettention.Proud.RmiID)27102;
        private const Nettention.Proud.RmiID RmiID_Res_GradeUpRideEssence = (Nettention.Proud.RmiID)27103;
        private const Nettention.Proud.RmiID RmiID_Res_GradeUpRideElement = (Nettention.Proud.RmiID)27104;
        private const Nettention.Proud.RmiID RmiID_Res_GetAchievementReward = (Nettention.Proud.RmiID)27105;
        private const Nettention.Proud.RmiID RmiID_Res_UseItem = (Nettention.Proud.RmiID)27106;
        private const Nettention.Proud.RmiID RmiID_Res_ChangeSkillQuickSlot = (Nettention.Proud.RmiID)27107;
        private const Nettention.Proud.RmiID RmiID_Res_SkillLevelUp = (Nettention.Proud.RmiID)27108;
        private const Nettention.Proud.RmiID RmiID_Res_ResetSkillLevel = (Nettention.Proud.RmiID)27109;

        /// <summary>
        /// Single-host form of the start call. It carries one int, dungeonPParamID, after the
        /// message ID. It returns whatever RmiSend returns, so a false result comes from the base
        /// send and not from any check made here.
        /// </summary>
        public bool Send_StartSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID) {
            // A fresh Message per call keeps data from one send out of the next, so concurrent or
            // repeated calls never append to a shared buffer.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The packet mode is copied from the core before anything is written, so this message
            // is built in the same mode the core is using.
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Send_StartSingleGame;
            // The ID goes first so the reader can tell which call this is before it reads any
            // arguments. Writing an argument ahead of it would shift every field the reader
            // expects.
            __msg.Write(__msgid);
            // Plain values such as int, bool and string go through Nettention.Proud.Marshaler,
            // while Shared types and all lists go through Shared.Marshaler. Each argument must
            // stay on the same marshaler the reading side uses for it.
            Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
            // RmiSend takes an array of hosts, so the one remote is placed in a new array of
            // length 1. This lets both overloads share a single send path.
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            // The ID is passed to RmiSend again alongside the message that already contains it.
            // Both must be the same constant, which is why each method names its own constant in
            // both places.
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Send_StartSingleGame);
        }
        /// <summary>
        /// Multi-host form of the start call. The message body is identical to the single-host
        /// form, so every host in the array receives the same dungeonPParamID. The array is used
        /// exactly as given, with no copy and no check for an empty or null array in this method.
        /// </summary>
        public bool Send_StartSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Send_StartSingleGame;
            __msg.Write(__msgid);
            Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Send_StartSingleGame);
        }
        /// <summary>
        /// Finish call with no arguments, so its message holds nothing but the RmiID 27089. A
        /// reader gets no further data from it.
        /// </summary>
        public bool Res_FinishSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_FinishSingleGame;
            __msg.Write(__msgid);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_FinishSingleGame);
        }
        /// <summary>
        /// Multi-host form of the finish call. It writes the same ID-only message and sends it to
        /// every host in remotes.
        /// </summary>
        public bool Res_FinishSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_FinishSingleGame;
            __msg.Write(__msgid);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_FinishSingleGame);
        }
        /// <summary>
        /// Sends one Shared.GameResult after the ID, written through Shared.Marshaler. This clear
        /// call and the give-up call below have the same payload layout of an ID followed by a
        /// GameResult. Only the ID (27090 here, 27091 for give-up) lets a reader tell them apart.
        /// </summary>
        public bool Res_ClearSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ClearSingleGame;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, game_result);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_ClearSingleGame);
        }
        /// <summary>
        /// Multi-host form of the clear call, with the same ID-then-GameResult layout as the
        /// single-host form.
        /// </summary>
        public bool Res_ClearSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ClearSingleGame;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, game_result);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_ClearSingleGame);
        }
        /// <summary>
        /// Give-up call. Its bytes after the ID are laid out like those of the clear call, so a
        /// change to how GameResult is marshaled affects both calls at once.
        /// </summary>
        public bool Res_GiveUpSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GiveUpSingleGame;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, game_result);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_GiveUpSingleGame);
        }
        /// <summary>
        /// Multi-host form of the give-up call, identical in body to the single-host form.
        /// </summary>
        public bool Res_GiveUpSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GiveUpSingleGame;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, game_result);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_GiveUpSingleGame);
        }
        /// <summary>
        /// Quick-clear call. It writes the GameResult first and the uiRewards list second. The
        /// reader must take them in that order, because nothing in the message marks where the
        /// result ends and the list begins.
        /// </summary>
        public bool Res_QuickClearSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result, System.Collections.Generic.List<Shared.QuickClearReward> uiRewards) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_QuickClearSingleGame;
            __msg.Write(__msgid);
            // Same GameResult encoding as the clear and give-up calls, followed by an extra list.
            // A reader written for the clear layout would stop before the rewards.
            Shared.Marshaler.Write(__msg, game_result);
            Shared.Marshaler.Write(__msg, uiRewards);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_QuickClearSingleGame);
        }
        /// <summary>
        /// Multi-host form of the quick-clear call, writing the same GameResult-then-list order.
        /// </summary>
        public bool Res_QuickClearSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.GameResult game_result, System.Collections.Generic.List<Shared.QuickClearReward> uiRewards) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_QuickClearSingleGame;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, game_result);
            Shared.Marshaler.Write(__msg, uiRewards);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_QuickClearSingleGame);
        }
        /// <summary>
        /// Writes the int dungeonPParamID and then the list of CostData. The int is written before
        /// the list, the same order in which the parameters are declared.
        /// </summary>
        public bool Res_ResetSingleGameLimitStartCount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID, System.Collections.Generic.List<Shared.CostData> cost_datas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ResetSingleGameLimitStartCount;
            __msg.Write(__msgid);
            // The int goes through the Proud marshaler and the list through the Shared one.
            // Swapping these two lines would change the byte order the reader sees.
            Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
            Shared.Marshaler.Write(__msg, cost_datas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_ResetSingleGameLimitStartCount);
        }
        /// <summary>
        /// Multi-host form of the reset-count call, with the same int-then-list body.
        /// </summary>
        public bool Res_ResetSingleGameLimitStartCount(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID, System.Collections.Generic.List<Shared.CostData> cost_datas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ResetSingleGameLimitStartCount;
            __msg.Write(__msgid);
            Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
            Shared.Marshaler.Write(__msg, cost_datas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_ResetSingleGameLimitStartCount);
        }
        /// <summary>
        /// Sends one Shared.DungeonRecodData after the ID. The parameter and type names are used
        /// here as they stand in the shared types.
        /// </summary>
        public bool Res_DungeonRecodInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.DungeonRecodData dungeon_recod_data) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_DungeonRecodInfo;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, dungeon_recod_data);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_DungeonRecodInfo);
        }
        /// <summary>
        /// Multi-host form of the record call. Every listed host receives the same record data.
        /// </summary>
        public bool Res_DungeonRecodInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.DungeonRecodData dungeon_recod_data) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_DungeonRecodInfo;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, dungeon_recod_data);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_DungeonRecodInfo);
        }
        /// <summary>
        /// Writes a string argument named Guid through the Proud marshaler, then a list of
        /// DungeonClearData through Shared.Marshaler. The method only copies the string into the
        /// message and does not check its format.
        /// </summary>
        public bool Send_DungeonClearInfos(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, System.Collections.Generic.List<Shared.DungeonClearData> dungeon_clear_datas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Send_DungeonClearInfos;
            __msg.Write(__msgid);
            Nettention.Proud.Marshaler.Write(__msg, Guid);
            Shared.Marshaler.Write(__msg, dungeon_clear_datas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Send_DungeonClearInfos);
        }
        /// <summary>
        /// Multi-host form of the clear-infos call, with the same string-then-list order.
        /// </summary>
        public bool Send_DungeonClearInfos(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, System.Collections.Generic.List<Shared.DungeonClearData> dungeon_clear_datas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Send_DungeonClearInfos;
            __msg.Write(__msgid);
            Nettention.Proud.Marshaler.Write(__msg, Guid);
            Shared.Marshaler.Write(__msg, dungeon_clear_datas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Send_DungeonClearInfos);
        }
        /// <summary>
        /// Equip call carrying a single list of RideData. The equip, unequip, load and unload calls
        /// share this layout of an ID followed by a RideData list. Their IDs, 27096 to 27099, are
        /// the only difference between them.
        /// </summary>
        public bool Res_EquipRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EquipRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_EquipRide);
        }
        /// <summary>
        /// Multi-host form of the equip call.
        /// </summary>
        public bool Res_EquipRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EquipRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_EquipRide);
        }
        /// <summary>
        /// Unequip call. Its body is the same RideData list as equip, so the ID alone marks it as
        /// the opposite action.
        /// </summary>
        public bool Res_UnEquipRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UnEquipRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_UnEquipRide);
        }
        /// <summary>
        /// Multi-host form of the unequip call.
        /// </summary>
        public bool Res_UnEquipRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UnEquipRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_UnEquipRide);
        }
        /// <summary>
        /// Load call with the same single RideData list layout.
        /// </summary>
        public bool Res_LoadRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_LoadRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_LoadRide);
        }
        /// <summary>
        /// Multi-host form of the load call.
        /// </summary>
        public bool Res_LoadRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_LoadRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_LoadRide);
        }
        /// <summary>
        /// Unload call with the same single RideData list layout.
        /// </summary>
        public bool Res_UnLoadRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UnLoadRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_UnLoadRide);
        }
        /// <summary>
        /// Multi-host form of the unload call.
        /// </summary>
        public bool Res_UnLoadRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UnLoadRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_UnLoadRide);
        }
        /// <summary>
        /// Writes two lists in a row: the RideData list, then the ItemData list. Since both are
        /// lists written back to back, their order is the only thing that tells the reader which
        /// one holds rides and which holds items.
        /// </summary>
        public bool Res_ActiveRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ActiveRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_ActiveRide);
        }
        /// <summary>
        /// Multi-host form of the activate call, in the same ride-then-item order.
        /// </summary>
        public bool Res_ActiveRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ActiveRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_ActiveRide);
        }
        /// <summary>
        /// Writes three lists in this order: rides, items, costs. The grade-up-essence call below
        /// uses the same three-list order under a different ID, so the two share one reading
        /// pattern.
        /// </summary>
        public bool Res_EvolutionRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EvolutionRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_EvolutionRide);
        }
        /// <summary>
        /// Multi-host form of the evolution call, in the same three-list order.
        /// </summary>
        public bool Res_EvolutionRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EvolutionRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_EvolutionRide);
        }
        /// <summary>
        /// Writes two lists, rides then costs, with no item list between them. A reader must not
        /// assume the three-list layout of the evolution call.
        /// </summary>
        public bool Res_EnchantRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EnchantRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_EnchantRide);
        }
        /// <summary>
        /// Multi-host form of the enchant call, rides then costs.
        /// </summary>
        public bool Res_EnchantRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_EnchantRide;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_EnchantRide);
        }
        /// <summary>
        /// Three lists again, rides, items and then costs, in the same order as the evolution call.
        /// </summary>
        public bool Res_GradeUpRideEssence(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GradeUpRideEssence;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_GradeUpRideEssence);
        }
        /// <summary>
        /// Multi-host form of the grade-up-essence call.
        /// </summary>
        public bool Res_GradeUpRideEssence(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.RideData> updateRideDatas, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GradeUpRideEssence;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateRideDatas);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_GradeUpRideEssence);
        }
        /// <summary>
        /// Writes items then costs and carries no ride list, unlike the other ride calls around it.
        /// </summary>
        public bool Res_GradeUpRideElement(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GradeUpRideElement;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_GradeUpRideElement);
        }
        /// <summary>
        /// Multi-host form of the grade-up-element call, items then costs.
        /// </summary>
        public bool Res_GradeUpRideElement(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> updateItemDatas, System.Collections.Generic.List<Shared.CostData> updateCostDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GradeUpRideElement;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateItemDatas);
            Shared.Marshaler.Write(__msg, updateCostDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_GradeUpRideElement);
        }
        /// <summary>
        /// Mixes both marshalers in one body: the bool toMail, the CostData list, the ItemData
        /// list, then the int rewardTitlePParamID. The two plain values sit at the start and the
        /// end with the two lists between them, and the reader has to follow that exact sequence.
        /// </summary>
        public bool Res_GetAchievementReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool toMail, System.Collections.Generic.List<Shared.CostData> costDatas, System.Collections.Generic.List<Shared.ItemData> updateItems, int rewardTitlePParamID) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GetAchievementReward;
            __msg.Write(__msgid);
            // The bool is written first, so a reader can know the value of toMail before it reads
            // the lists that follow. The lists are written in full whatever the flag's value.
            Nettention.Proud.Marshaler.Write(__msg, toMail);
            Shared.Marshaler.Write(__msg, costDatas);
            Shared.Marshaler.Write(__msg, updateItems);
            // The int is written last, after both lists, so reading it needs both lists to be
            // consumed correctly first.
            Nettention.Proud.Marshaler.Write(__msg, rewardTitlePParamID);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_GetAchievementReward);
        }
        /// <summary>
        /// Multi-host form of the reward call, with the same bool, list, list, int order.
        /// </summary>
        public bool Res_GetAchievementReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool toMail, System.Collections.Generic.List<Shared.CostData> costDatas, System.Collections.Generic.List<Shared.ItemData> updateItems, int rewardTitlePParamID) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_GetAchievementReward;
            __msg.Write(__msgid);
            Nettention.Proud.Marshaler.Write(__msg, toMail);
            Shared.Marshaler.Write(__msg, costDatas);
            Shared.Marshaler.Write(__msg, updateItems);
            Nettention.Proud.Marshaler.Write(__msg, rewardTitlePParamID);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_GetAchievementReward);
        }
        /// <summary>
        /// Sends the updated item list and then a Shared.ErrorResult in the same message. Both are
        /// always written, so a reader always gets the item list ahead of the error result,
        /// whatever either one contains.
        /// </summary>
        public bool Res_UseItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> updateItems, Shared.ErrorResult errorResult) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UseItem;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateItems);
            Shared.Marshaler.Write(__msg, errorResult);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_UseItem);
        }
        /// <summary>
        /// Multi-host form of the use-item call, items then error result.
        /// </summary>
        public bool Res_UseItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> updateItems, Shared.ErrorResult errorResult) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_UseItem;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, updateItems);
            Shared.Marshaler.Write(__msg, errorResult);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_UseItem);
        }
        /// <summary>
        /// Sends a List&lt;int&gt; through Shared.Marshaler rather than the Proud one. Even though
        /// its elements are plain ints, the list as a whole takes the Shared path like the other
        /// lists.
        /// </summary>
        public bool Res_ChangeSkillQuickSlot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ChangeSkillQuickSlot;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, pparamIDs);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_ChangeSkillQuickSlot);
        }
        /// <summary>
        /// Multi-host form of the quick-slot call.
        /// </summary>
        public bool Res_ChangeSkillQuickSlot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ChangeSkillQuickSlot;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, pparamIDs);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_ChangeSkillQuickSlot);
        }
        /// <summary>
        /// Writes costs before items. This is the reverse of the order used by the evolution and
        /// grade-up calls, where items come before costs, so a reader cannot reuse their order
        /// here.
        /// </summary>
        public bool Res_SkillLevelUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas, System.Collections.Generic.List<Shared.ItemData> itemDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_SkillLevelUp;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, costDatas);
            Shared.Marshaler.Write(__msg, itemDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_SkillLevelUp);
        }
        /// <summary>
        /// Multi-host form of the skill level-up call, costs then items.
        /// </summary>
        public bool Res_SkillLevelUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas, System.Collections.Generic.List<Shared.ItemData> itemDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_SkillLevelUp;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, costDatas);
            Shared.Marshaler.Write(__msg, itemDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_SkillLevelUp);
        }
        /// <summary>
        /// Carries only a CostData list after the ID. It is the last ID in this group, 27109.
        /// </summary>
        public bool Res_ResetSkillLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ResetSkillLevel;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, costDatas);
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return RmiSend(__list, rmiContext, __msg, "", RmiID_Res_ResetSkillLevel);
        }
        /// <summary>
        /// Multi-host form of the skill reset call. Like every array overload here, it passes
        /// remotes to RmiSend as given.
        /// </summary>
        public bool Res_ResetSkillLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas) {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgid = RmiID_Res_ResetSkillLevel;
            __msg.Write(__msgid);
            Shared.Marshaler.Write(__msg, costDatas);
            return RmiSend(remotes, rmiContext, __msg, "", RmiID_Res_ResetSkillLevel);
        }
    }
}
