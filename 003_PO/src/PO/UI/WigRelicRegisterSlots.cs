/*
 * Manages the row of relic register slots and the five particle effects created for each slot.
 * Init reads the slot count and extension cost from shared data and creates each slot's effects in
 * a hidden state. SetRelicRegisterSlots maps server slot data to slot states and turns the
 * matching effects on or off. Two methods replay one-shot effects on demand, and OpenResultFX also
 * calls back once the longest particle duration has passed.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigRelicRegisterSlots : Widget
    {
        /// <summary>
        /// Size of the effect arrays. The data-driven _maxSlotCount has to stay within this and
        /// within the serialized slot list.
        /// </summary>
        private const int MAXSLOT = 4;
        [SerializeField]
        private List<RelicRegisterSlot> _registerSlots;

        /// <summary>
        /// Extension cost passed to each LOCK and NONE slot, read in Init.
        /// </summary>
        private int _extendRelicSlotNeedDia = 0;
        private GameObject[] _objRelicRegisterExtendFX = new GameObject[MAXSLOT];
        private GameObject[] _objRegisterFX = new GameObject[MAXSLOT];
        private GameObject[] _objRegisterFX2 = new GameObject[MAXSLOT];
        private GameObject[] _objOpenEnabletFX = new GameObject[MAXSLOT];
        private GameObject[] _objOpenFX = new GameObject[MAXSLOT];

        /// <summary>
        /// Replaced in Init by the shared-constant value.
        /// </summary>
        private int _maxSlotCount = MAXSLOT;

        public WigRelicRegisterSlots() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            Init();
        }

        private void Init()
        {
            var ppram = PParam3.PParamData_One._ID_ShareConstant.RELIC_STANDARD_OF_NUMBER_REGISTRATIONS;
            var shareConstantData = PParam.Instance.GetData_ShareConstant((int)ppram);

            _maxSlotCount = shareConstantData.Value;

            for (int i = 0; i < _maxSlotCount; i++)
            {
                Transform buttonTrans = _registerSlots[i].transform;
                UIWidget relicSlot = _registerSlots[i].GetButtonSprite();

                // The extension effect is anchored to the button sprite, and the other four
                // effects to the first child UISprite.
                _objRelicRegisterExtendFX[i] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Breakup", buttonTrans, relicSlot, 0, 1);

                relicSlot = _registerSlots[i].GetComponentInChildren<UISprite>();

                _objRegisterFX[i] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Lobby", buttonTrans, relicSlot, 0, 1);
                _objRegisterFX2[i] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Registration", buttonTrans, relicSlot, 0, 20);
                _objOpenFX[i] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_Slot", buttonTrans, relicSlot, 0, 20);
                _objOpenEnabletFX[i] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_Able", buttonTrans, relicSlot, 0, -1);

                // All effects start hidden until a state or callback turns them on.
                _objRelicRegisterExtendFX[i].SetActive(false);
                _objRegisterFX[i].SetActive(false);
                _objRegisterFX2[i].SetActive(false);
                _objOpenFX[i].SetActive(false);
                _objOpenEnabletFX[i].SetActive(false);
            }

            var constantData = PParam.Instance.GetData_ContentsCostInfo((int)PParam3.PParamData_One._ID_ContentsCostInfo.RELICSLOT);
            _extendRelicSlotNeedDia = constantData.CostAmount;
        }

        public void OpenRelicButtonCallback(int index)
        {
            // Deactivating and reactivating the object restarts it, and Play(true) also starts the
            // child particle systems.
            _objRelicRegisterExtendFX[index].SetActive(false);
            _objRelicRegisterExtendFX[index].SetActive(true);

            var ps = _objRelicRegisterExtendFX[index].GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < ps.Length; ++i)
            {
                ParticleSystem p = ps[i];
                p.Play(true);
            }
        }

        public void OpenResultFX(int index, System.Action callback)
        {
            _objOpenFX[index].SetActive(false);
            _objOpenFX[index].SetActive(true);


            var ps = _objOpenFX[index].GetComponentsInChildren<ParticleSystem>();

            // Finds the longest particle duration so the callback waits for the whole effect. With
            // no particle systems it waits 0 seconds.
            float maxTime = 0f;
            for (int i = 0; i < ps.Length; ++i)
            {
                ParticleSystem p = ps[i];
                if (p.main.duration > maxTime)
                {
                    maxTime = p.main.duration;
                }
            }

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(maxTime, delegate
            {
                if (callback != null)
                {
                    callback();
                }
            });
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Only the one-shot effects are reset on enable; the register and open-able effects
            // follow slot state and are left as they are.
            for (int i = 0; i < _maxSlotCount; i++)
            {
                _objRelicRegisterExtendFX[i].SetActive(false);
                _objOpenFX[i].SetActive(false);
                _objRegisterFX2[i].SetActive(false);
            }

        }

        public void SetRelicRegisterSlots(List<ItemContainer.RelicTimeSlot> slotDatas)
        {
            // With 2 data entries and 4 slots, slots 0 and 1 come from the data, slot 2 becomes
            // LOCK because Count equals i, and slot 3 becomes NONE.
            for (int i = 0; i < _maxSlotCount; i++)
            {
                if (slotDatas.Count == i)
                {
                    //1번 상태.
                    _registerSlots[i].SetState(RelicRegisterSlot.State.LOCK);
                    _registerSlots[i].SetExtandDia(_extendRelicSlotNeedDia);
                    _registerSlots[i].SetIndex(i);
                }
                else if (slotDatas.Count < i)
                {
                    //0번상태.
                    _registerSlots[i].SetState(RelicRegisterSlot.State.NONE);
                    _registerSlots[i].SetExtandDia(_extendRelicSlotNeedDia);
                    _registerSlots[i].SetIndex(i);
                }
                else
                {
                    ItemContainer.RelicTimeSlot slot = slotDatas[i];
                    // The data's own slot index chooses the target slot, which may differ from i.
                    // Negative indices leave no slot updated for that entry.
                    int index = slot.SlotIdx;

                    int itemPParam = slot.ItemPParamID;
                    float openRemainTime = slot.RemainTime;

                    if (index >= 0)
                    {
                        var relicInSlot = _registerSlots[index];
                        relicInSlot.SetIndex(index);
                        PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(itemPParam);

                        // An item id of zero or less means an unlocked slot with no relic.
                        if (itemPParam <= 0)
                        {
                            relicInSlot.SetState(RelicRegisterSlot.State.EMPTY);
                            _objOpenEnabletFX[index].SetActive(false);
                            _objRegisterFX[index].SetActive(false);
                            _objRegisterFX2[index].SetActive(false);
                        }
                        else if (openRemainTime <= 0)
                        {
                            // The open-able effect is switched on only when entering COMPLETE, so
                            // the check runs before SetState.
                            if (relicInSlot.CurState != RelicRegisterSlot.State.COMPLETE)
                            {
                                _objOpenEnabletFX[index].SetActive(true);
                            }
                            relicInSlot.SetState(RelicRegisterSlot.State.COMPLETE);
                            relicInSlot.SetTitle(StringTable.GetString((int)PParam._Table_ID.Item, 0, itemData.ID), itemData.Grade, itemData.ID);
                            relicInSlot.SetTextureItem(itemData.IconName);
                        }
                        else if (itemData != null)
                        {
                            // The timer and title are set before SetState(EXIST), because that
                            // branch reads the id stored by SetTitle.
                            relicInSlot.SetRemainTime(openRemainTime, ItemHelper.GetRelicOpenNeedCost(itemData.ID), ItemHelper.GetRelicNeedTimeSeconds(itemData.ID));
                            relicInSlot.SetTitle(StringTable.GetString((int)PParam._Table_ID.Item, 0, itemData.ID), itemData.Grade, itemData.ID);
                            relicInSlot.SetTextureItem(itemData.IconName);

                            // The registration effect plays only when a slot that was EMPTY has
                            // just received a relic.
                            if (relicInSlot.CurState == RelicRegisterSlot.State.EMPTY)
                            {
                                _objRegisterFX2[index].SetActive(true);
                            }

                            relicInSlot.SetState(RelicRegisterSlot.State.EXIST);
                            _objRegisterFX[index].SetActive(true);
                            // Runs from the slot's update when its timer reaches zero. It swaps
                            // the register effects for the open-able effect. The captured index is
                            // declared inside the loop, so each closure keeps its own slot.
                            relicInSlot.SetCompleteCallback(() =>
                            {
                                _objRegisterFX[index].SetActive(false);
                                _objRegisterFX2[index].SetActive(false);
                                _objOpenEnabletFX[index].SetActive(true);
                            });
                        }
                    }
                }
            }

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Clears the slot and effect references for the configured slot count.
            for (int i = 0; i < _maxSlotCount; i++)
            {
                _registerSlots[i] = null;
                _objRelicRegisterExtendFX[i] = null;
                _objRegisterFX[i] = null;
                _objRegisterFX2[i] = null;
                _objOpenFX[i] = null;
                _objOpenEnabletFX[i] = null;
            }
        }
    }
}
