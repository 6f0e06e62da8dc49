/*
 * Drives a window that previews evolving a ride into its next form: it shows the resulting ride,
 * the stats that form has, the material item and gold the evolution costs, and either an active or
 * an inactive evolve button. Init must run first, since it stores the current and next ride info
 * and fetches the material slot that later calls use. UpdateCompositionUI repeats the cost and
 * button refresh after material changes, while PlayCompositionFX and OnDisable start and stop
 * effects on the material slot and the material manager. The active button sends the evolution
 * request and closes the window; the inactive one pushes a system message.
 */
using static PO.Comparer;
using PO.Logic;
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WinRideEvolution : WindowBase
    {
        [SerializeField]
        private UIPrefabInstantiater _rideSlot;

        [SerializeField]
        private UIPrefabInstantiater _materialItemSlot;

        [SerializeField]
        private UILabel _requireGoldLabel;

        [SerializeField]
        private GameObject _enableEvolutionButton;

        [SerializeField]
        private GameObject _disableEvolutionButton;

        [SerializeField]
        private ChangeEffectViewer _changeEffectViewer;

        [SerializeField]
        private WigMaterialGetManager _material_get_manager;

        private ItemSlot _itemSlot;

        private RideInfo _currentRideInfo;

        private RideInfo _nextRideInfo;

        public WinRideEvolution()
            : base(WinID.RideEvolution, UpdateType.None)
        {
        }

        /// <summary>
        /// Binds the close button, found by its child name, and both evolution buttons; only one of
        /// the two is shown at a time.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(base.gameObject, "CloseButton", delegate
            {
                Close(false);
            });
            ButtonHandler.Click(_enableEvolutionButton, delegate
            {
                _ClickedEnableEvolutionButton();
            });
            ButtonHandler.Click(_disableEvolutionButton, delegate
            {
                _ClickeDisableEvolutionButton();
            });
        }

        public void Init(RideInfo rideInfo)
        {
            _currentRideInfo = rideInfo;
            _nextRideInfo = rideInfo.NextEvolutionRideInfo;
            _UpdateResultRide();
            _UpdateRequireMaterialAndCost();
            _UpdateButton();
            // Must stay after _UpdateRequireMaterialAndCost, which is what assigns _itemSlot.
            _itemSlot.StopCompositionFx();
        }

        private void _UpdateResultRide()
        {
            WinRideUI.RideSlotCellData cellData = new WinRideUI.RideSlotCellData
            {
                isPreview = true,
                rideInfo = _nextRideInfo
            };
            _rideSlot.instance.GetComponent<RideSlot>().UpdateData(cellData);
            // Splits the next form's stats: keys the current form lacks go to dictionary3, shared
            // keys go to dictionary4 with the next form's value, not a difference. Example:
            // current {Atk:10}, next {Atk:15, Def:5} gives dictionary3 {Def:5} and dictionary4
            // {Atk:15}. Stats only the current form has are dropped.
            Dictionary<PParamData_One._ID_StatInfo, int> dictionary = _currentRideInfo.CalcPossessionStat(false);
            Dictionary<PParamData_One._ID_StatInfo, int> dictionary2 = _nextRideInfo.CalcPossessionStat(false);
            Dictionary<PParamData_One._ID_StatInfo, int> dictionary3 = new Dictionary<PParamData_One._ID_StatInfo, int>(StatInfoIDComparer.Instance);
            Dictionary<PParamData_One._ID_StatInfo, int> dictionary4 = new Dictionary<PParamData_One._ID_StatInfo, int>(StatInfoIDComparer.Instance);
            foreach (KeyValuePair<PParamData_One._ID_StatInfo, int> item in dictionary2)
            {
                if (dictionary.ContainsKey(item.Key))
                {
                    dictionary4.Add(item.Key, item.Value);
                }
                else
                {
                    dictionary3.Add(item.Key, item.Value);
                }
            }
            HeroRef mainHero = World.Instance.getMainHero();
            // Next ride's move speed as a percent of the main hero's base move speed, with both
            // truncated to int first: 150 over 100 gives 150.
            float? num = (float)(int)_nextRideInfo.CurrentDataRideInfo.MoveSpeed / (float)(int)mainHero.get().getStat().getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedBase) * 100f;
            _changeEffectViewer.SetInfo(null, null, dictionary3, dictionary4, num);
        }

        private void _UpdateRequireMaterialAndCost()
        {
            int evolutionMaterialItemID = _currentRideInfo.EvolutionMaterialItemID;
            int itemTotalCount = Account.Instance.ItemContainer.GetItemTotalCount(evolutionMaterialItemID);
            _itemSlot = _materialItemSlot.instance.GetComponent<ItemSlot>();
            _itemSlot.SetInfo(PParam.Instance.GetData_Item(evolutionMaterialItemID), _currentRideInfo.NeedEvolutionSoulStoneCount);
            _itemSlot.SetCountCheckLabel(itemTotalCount, _currentRideInfo.NeedEvolutionSoulStoneCount);
            _itemSlot.SetCallbackWhenTouch(_ClickedMaterialItemSlot);
            string format = "{0:N0}";
            // Wraps the amount in NGUI red color markup when the required gold exceeds the owned
            // gold; N0 adds group separators, so 12500 shows as 12,500 in an English culture.
            if (_currentRideInfo.NeedEvolutionGold > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
            {
                format = "[FF0000]{0:N0}[-]";
            }
            _requireGoldLabel.text = string.Format(Utility.GetCultureInfo(), format, _currentRideInfo.NeedEvolutionGold);
            // The material manager receives a one-element list holding only this evolution's
            // material.
            List<int> list = new List<int>();
            list.Add(evolutionMaterialItemID);
            _material_get_manager.SetMaterialProperty(list);
        }

        private void _UpdateButton()
        {
            _enableEvolutionButton.SetActive(_currentRideInfo.IsAbleEvolution);
            _disableEvolutionButton.SetActive(!_currentRideInfo.IsAbleEvolution);
        }

        public void _ClickedEnableEvolutionButton()
        {
            Ride.ReqEvolutionRide(_currentRideInfo.rideData.Idx);
            Close(false);
        }

        public void _ClickeDisableEvolutionButton()
        {
            // Checks run in order, so only the first failing condition picks the message: max
            // evolution, then gold, then soul stones; if none fails, the initial ID is kept.
            int messageParamID = 50632;
            if (_currentRideInfo.IsMaxEvolution)
            {
                messageParamID = 50633;
            }
            else if (!_currentRideInfo.IsEnoughEvolutionGold)
            {
                messageParamID = 50630;
            }
            else if (!_currentRideInfo.IsEnoughSoulStone)
            {
                messageParamID = 50628;
            }
            World.Instance.SystemMsgDeliverer.PushMessage(messageParamID);
        }

        /// <summary>
        /// Only slot 0 plays an effect, and not when the manager's composition direction is 0 or
        /// before Init has set _itemSlot.
        /// </summary>
        public void PlayCompositionFX(int slot_index)
        {
            if (slot_index == 0)
            {
                if (_material_get_manager.GetCompositionDirection() == 0)
                {
                    return;
                }
                if (_itemSlot != null)
                {
                    _itemSlot.PlayCompositionFx();
                }
            }
        }

        /// <summary>
        /// Refreshes counts, gold color and buttons after materials change; the result ride preview
        /// is not rebuilt.
        /// </summary>
        public void UpdateCompositionUI()
        {
            _UpdateRequireMaterialAndCost();
            _UpdateButton();
            _material_get_manager.UpdateCompositionUI();
        }

        private void _ClickedMaterialItemSlot(ItemSlot itemSlot)
        {
            ItemHelper.ShowSimpleView(PParam.Instance.GetData_Item(itemSlot.GetItemID()), true, WinID.NONE, 955, null);
        }

        /// <summary>
        /// Stops the manager's composition effects whenever the window is hidden.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            if (_material_get_manager != null)
            {
                _material_get_manager.StopCompositionFX();
            }
        }

        /// <summary>
        /// Places the back shield at this panel's depth, keeping it visible instead of at zero
        /// alpha.
        /// </summary>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            UIPanel component = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo
            {
                Depth = component.depth,
                AlphaZero = false
            };
        }
    }
}
