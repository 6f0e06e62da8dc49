namespace PO
{
    using System;
    using System.Collections.Generic;

    public class EquipElementLoadListner
    {
        private static uint _orderIndex;
        private List<Hero.ElementType> _currentElementTypeLoadList = new List<Hero.ElementType>();
        private List<Hero.WeaponHandType> _currentHandTypeLoadList = new List<Hero.WeaponHandType>();
        private Action CallbackAllElementLoaded;

        public EquipElementLoadListner()
        {
            this.OrderIndex = ++_orderIndex;
        }

        public void AddCallback(Action callback)
        {
            if (callback != null)
            {
                this.CallbackAllElementLoaded = (Action) Delegate.Combine(this.CallbackAllElementLoaded, callback);
            }
        }

        public void AddElementType(Hero.ElementType type)
        {
            if (!this._currentElementTypeLoadList.Contains(type))
            {
                this._currentElementTypeLoadList.Add(type);
            }
        }

        public void AddWeaponHandType(Hero.WeaponHandType type)
        {
            if (!this._currentHandTypeLoadList.Contains(type))
            {
                this._currentHandTypeLoadList.Add(type);
            }
        }

        public static EquipElementLoadListner IssueListner(HeroRef destHero)
        {
            EquipElementLoadListner listner = new EquipElementLoadListner {
                DestHero = destHero
            };
            listner.CallbackAllElementLoaded = (Action) Delegate.Combine(listner.CallbackAllElementLoaded, (Action) delegate {
                Ref.check(destHero);
            });
            return listner;
        }

        public bool LoadDoneElementType(Hero.ElementType type)
        {
            this._currentElementTypeLoadList.Remove(type);
            if (this._currentElementTypeLoadList.Count > 0)
            {
                return false;
            }
            if (this.CallbackAllElementLoaded != null)
            {
                this.CallbackAllElementLoaded();
                this.CallbackAllElementLoaded = null;
            }
            return true;
        }

        public bool LoadDoneWeaponHandType(Hero.WeaponHandType type)
        {
            this._currentHandTypeLoadList.Remove(type);
            if (this._currentHandTypeLoadList.Count > 0)
            {
                return false;
            }
            if (this.CallbackAllElementLoaded != null)
            {
                this.CallbackAllElementLoaded();
                this.CallbackAllElementLoaded = null;
            }
            return true;
        }

        public HeroRef DestHero { get; set; }

        public int ElementTypeListCount =>
            this._currentElementTypeLoadList.Count;

        public int HandTypeListCount =>
            this._currentHandTypeLoadList.Count;

        public uint OrderIndex { get; private set; }
    }
}
