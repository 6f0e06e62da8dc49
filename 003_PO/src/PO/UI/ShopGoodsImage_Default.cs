/*
 * Shows a shop goods icon and background from exactly two texture names, icon first. Both stay
 * disabled from Awake until their texture loads, and each missing one is logged separately.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class ShopGoodsImage_Default : ShopGoodsImage
	{
		[SerializeField]
		private UITexture _icon;

		[SerializeField]
		private UITexture _backGround;

		public ShopGoodsImage_Default() : base(ShopGoodsImage.Type.Default)
		{
		}

		private void Awake()
		{
			this._icon.enabled = false;
			this._backGround.enabled = false;
		}

		public override void SetTextures(params string[] texNameArray)
		{
			// A wrong count logs and returns before either texture is touched.
			if (texNameArray.Length != 2)
			{
				Logger.error("상점슬롯(디폴트)의 배경 및 아이콘 셋팅을 하려는데 설정하려는텍스처 개수가 2개가 아니라 {0}개 이다.", new object[]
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
					// Only the icon is resized to its texture's pixel size; the background keeps
					// its own size.
					this._icon.MakePixelPerfect();
				}
			}
			// The enabled flag marks success, so an empty name or failed load is logged, yet the
			// background is still processed.
			if (!this._icon.enabled)
			{
				Logger.error("상점슬롯(Default) - 상품 이미지가 설정되지 않았습니다 GoodsImage : {0}", new object[]
				{
					texNameArray[0]
				});
			}
			if (!string.IsNullOrEmpty(texNameArray[1]))
			{
				Texture2D icon2 = SingletonMB<ResourceManager>.Instance.GetIcon(texNameArray[1]);
				if (icon2 != null)
				{
					this._backGround.mainTexture = icon2;
					this._backGround.enabled = true;
				}
			}
			if (!this._backGround.enabled)
			{
				Logger.error("상점슬롯(Default) - 배경 이미지가 설정되지 않았습니다 GoodsBackgroundImage : {0}", new object[]
				{
					texNameArray[1]
				});
			}
		}
	}
}
