/*
 * Shows a shop goods icon from exactly one texture name; the icon stays disabled from Awake until
 * a texture loads.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class ShopGoodsImage_Customize : ShopGoodsImage
	{
		[SerializeField]
		private UITexture _icon;

		public ShopGoodsImage_Customize() : base(ShopGoodsImage.Type.Customize)
		{
		}

		private void Awake()
		{
			this._icon.enabled = false;
		}

		public override void SetTextures(params string[] texNameArray)
		{
			// Any other count logs an error and leaves the icon as it was.
			if (texNameArray.Length != 1)
			{
				Logger.error("상점슬롯(커스터마이즈)의 배경 및 아이콘 셋팅을 하려는데 설정하려는텍스처 개수가 1개가 아니라 {0}개 이다.", new object[]
				{
					texNameArray.Length
				});
				return;
			}
			if (!string.IsNullOrEmpty(texNameArray[0]))
			{
				Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(texNameArray[0]);
				if (icon != null)
				{
					this._icon.mainTexture = icon;
					this._icon.enabled = true;
				}
			}
			// The enabled flag marks success here, so an empty name or a failed load is logged.
			if (!this._icon.enabled)
			{
				Logger.error("상점슬롯(Customize) - 상품 이미지가 설정되지 않았습니다 GoodsImage : {0}", new object[]
				{
					texNameArray[0]
				});
			}
		}
	}
}
