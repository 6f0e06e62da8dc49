/*
 * Shows one floating combat popup for a world position. Each Show method records the point, picks
 * one child label or texture, restarts that child's tweens through activeObject and reads the
 * child's DamageFlotOffset into the shared offset fields. Every late update the stored world point
 * is projected through the main camera onto the UI camera and the offset is added, so the popup
 * follows the point as the view moves. When a child's alpha tween finishes, FinishTweenPos turns
 * off the whole object and its children, and DamageFlotter takes that as the signal to return the
 * popup to its pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// ====================================================================
/// <summary>
/// ダメージ表示クラス
/// </summary>
/// ====================================================================
namespace PO.UI
{
	public class DamageFlot : ManagedMonoBehaviour
	{
		public UILabel labelMonDamage;
		public UILabel labelMonDamageCri;

		public UILabel labelMonElementalDamage;
		public UILabel labelMonElementalCri;

		public UILabel labelFairyDamage;
		public UILabel labelStochasticSkillDamage;

		public UILabel labelHeroDamage;

		public UILabel labelMyHeroRecover;
		public UILabel labelMyHeroRecover_Drain;
		public UILabel labelOtherHeroRecoverNear;
		public UILabel labelOtherHeroRecoverFar;

		public GameObject texMonEvade;
		public GameObject texHeroEvade;
		public GameObject texMonResist;
		public GameObject texHeroResist;

		public UITexture texBuffState;

		/// <summary>
		/// Indexed by element minus one, so elem 1 uses entry 0. _deactiveAllObject walks both
		/// lists by the length of elementalDamageFont, so elementalCriticalFont must be at least as
		/// long.
		/// </summary>
		public List<UIFont> elementalDamageFont;
		public List<UIFont> elementalCriticalFont;

		/// <summary>
		/// World-space point the popup is pinned to; lateUpdate projects it again every frame.
		/// </summary>
		Vector3 _vPlotPos;

		/// <summary>
		/// Offset added after projection, copied from the shown child's DamageFlotOffset; a child
		/// without that component leaves the previous show's value in place.
		/// </summary>
		float _offsetX;
		float _offsetY;

		/// <summary>
		/// Both cameras are cached once in Start, and lateUpdate does no positioning while either
		/// is null.
		/// </summary>
		Camera _mainCam;
		Camera _uiCam;

		public DamageFlot()
		: base(UpdateType.LateUpdate)
		{
		}

		protected override void Start()
		{
			base.Start();

			_mainCam = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
			_uiCam = Singleton<Manager>.Instance.GetUICamera();
		}

		public override void lateUpdate(float elapsed_time)
		{
			if (_mainCam == null || _uiCam == null) return;

			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0);
		}

		void FinishTweenPos()
		{
			// The root goes off first so everything disappears at once; the children are then
			// switched off so the next show starts with only its own child visible.
			gameObject.SetActive(false);
			_deactiveAllObject();
		}

		/// <summary>
		/// 座標を計算
		/// </summary>
		Vector3 CalcDamagePosToScreen(Vector3 worldPos)
		{
			// Without a main camera the popup is placed at Vector3.one instead of being projected.
			if (_mainCam == null) return Vector3.one;

			// WorldToScreenPoint gives pixel coordinates with the camera distance in z, and
			// ScreenToWorldPoint on the UI camera maps them into UI space; z is then zeroed so the
			// popup sits on the UI plane.
			Vector3 screenPos = _mainCam.WorldToScreenPoint(worldPos);
			screenPos = _uiCam.ScreenToWorldPoint(screenPos);
			screenPos.z = 0f;

			return screenPos;
		}

		/// <summary>
		/// 破棄処理
		/// </summary>
		public void destroy()
		{
		}

		/// <summary>
		/// 自身のヒーローのダメージ表示
		/// </summary>
		public void ShowHeroDmg(Vector3 vPos, int value, bool isCritical)
		{
			_vPlotPos = vPos;
			// This first placement still uses the previous show's offset; the offset read at the
			// end of the method takes effect at the next lateUpdate.
			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			activeObject(labelHeroDamage.gameObject);

			labelHeroDamage.text = value.ToString();
			labelHeroDamage.gameObject.SetActive(true);

			DamageFlotOffset offSetComponent = labelHeroDamage.GetComponent<DamageFlotOffset>();
			if (offSetComponent != null)
			{
				_offsetX = offSetComponent.offsetX;
				_offsetY = offSetComponent.offsetY;
			}
		}

		/// <summary>
		/// モンスター側ダメージ表示
		/// </summary>
		public void ShowMonsterDmg(Vector3 vPos, int value, bool isCritical, bool isFairyAttact, bool IsStochasticSkillAttack, int elem)
		{
			_vPlotPos = vPos;
			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			// 妖精のダメージ「小」
			if (isFairyAttact)
			{
				// A fairy hit takes priority over every other flag and ignores both critical and
				// element.
				activeObject(labelFairyDamage.gameObject);

				labelFairyDamage.text = value.ToString();
				labelFairyDamage.gameObject.SetActive(true);

				DamageFlotOffset static_offsetComponent = labelFairyDamage.GetComponent<DamageFlotOffset>();
				if (static_offsetComponent != null)
				{
					_offsetX = static_offsetComponent.offsetX;
					_offsetY = static_offsetComponent.offsetY;
				}
				return;
			}

			// For skill hits, elem 0 or below uses one label whether critical or not. A positive
			// elem swaps the elemental label's bitmap font; for example, elem 2 on a critical uses
			// elementalCriticalFont[1].
			if (IsStochasticSkillAttack)
			{
				// 物理属性攻撃ダメージ
				UILabel damageFont2 = null;
				if (0 < elem)
				{
					if (isCritical)
					{
						labelMonElementalCri.bitmapFont = elementalCriticalFont[elem - 1];
						damageFont2 = labelMonElementalCri;
					}
					else
					{
						labelMonElementalDamage.bitmapFont = elementalDamageFont[elem - 1];
						damageFont2 = labelMonElementalDamage;
					}
				}
				else
				{
					damageFont2 = labelStochasticSkillDamage;
				}

				activeObject(damageFont2.gameObject);

				damageFont2.text = value.ToString();
				damageFont2.gameObject.SetActive(true);

				DamageFlotOffset monster_offsetComponent = damageFont2.GetComponent<DamageFlotOffset>();
				if (monster_offsetComponent != null)
				{
					_offsetX = monster_offsetComponent.offsetX;
					_offsetY = monster_offsetComponent.offsetY;
				}
				return;
			}

			// 基本攻撃
			UILabel damageFont = null;
			// For basic attacks a positive element wins over critical; only elem 0 or below falls
			// back to the plain critical or normal label.
			if (0 < elem)
			{
				// モンスター物理属性攻撃
				if (isCritical)
				{
					labelMonElementalCri.bitmapFont = elementalCriticalFont[elem - 1];
					damageFont = labelMonElementalCri;
				}
				else
				{
					labelMonElementalDamage.bitmapFont = elementalDamageFont[elem - 1];
					damageFont = labelMonElementalDamage;
				}
			}
			else if (isCritical)
			{
				// 基本攻撃会心
				damageFont = labelMonDamageCri;
			}
			else
			{
				// 基本攻撃
				damageFont = labelMonDamage;
			}

			activeObject(damageFont.gameObject);

			damageFont.text = value.ToString();
			damageFont.gameObject.SetActive(true);

			DamageFlotOffset offsetComponent = damageFont.GetComponent<DamageFlotOffset>();
			if (offsetComponent != null)
			{
				_offsetX = offsetComponent.offsetX;
				_offsetY = offsetComponent.offsetY;
			}
		}

		/// <summary>
		/// HP,MPの回復
		/// </summary>
		public void showHeal(Vector3 pos, int value, bool isMy, bool isNear, bool isDrain)
		{
			_vPlotPos = pos;
			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			// isMy wins over isNear, and isDrain only matters for the player's own hero.
			if (isMy)
			{
				// 自分
				UILabel recoverLabel = this.labelMyHeroRecover;
				if (isDrain) recoverLabel = this.labelMyHeroRecover_Drain;
				activeObject(recoverLabel.gameObject);

				recoverLabel.gameObject.SetActive(true);
				recoverLabel.text = value.ToString();

				DamageFlotOffset offsetComponent = labelMyHeroRecover.GetComponent<DamageFlotOffset>();
				if (offsetComponent != null)
				{
					_offsetX = offsetComponent.offsetX;
					_offsetY = offsetComponent.offsetY;
				}
			}
			else if (isNear)
			{
				// 自分以外の味方画面内
				activeObject(labelOtherHeroRecoverNear.gameObject);

				labelOtherHeroRecoverNear.gameObject.SetActive(true);
				labelOtherHeroRecoverNear.text = value.ToString();

				DamageFlotOffset offsetComponent = labelOtherHeroRecoverNear.GetComponent<DamageFlotOffset>();
				if (offsetComponent != null)
				{
					_offsetX = offsetComponent.offsetX;
					_offsetY = offsetComponent.offsetY;
				}
			}
			else
			{
				// 自分以外の味方画面外
				activeObject(labelOtherHeroRecoverFar.gameObject);

				labelOtherHeroRecoverFar.gameObject.SetActive(true);
				labelOtherHeroRecoverFar.text = value.ToString();

				DamageFlotOffset offsetComponent = labelOtherHeroRecoverFar.GetComponent<DamageFlotOffset>();
				if (offsetComponent != null)
				{
					_offsetX = offsetComponent.offsetX;
					_offsetY = offsetComponent.offsetY;
				}
			}
		}

		/// <summary>
		/// ヒーローの回避表示
		/// </summary>
		public void showHeroEvade(Vector3 pos)
		{
			showEvade(pos, texHeroEvade);
		}

		/// <summary>
		/// モンスターの回避表示
		/// </summary>
		public void showMonEvade(Vector3 pos)
		{
			showEvade(pos, texMonEvade);
		}

		/// <summary>
		/// 回避表示
		/// </summary>
		public void showEvade(Vector3 pos, GameObject tex_go)
		{
			_vPlotPos = pos;

			tex_go.SetActive(true);

			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			activeObject(tex_go);


			DamageFlotOffset offsetComponent = tex_go.GetComponent<DamageFlotOffset>();
			if (offsetComponent != null)
			{
				_offsetX = offsetComponent.offsetX;
				_offsetY = offsetComponent.offsetY;
			}
		}

		/// <summary>
		/// ヒーローのレジスト表示
		/// </summary>
		public void showHeroResist(Vector3 pos)
		{
			showResist(pos, texHeroResist);
		}

		/// <summary>
		/// モンスターのレジスト表示
		/// </summary>
		public void showMonResist(Vector3 pos)
		{
			showResist(pos, texMonResist);
		}

		/// <summary>
		/// レジスト表示
		/// </summary>
		public void showResist(Vector3 pos, GameObject tex_go)
		{
			_vPlotPos = pos;

			tex_go.SetActive(true);

			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			activeObject(tex_go);


			DamageFlotOffset offsetComponent = tex_go.GetComponent<DamageFlotOffset>();
			if (offsetComponent != null)
			{
				_offsetX = offsetComponent.offsetX;
				_offsetY = offsetComponent.offsetY;
			}
		}

		/// <summary>
		/// バフ・デバフを受けた表示
		/// </summary>
		public void ShowBuffState(Vector3 pos, string textureName)
		{
			// If the name finds no texture, mainTexture keeps its current value, which is null
			// after _deactiveAllObject has run. MakePixelPerfect resizes the widget to a newly set
			// texture.
			Texture tex = SingletonMB<ResourceManager>.Instance.GetUITexture(textureName);
			if (tex != null)
			{
				texBuffState.mainTexture = tex;
				texBuffState.MakePixelPerfect();
			}

			_vPlotPos = pos;

			texBuffState.gameObject.SetActive(true);

			transform.position = CalcDamagePosToScreen(_vPlotPos);
			transform.position = transform.position + new Vector3(_offsetX, _offsetY, 0f);

			activeObject(texBuffState.gameObject);

			DamageFlotOffset offsetComponent = texBuffState.gameObject.GetComponent<DamageFlotOffset>();
			if (offsetComponent != null)
			{
				_offsetX = offsetComponent.offsetX;
				_offsetY = offsetComponent.offsetY;
			}
		}

		private void activeObject(GameObject destObj)
		{
			// Every tweener found on destObj is rewound and enabled, so a reused popup replays
			// from its first frame.
			UITweener[] tweeners = destObj.GetComponentsInChildren<UITweener>();
			for (int i = 0; i < tweeners.Length; ++i)
			{
				tweeners[i].ResetToBeginning();
				tweeners[i].enabled = true;

				if (tweeners[i] is TweenAlpha)
				{
					// The finish handler is added only while the list is empty, so each TweenAlpha
					// gets it once across reuses. The break ends the loop on the call that adds
					// it.
					if (tweeners[i].onFinished.Count <= 0)
					{
						tweeners[i].onFinished.Add(new EventDelegate(FinishTweenPos));
						break;
					}
				}
			}

			// The root is turned on last, after its tweens have been reset.
			gameObject.SetActive(true);
		}

		/// <summary>
		/// 非表示
		/// </summary>
		void _deactiveAllObject()
		{
			labelMonDamage.gameObject.SetActive(false);
			labelMonDamageCri.gameObject.SetActive(false);

			labelMonElementalDamage.gameObject.SetActive(false);
			labelMonElementalCri.gameObject.SetActive(false);
			labelFairyDamage.gameObject.SetActive(false);
			labelStochasticSkillDamage.gameObject.SetActive(false);

			labelHeroDamage.gameObject.SetActive(false);

			int element = elementalDamageFont.Count;
			for (int i = 0; i < element; i++)
			{
				elementalDamageFont[i].gameObject.SetActive(false);
				elementalCriticalFont[i].gameObject.SetActive(false);
			}

			labelMyHeroRecover.gameObject.SetActive(false);
			labelMyHeroRecover_Drain.gameObject.SetActive(false);

			labelOtherHeroRecoverNear.gameObject.SetActive(false);
			labelOtherHeroRecoverFar.gameObject.SetActive(false);

			texMonEvade.SetActive(false);
			texHeroEvade.SetActive(false);

			texMonResist.SetActive(false);
			texHeroResist.SetActive(false);

			//更新されてなかったら一応削除しておく
			if (texBuffState.mainTexture != null)
			{
				// The buff texture is unloaded and its child turned off only when a texture is
				// set, so a second call does nothing here.
				ResourceManager.unloadTexture(texBuffState.mainTexture);
				texBuffState.mainTexture = null;
				texBuffState.gameObject.SetActive(false);
			}
		}
	}
}
