/*
 * Turns eight slot buttons into callbacks that carry a collection category. Four main slots call
 * Callback_Button and four help slots call Callback_Help_Button, each passing the matching
 * PParamData_One.CollectionType. Awake wires all eight buttons once, so the owning code has to set
 * both callback properties before any click arrives. The other lifecycle overrides only pass
 * through to Widget.
 */
namespace PO.UI
{
    using PParam3;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigCollectionEntry : Widget
    {
        /// <summary>
        /// Scene-assigned button objects, set in the inspector. Each main slot has a help
        /// counterpart for the same category, and Awake attaches a click handler to each of the
        /// eight.
        /// </summary>
        [SerializeField]
        private GameObject _material_slot;
        [SerializeField]
        private GameObject _equipment_slot;
        [SerializeField]
        private GameObject _adventure_slot;
        [SerializeField]
        private GameObject _period_slot;
        [SerializeField]
        private GameObject _help_material_slot;
        [SerializeField]
        private GameObject _help_equipment_slot;
        [SerializeField]
        private GameObject _help_adventure_slot;
        [SerializeField]
        private GameObject _help_period_slot;

        public WigCollectionEntry() : base(PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Each main slot and its help slot share one category and differ only in which
            // callback property they invoke.
            ButtonHandler.Click(this._material_slot, new ButtonHandler.listener(this._OnMaterialSlotButton));
            ButtonHandler.Click(this._equipment_slot, new ButtonHandler.listener(this._OnEquipmentSlotButton));
            ButtonHandler.Click(this._adventure_slot, new ButtonHandler.listener(this._OnAdventureSlotButton));
            ButtonHandler.Click(this._period_slot, new ButtonHandler.listener(this._OnPeriodSlotButton));
            ButtonHandler.Click(this._help_material_slot, new ButtonHandler.listener(this._OnMaterialSlotButton_Help));
            ButtonHandler.Click(this._help_equipment_slot, new ButtonHandler.listener(this._OnEquipmentSlotButton_Help));
            ButtonHandler.Click(this._help_adventure_slot, new ButtonHandler.listener(this._OnAdventureSlotButton_Help));
            ButtonHandler.Click(this._help_period_slot, new ButtonHandler.listener(this._OnPeriodSlotButton_Help));
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        /// <summary>
        /// Every handler ignores the ButtonHandler argument and forwards a fixed category.
        /// </summary>
        private void _OnAdventureSlotButton(ButtonHandler handler)
        {
            this.Callback_Button(PParamData_One.CollectionType.CollectionType_Adventure);
        }

        private void _OnAdventureSlotButton_Help(ButtonHandler handler)
        {
            this.Callback_Help_Button(PParamData_One.CollectionType.CollectionType_Adventure);
        }

        private void _OnEquipmentSlotButton(ButtonHandler handler)
        {
            this.Callback_Button(PParamData_One.CollectionType.CollectionType_Equip);
        }

        private void _OnEquipmentSlotButton_Help(ButtonHandler handler)
        {
            this.Callback_Help_Button(PParamData_One.CollectionType.CollectionType_Equip);
        }

        private void _OnMaterialSlotButton(ButtonHandler handler)
        {
            this.Callback_Button(PParamData_One.CollectionType.CollectionType_Material);
        }

        private void _OnMaterialSlotButton_Help(ButtonHandler handler)
        {
            this.Callback_Help_Button(PParamData_One.CollectionType.CollectionType_Material);
        }

        /// <summary>
        /// The period slots report CollectionType_ShortTerm, the only pair whose slot name and enum
        /// name differ.
        /// </summary>
        private void _OnPeriodSlotButton(ButtonHandler handler)
        {
            this.Callback_Button(PParamData_One.CollectionType.CollectionType_ShortTerm);
        }

        private void _OnPeriodSlotButton_Help(ButtonHandler handler)
        {
            this.Callback_Help_Button(PParamData_One.CollectionType.CollectionType_ShortTerm);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        public override void Remove()
        {
            base.Remove();
        }

        public override void RegisterWidget()
        {
            base.RegisterWidget();
        }

        protected override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Empty per-frame hook: the constructor registers the widget with PO.UpdateType.Update,
        /// but no per-frame work is done.
        /// </summary>
        public override void update(float elapsed_time)
        {
        }

        /// <summary>
        /// Only outside code can set this; the widget reads it when a main slot is clicked. If it
        /// is never set, the click invokes a null delegate and throws NullReferenceException.
        /// </summary>
        public System.Action<PParamData_One.CollectionType> Callback_Button { private get; set; }

        /// <summary>
        /// Help-button counterpart of Callback_Button, read only by the four help-slot handlers
        /// under the same null rule.
        /// </summary>
        public System.Action<PParamData_One.CollectionType> Callback_Help_Button { private get; set; }
    }
}
