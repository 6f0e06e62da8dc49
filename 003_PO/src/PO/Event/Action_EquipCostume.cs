/*
 * Puts an event costume on the main hero, choosing the costume item by the current hero class. The
 * costume type comes from the first parameter. The enum has only one type, and any other value is
 * logged as an error. If the main hero reference is invalid, nothing happens.
 */
namespace PO.Event
{
    public sealed class Action_EquipCostume : Action
    {
        private CostumeType _costumeType;

        public enum CostumeType
        {
            Ultraman,
        }

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<CostumeType>(_GetParameter(ParamIdx._1), ref _costumeType);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(mainHero) == false)
            {
                return;
            }

            if (_costumeType == CostumeType.Ultraman)
            {
                // Stays 0 when the current hero is none of the four classes below, and that 0 is
                // passed to EquipCostume unchanged.
                int costumeItemID = 0;

                // Each of the four hero classes maps to its own fixed costume item ID.
                if (Account.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Warrior)
                {
                    costumeItemID = 764887;
                }
                else if (Account.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Assassin)
                {
                    costumeItemID = 764890;
                }
                else if (Account.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Mage)
                {
                    costumeItemID = 764893;
                }
                else if (Account.Instance.CurrentHeroID == PParam3.PParamData_One._ID_Hero.H_Gunslinger)
                {
                    costumeItemID = 764896;
                }

                Logic.Costume.EquipCostume(costumeItemID, Account.Instance.CurrentHeroData.EquippedItemList, mainHero, false, 0, true);
                mainHero.get().HasForceElement = true;
            }
            else
            {
                Logger.error("Action_EquipCostume, 알수 없는 코스튬 타입, {0}", _costumeType);
            }
        }
    }
}
