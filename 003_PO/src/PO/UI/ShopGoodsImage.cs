/*
 * Base for shop goods image components; each subclass passes its Type to the constructor and fills
 * its textures from names through SetTextures.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public abstract class ShopGoodsImage : MonoBehaviour
	{
		public enum Type
		{
			None,
			Default,
			Customize
		}

		private ShopGoodsImage.Type _type;

		public ShopGoodsImage.Type GoodsIamgeType
		{
			get
			{
				return this._type;
			}
		}

		public ShopGoodsImage(ShopGoodsImage.Type type)
		{
			this._type = type;
		}

		public abstract void SetTextures(params string[] texNameArray);
	}
}
