namespace PO
{
    // The game's fixed text ids by use; SystemMessageDeliverer.PushMessage takes them as text table ids.
    public static class GameString
    {
        public enum System
        {
            Alliance_KillComment,
            Pvp_AssistPoint,
            Pvp_AssistPoint_NoWarPoint,
            Pvp_AssistWarPoint,
            Pvp_DeadMaxLosePoint,
            Pvp_DeadPoint,
            Pvp_KillPoint,
            Pvp_KillPoint_NoWarPoint,
            Pvp_KillWarPoint,
            Pvp_NotActive_Point,
            Pvp_NotEnoughWarPoint,
            Pvp_NotEnoughWarPoint_ActiveMapType,
            Pvp_Notactive,
            Pvp_SameUserDeath,
        }
    }
}
