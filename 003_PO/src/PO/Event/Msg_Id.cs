namespace PO.Event
{
    /// <summary>
    /// The system messages the guild raid door pushes by id (the TextTable id of each): 13 when
    /// the guild has not reached the door's raid stage, 14 when its level is too low.
    /// </summary>
    public enum Msg_Id
    {
        guild_territory_13,
        guild_territory_14,
    }
}
