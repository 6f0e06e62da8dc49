/*
 * A single sort-option button that holds its type, its order and whether it is the current choice.
 * A touch flips the order's sign if the button is already current; otherwise it makes the button
 * current. Either way, it then reports the type and order to the callback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class ItemSortingButton : MonoBehaviour
	{
		[SerializeField]
		private UILabel _name;

		[SerializeField]
		private UISprite _sprite;

		private bool _isNow;
		private Action<ItemSortType, int> _sortTypeCallback;

		private void Awake()
		{
			ButtonHandler.Click(gameObject, new ButtonHandler.listener(this._onTouch));

			this._spriteOff();
		}

		/// <summary>
		/// Init sets current buttons but only clears non-current ones through OFF.
		/// </summary>
		public void Init(ItemSortType type, int order, string name, bool current)
        {
			_type = type;
			_name.text = name;
			_order = order;
			_isNow = current;

			if (!_isNow)
			{
				this.OFF();
			}
        }

		public void SetCallback(Action<ItemSortType, int> callback)
        {
			_sortTypeCallback = callback;
        }


		public ItemSortType GetItemSortType()
		{
			return _type;
		}

		public void OFF()
        {
			_isNow = false;
        }

		private void _onTouch(ButtonHandler touched)
		{
			//touch된 것과 Now가 같은 오브젝트다
			if(_isNow)
            {
				// Repeated touches alternate the order: 1, then -1, then 1.
				_order *= -1;
            }
			else
            {
				_isNow = true;
            }


			if(_sortTypeCallback != null)
            {
				_sortTypeCallback(_type, _order);
            }
		}

		private void _spriteOff()
		{
			_name.transform.localPosition = Vector3.zero;
		}

		private void _setSprite(int order)
		{
			//Sprite is not exist!!!
			if (_type == ItemSortType.Basic || _type == ItemSortType.Set)
			{
				return;
			}
		}

		/// <summary>
		/// These stay Basic and 1 until Init runs.
		/// </summary>
		private ItemSortType _type = ItemSortType.Basic;
		private int _order = 1;
	}
}
