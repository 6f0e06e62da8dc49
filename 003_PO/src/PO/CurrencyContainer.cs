/*
 * Holds the account's amount for each CurrencyType and answers lookups and cap checks against
 * PParam cost-type rows. SetCurrency overwrites an amount. When _IsIMSLog accepts the asset and
 * action, SetCurrency first reads the prior amount from the Account singleton's container so that
 * a change can be detected. Static helpers pack a CostType main code and a sub-parameter into one
 * CurrencyType value. GetCostTypeInfo resolves either form to its cost-type row, which
 * IsCurrencyFull compares against the held amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PParam3.PParamData_One;

namespace PO
{
    public class CurrencyContainer
    {
        /// <summary>
        /// Filled only by SetCurrency and emptied by Clear; keys are matched through the supplied
        /// comparer, and each type holds at most one amount.
        /// </summary>
        private Dictionary<CurrencyType, int> _currencyDictionary = new Dictionary<CurrencyType, int>(Comparer.CurrencyTypeComparer.Instance);

        /// <summary>
        /// False until the first SetCurrency, and false again after Clear.
        /// </summary>
        public bool IsReady => 0 < _currencyDictionary.Count;

        /// <summary>
        /// Replaces the stored amount for type rather than adding to it; the default action_id is
        /// one that _IsIMSLog rejects, so the logging branch is skipped.
        /// </summary>
        public void SetCurrency(CurrencyType type, int amount, _ID_IMS_Action_ID action_id = _ID_IMS_Action_ID.IMS_ACTION_NONE, int item_id = 0)
        {
            int asset_id = IMSLog.ConvertIMSAssetID(type);

            int origin_amount = 0;

            // The prior amount must be read before the dictionary write below; if the Account
            // singleton's container is this instance, a later read would return the new amount and
            // hide the change.
            if (_IsIMSLog(asset_id, action_id))
            {
                origin_amount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type);
            }

            if (true == _currencyDictionary.ContainsKey(type))
            {
                _currencyDictionary[type] = amount;
            }
            else
            {
                _currencyDictionary.Add(type, amount);
            }

            // This branch runs only for a logged asset and action whose amount actually changed,
            // and only does anything when item_id is above 0.
            if (_IsIMSLog(asset_id, action_id) && origin_amount != amount)
            {
                if (true == (0 < item_id))
                {
                    // A shop goods row is tried first, and the item table is consulted only when
                    // no goods row matches item_id.
                    PParam3.PParamData_One.Data_ShopGoods data_include_item = PParam.Instance.GetData_ShopGoods(item_id);
                    if (null != data_include_item)
                    {
                        string strTicketName = data_include_item.Desc;
                    }
                    else
                    {
                        PParam3.PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item(item_id);
                        if (null != data_item)
                        {
                            string strTicketName = data_item.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 통화 로깅 대상인지 여부
        /// </summary>
        public bool _IsIMSLog(int asset_id, _ID_IMS_Action_ID action_id)
        {
            // Negative asset IDs and the asset ID 101 are excluded, as are the no-action default
            // and field drops, so only other actions on other assets are logged.
            if (0 > asset_id || asset_id == 101)
            {
                return false;
            }
            else if (action_id == _ID_IMS_Action_ID.IMS_ACTION_NONE || action_id == _ID_IMS_Action_ID.IMS_ACTION_FIELD_DROP)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 외부 call을 제한하고자했으나 불가피하게 추가함
        /// </summary>
        public int GetCurrency(CurrencyType type) => _currencyDictionary.TryGetValue(type, out int value) ? value : 0;

        public void Clear()
        {
            _currencyDictionary.Clear();
        }

        public bool IsCurrencyFull(CurrencyType type)
        {
            // A type with no cost-type row, None included, is never reported full.
            var data_cost = GetCostTypeInfo(type);
            if (data_cost == null)
            {
                return false;
            }

            // When IsLimitExcess is 1 the row's Max is ignored and only the int range caps the
            // amount; otherwise, with Max 500, holding 500 or 600 reports full and 499 does not.
            if (data_cost.IsLimitExcess == 1)
            {
                return GetCurrency(type) == int.MaxValue;
            }

            return data_cost.Max <= GetCurrency(type);
        }

        /// <summary>
        /// Reverses ConvertToCurrencyType: the bits above the low 8 give the CostType and the low 8
        /// bits give the sub-parameter, so a value of 515 splits into main 2 and sub 3.
        /// </summary>
        static public KeyValuePair<CostType, int> ConvertToCostType( CurrencyType currencyType )
        {
            int nMainCode = (int)currencyType >> 8;
            int nSubParam = (int)currencyType & 255;
            return new KeyValuePair<CostType, int>((CostType)nMainCode, nSubParam);
        }

        static public CurrencyType ConvertToCurrencyType( CostType costMainType, int costSubParameter )
        {
            int nSubParam = costSubParameter;
            // Main types listed in IsValidOnlyMainType ignore the sub-parameter, so every cost of
            // such a type maps to the code with low bits 0.
            if (IsValidOnlyMainType(costMainType))
                nSubParam = 0;

            // Shift binds tighter than OR, so main 2 with sub 3 gives (2 << 8) | 3 = 515; the
            // value round-trips through ConvertToCostType only when the sub-parameter fits in 0 to
            // 255.
            int nCode = (int)costMainType << 8 | nSubParam;
            // A code that names no CurrencyType member is logged as an error and mapped to None
            // instead of being cast.
            bool isDefined = Enum.IsDefined( typeof(CurrencyType), nCode);
            if (isDefined)
                return (CurrencyType)nCode;
            else
                Logger.error("CurrencyType 으로 변환 못함, MainType:{0} SubParam:{1},\npparam 확인 또는 DB 확인", costMainType.ToString(), nSubParam);
            return CurrencyType.None;
        }

        /// <summary>
        /// Returns null without a table lookup when the pair cannot be converted; otherwise it
        /// defers to the CurrencyType overload.
        /// </summary>
        public static Data_CostTypeInfo GetCostTypeInfo(CostType costMainType, int costSubParameter)
        {
            CurrencyType currencyType = ConvertToCurrencyType(costMainType, costSubParameter);
            if (currencyType == CurrencyType.None)
                return null;
            return GetCostTypeInfo(currencyType);
        }

        /// <summary>
        /// 화폐 정보를 전체 참조할일이 있으면 넣어본다.
        /// </summary>
        public static Data_CostTypeInfo GetCostTypeInfo(CurrencyType currencyType)
        {
            // Each listed type maps to a fixed cost-type row ID, and any other type, None
            // included, yields null. A currency type without a case here has no cap for
            // IsCurrencyFull.
            switch (currencyType)
            {
                case CurrencyType.Cash: return PParam.Instance.GetData_CostTypeInfo(83161);
                case CurrencyType.Dia: return PParam.Instance.GetData_CostTypeInfo(83162);
                case CurrencyType.Gold: return PParam.Instance.GetData_CostTypeInfo(83166);
                case CurrencyType.FriendPoint: return PParam.Instance.GetData_CostTypeInfo(83178);
                case CurrencyType.GuildCoin: return PParam.Instance.GetData_CostTypeInfo(83180);
                case CurrencyType.AllianceCoin: return PParam.Instance.GetData_CostTypeInfo(111351);
                case CurrencyType.Ether: return PParam.Instance.GetData_CostTypeInfo(123111);
                case CurrencyType.InventorySize: return PParam.Instance.GetData_CostTypeInfo(83183);
                case CurrencyType.WarehouseSize: return PParam.Instance.GetData_CostTypeInfo(83184);
                case CurrencyType.FriendMember: return PParam.Instance.GetData_CostTypeInfo(83182);
                case CurrencyType.JewelBoxSize: return PParam.Instance.GetData_CostTypeInfo(764138);
                case CurrencyType.WarehouseJewelBoxSize: return PParam.Instance.GetData_CostTypeInfo(767063);
                case CurrencyType.AccountWarehouseBoxSize: return PParam.Instance.GetData_CostTypeInfo(767062);
                case CurrencyType.AccountJewelBoxSize: return PParam.Instance.GetData_CostTypeInfo(767064);
                case CurrencyType.PassiveSkillPoint: return PParam.Instance.GetData_CostTypeInfo(83185);
                case CurrencyType.FirstSkillPoint: return PParam.Instance.GetData_CostTypeInfo(83189);
                case CurrencyType.SecondSkillPoint: return PParam.Instance.GetData_CostTypeInfo(83190);
                case CurrencyType.BloodWing: return PParam.Instance.GetData_CostTypeInfo(83167);
                case CurrencyType.ChallengeTicket: return PParam.Instance.GetData_CostTypeInfo(83171);
                case CurrencyType.GoldTicket: return PParam.Instance.GetData_CostTypeInfo(83168);
                case CurrencyType.ExpTicket: return PParam.Instance.GetData_CostTypeInfo(83169);
                case CurrencyType.GolemTicket: return PParam.Instance.GetData_CostTypeInfo(83170);
                case CurrencyType.EliteTickets: return PParam.Instance.GetData_CostTypeInfo(83172);
                case CurrencyType.RaidTicket: return PParam.Instance.GetData_CostTypeInfo(83173);
                case CurrencyType.DeathMatchAITicket: return PParam.Instance.GetData_CostTypeInfo(83174);
                case CurrencyType.DeathMatchPVPTicket: return PParam.Instance.GetData_CostTypeInfo(83175);
                case CurrencyType.MeleeTicket: return PParam.Instance.GetData_CostTypeInfo(83176);
                case CurrencyType.AllianceWarTicket: return PParam.Instance.GetData_CostTypeInfo(83177);
                case CurrencyType.FieldBossCoin: return PParam.Instance.GetData_CostTypeInfo(157467);
                case CurrencyType.EventTicket: return PParam.Instance.GetData_CostTypeInfo(767123);
                case CurrencyType.InfinityTicket: return PParam.Instance.GetData_CostTypeInfo(797685);
                case CurrencyType.Ruby: return PParam.Instance.GetData_CostTypeInfo(182479);
                case CurrencyType.Mileage: return PParam.Instance.GetData_CostTypeInfo(300311);
                case CurrencyType.OutLawPoint: return PParam.Instance.GetData_CostTypeInfo(880763);
            }
            return null;
        }

        public static bool IsValidOnlyMainType(CostType costMainType)
        {
            // For these main types ConvertToCurrencyType zeroes the sub-parameter, which is why
            // EventShopGoodsInfo keys item prices by the original cost parameter.
            if (CostType.CT_Cash == costMainType ||
                CostType.CT_Gold == costMainType ||
                CostType.CT_Item == costMainType ||
                CostType.CT_Wing == costMainType ||
                CostType.CT_Ride == costMainType ||
                CostType.CT_Costume == costMainType ||
                CostType.CT_Fairy == costMainType ||
                CostType.CT_Mileage == costMainType)
            { 
                return true;
            }
            return false;
        }
    }
}
