/*
 * Drives combat popups from a pool of DamageFlot objects that starts with twenty instances. Each
 * public event method returns early when EnabledFlot is off or a cutscene is playing. Otherwise it
 * reactivates this object, picks a world anchor on the unit, takes a free popup from the pool,
 * calls one of the popup's Show methods and records it in lstPlotted. update gives back to the
 * pool any popup whose object has switched itself off. Once frames with no returns add up to more
 * than five seconds since the last event, this object turns itself off.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using PParam3;

/// ====================================================================
/// <summary>
/// ダメージ表示管理クラス
/// <para>プールによる表示処理</para>
/// </summary>
/// ====================================================================
namespace PO.UI
{
	public class DamageFlotter : ManagedMonoBehaviour
	{
		private Pool<DamageFlot> objectPool;	// クリティカルラベルのプール
		private GameObject _damageFlotPrefab;			// 移動ラベルのプレファブ

		/// <summary>
		/// Popups currently handed out. lstRemove is a scratch list reused each frame, so
		/// lstPlotted is not changed while it is being scanned.
		/// </summary>
		private List<DamageFlot> lstPlotted = new List<DamageFlot>();
		private List<DamageFlot> lstRemove = new List<DamageFlot>();

		private const int DEFAULT_POOL = 20;
		public bool EnabledFlot { get; set; }

		public DamageFlotter()
		: base(UpdateType.Update)
		{
		}

		void Awake()
		{
			// レイヤー格納
			NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("NGUI_UI"));

			objectPool = new Pool<DamageFlot>(CreateFunc);
			objectPool.SetLimitSize(DEFAULT_POOL);

			// NGUI widgets need a UIPanel above them, and every popup is parented under this
			// object.
			this.gameObject.GetOrAddComponent<UIPanel>();
			// Prefills the pool with DEFAULT_POOL inactive instances, each marked free; the same
			// count is passed to SetLimitSize.
			for (int i = 0; i < DEFAULT_POOL; i++)
			{
				DamageFlot flot = CreateFunc();
				objectPool.FlagFreeItem(flot);
			}

			EnabledFlot = true;
		}

		public override void update(float elapsed_time)
		{
			// 表示終了してるプレートを管理する
			for (int i = 0; i < lstPlotted.Count; i++)
			{
				var flot = lstPlotted[i];
				if (null != flot)
				{
					// A popup switches itself off when its alpha tween finishes, so an inactive
					// object here means its display is over.
					if (flot.gameObject.activeSelf == false)
					{
						lstRemove.Add(flot);
					}
				}
			}

			for (int i = 0; i < lstRemove.Count; i++)
			{
				var flot = lstRemove[i];
				if (flot != null)
				{
					lstPlotted.Remove(flot);
					objectPool.FlagFreeItem(flot);
				}
			}

			// The idle timer advances only on frames that return nothing, and only _Activate
			// resets it. It therefore measures time since the last event, minus the frames that
			// returned popups. Past 5 s the whole object, popups included, is turned off.
			if (lstRemove.Count > 0)
			{
				lstRemove.Clear();
			}
			else
			{
				_deactvate_timer += elapsed_time;
				if (_deactvate_timer > 5.0f)
				{
					// 描画対象無い状態が続く場合、非表示
					_Deactivate();
				}
			}
		}

		/// <summary>
		/// 活性化
		/// </summary>
		void _Activate()
		{
			_deactvate_timer = 0f;
			gameObject.SetActive(true);
		}
		/// <summary>
		/// 非活性化
		/// </summary>
		void _Deactivate()
		{
			_deactvate_timer = 0f;
			gameObject.SetActive(false);
		}

		/// <summary>
		/// すべてのDamageFlotPlotterを破棄
		/// </summary>
		public void destroyAll()
		{
			var array = objectPool.ToArray();
			foreach (var flot in array)
			{
				flot.destroy();
			}
			// lstPlotted is cleared too, so update will not later return popups to the emptied
			// pool.
			objectPool.Clear();
			lstPlotted.Clear();
			lstRemove.Clear();
		}

		/// <summary>
		/// ヒールの生成
		/// </summary>
		public void heal(UnitRef unit, int heal, bool isMy, bool isNear, bool isDrain)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			// _Activate resets the idle timer and turns this object back on before the popup is
			// shown.
			_Activate();

			DamageFlot flot = objectPool.GetFreeItem();

			Vector3 pos = unit.get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			// An exact zero from the Headup bone is treated as no bone, and the unit's own
			// position is used instead; a bone that really sits at the origin takes the same path.
			if (pos.Equals(Vector3.zero))
			{
				pos = unit.get().getPosition();
			}

			flot.showHeal(pos, heal, isMy, isNear, isDrain);

			lstPlotted.Add(flot);
		}

		/// <summary>
		/// 被ダメージ処理
		/// </summary>
		public void ReceivedDamage(UnitRef defender, int damage, bool critical)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			// ダメージ表示座標の計算
			Vector3 basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			DamageFlot flot = objectPool.GetFreeItem();
			flot.ShowHeroDmg(basePos, damage, critical);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// ダメージ表示
		/// </summary>
		public void Damaged(UnitRef defender, int damage, bool isCritical, bool isFairyAttack, bool IsStochasticSkillAttack, int elem)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			// 座標設定処理を外部へ切り出し
			Vector3 basePos = defender.get().getPosition();
			// Damage rises above the unit's tag height plus Config.DamageFlotterOffset rather than
			// using a bone. If that lift exceeds 5 and the main hero is valid, the height is then
			// rebuilt from the defender's y plus the main hero's tag height.
			float unitTag_offSetY = UnitTagManager.GetUnitTagHeight(defender) + Config.DamageFlotterOffset;
			basePos.y += unitTag_offSetY;

			HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
			if (Ref.check(myHero))
			{
				// 巨大なモンスターは
				float radius = defender.get().getRadius();

				// For units with a radius over 4, x and z move to the point on the unit's edge
				// that faces the main hero. Example: unit at (0,0,0), hero at (10,0,0), radius 6
				// gives direction (1,0,0), so x becomes 6 and z 0; y keeps the lifted height.
				if (radius > 4.0f)
				{
					Vector3 unitPos = defender.get().getPosition2D();
					Vector3 mainPos = myHero.get().getPosition2D();
					Vector3 mainPosVec = (mainPos - unitPos).normalized;
					Vector3 offsetPos = unitPos + mainPosVec * radius;

					basePos.x = offsetPos.x;
					basePos.z = offsetPos.z;
				}

				// 上がりすぎが目立つので低くする
				if (unitTag_offSetY > 5f) 
				{
					// モンスター → 自キャラの高さへ、ダメージフロットを表示する
					basePos.y = defender.get().getPosition().y + UnitTagManager.GetUnitTagHeight(myHero.asUnit()) + Config.DamageFlotterOffset;
				}
			}

			DamageFlot flot = objectPool.GetFreeItem();
			flot.ShowMonsterDmg(basePos, damage, isCritical, isFairyAttack, IsStochasticSkillAttack, elem);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// ヒーローの回避表示
		/// </summary>
		public void evade(UnitRef defender)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			Vector3 basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			DamageFlot flot = objectPool.GetFreeItem();
			flot.showHeroEvade(basePos);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// 自軍表示
		/// </summary>
		public void allianceResist(UnitRef defender)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			Vector3 basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			DamageFlot flot = objectPool.GetFreeItem();
			// Own-side resists are raised 0.85 above the head point, with no shift toward the
			// hero.
			flot.showHeroResist(basePos + Vector3.up * 0.85f);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// 敵軍表示
		/// </summary>
		public void enemyResist(UnitRef defender)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			Vector3 basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Center);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			Vector3 heroPos = SingletonMB<World>.Instance.getMainHero().get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			// The hero's head height is copied first, so atkvec stays horizontal. Example: center
			// (0,1,0), hero head (3,2,4), radius 5 makes the base (0,2,0) and atkvec (0.6,0,0.8),
			// giving (3,2,4); the 0.85 lift is then added to y.
			basePos.y = heroPos.y;
			Vector3 atkvec = (heroPos - basePos).normalized;
			basePos += atkvec * defender.get().getRadius();

			DamageFlot flot = objectPool.GetFreeItem();
			flot.showMonResist(basePos + Vector3.up * 0.85f);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// 敵軍表示
		/// </summary>
		public void miss(UnitRef defender)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();

			Vector3 basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Center);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			// Same edge-toward-hero placement as enemyResist, but without the 0.85 lift.
			Vector3 heroPos = SingletonMB<World>.Instance.getMainHero().get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			basePos.y = heroPos.y;
			Vector3 atkvec = (heroPos - basePos).normalized;
			basePos += atkvec * defender.get().getRadius();

			DamageFlot flot = objectPool.GetFreeItem();
			flot.showMonEvade(basePos);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// HPバフ表示
		/// </summary>
		public void BuffState(UnitRef defender, PParamData_One.BuffFeature buff_Feature)
		{
			if (!EnabledFlot)
				return;

			// カットシーン中はダメージを出さない
			CinemaDirector.CutsceneManager cutsceneMaanger = SingletonMB<World>.Instance.CutsceneManager;
			if (cutsceneMaanger != null)
			{
				if (cutsceneMaanger.IsPlayingCutScene())
				{
					return;
				}
			}
			_Activate();


			Vector3 basePos = Vector3.zero;

			bool isMyHero = SingletonMB<World>.Instance.isMyHero(defender);

			// キャラ#が浮いているので、ヘッドアップから演出を表示する
			basePos = defender.get().getDummyPosition(DummyBone.DummyBoneType.Headup);
			if (basePos.Equals(Vector3.zero))
			{
				basePos = defender.get().getPosition();
			}

			String textureName = string.Empty;

			// Only stun, silence and taunt choose a texture, picking the hero or monster variant
			// by whether the defender is the player's own hero; any other feature leaves the name
			// empty.
			switch (buff_Feature)
			{
				case PParamData_One.BuffFeature.BF_Stun:
					textureName = isMyHero ? "Font_StunHero" : "Font_StunMon";
					break;
				case PParamData_One.BuffFeature.BF_Slience:
					textureName = isMyHero ? "Font_SilenceHero" : "Font_SilenceMon";
					break;
				case PParamData_One.BuffFeature.BF_Taunt:
					textureName = isMyHero ? "Font_TauntHero" : "Font_TauntMon";
					break;
			}


			DamageFlot flot = objectPool.GetFreeItem();
			flot.ShowBuffState(basePos, textureName);
			lstPlotted.Add(flot);
		}

		/// <summary>
		/// プールオブジェクト初回生成用処理
		/// </summary>
		DamageFlot CreateFunc()
		{
			// The prefab is loaded on the first call only, then parented here and switched off.
			// Each clone is renamed, placed at zero under this transform with unit scale, and left
			// inactive until a Show call enables it.
			if (_damageFlotPrefab == null)
			{
				const string damageFlotPath = "UI/Prefabs/UIPrefab_DamageFlot";
				_damageFlotPrefab = SingletonMB<ResourceManager>.Instance.Load(damageFlotPath, true) as GameObject; 
				_damageFlotPrefab.transform.parent = this.transform;
				_damageFlotPrefab.name = "DamageFlot_Prefab";
				_damageFlotPrefab.SetActive(false);
			}

			GameObject go = GameObject.Instantiate(_damageFlotPrefab) as GameObject;
			go.name = "DamageFlot";

			go.transform.parent = this.transform;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;

			go.SetActive(false);
			return go.GetComponent<DamageFlot>();
		}

		// ダメージフロッターデバッグ用Info
		public class Info_Inspector
		{
			public int repeatTime = 1;
			public int selectFlotType = 0;
			public int Elemental = 0;

			public bool isDMG_Critical = false;
			public bool isDMG_FairyAttack = false;
			public bool isDMG_StochasticSkillAttack = false;

			public bool isRecover_Mine = false;
			public bool isRecover_Near = false;
			public bool IsRecover_Drain = false;

			public Info_Inspector()
			{
				selectFlotType = 0;
				repeatTime = 1;
			}
		}
		private Info_Inspector _infoInspector = null;
		/// <summary>
		/// Seconds counted by update toward the 5 s idle shutdown; _Activate and _Deactivate both
		/// reset it.
		/// </summary>
		private float _deactvate_timer = 0f;

		enum eBuffType
		{
			hp,
			mp,
		}
	}
}
