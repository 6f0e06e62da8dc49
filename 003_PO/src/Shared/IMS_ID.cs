namespace Shared
{
    // Asset ids of the IMS log records (the values IMSLog's table lists).
    public enum IMS_Asset_ID
    {
        DIA = 1,
        RUBY = 2,
        MILEAGE = 3,
        GOLD = 101,
        FRIENDLY_POINT = 401,
        GUILD_COIN = 402,
        ALLIANCE_COIN = 403,
        FIELD_BOSS_COIN = 405,
    }

    // Action ids of the IMS log records for the game modes IMSLog reports; 0 is no action.
    public enum IMS_Action_ID
    {
        MONSTER_HUNTING = 1,
        BSS_RAID,
        HOLY_WAR,
        REVENGE,
        TOWER_WAR,
        HEAD_HUNTING,
        RAID_DUNGEON,
    }
}
