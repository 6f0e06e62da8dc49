/*
 * Front end for customizing one character's face and body. It owns a face customizer, a body
 * customizer and the CustomizingDNA record, and keeps the record in step with what is shown. Build
 * picks the implementations, dummy ones for placeholders or per-hero ones otherwise, and
 * initializes them. Setters change both the visuals and the DNA, while getters read from the DNA
 * only. LateUpdate must be called each frame for body values to reach the bones.
 */
using UnityEngine;
using static PParam3.PParamData_One;

/**
* Soldierの顔、体系をカスタマイズするクラスです.
*/
namespace PO
{
	public class Customizing
	{

		private FaceCustomizingBase _face_customizing;
		private BoneCustomizingBase _bone_customizing;
		private CustomizingDNA _dna_ref;

		/**
		* AvaterからCustomizingを生成します.
		*/
		public void Build(HeroRef hero_ref, _ID_Hero hero_id, GameObject gameobject, CustomizingDNA dna, bool is_dummy = true)
		{
			// 通常状態の足の長さの保存.
			_leg_length = hero_ref.get().getHeroData().LegLength * Constants.DIVIDE_VALUE;

			// ダミーのキャラクタの場合.
			if (is_dummy)
			{
				_face_customizing = new DummyFaceCustomizing();
				_bone_customizing = new DummyBoneCustomizing();
			}
			else
			{
				_face_customizing = new HumanFaceCustomizing();

				// Warrior, Mage and Gunslinger share WorriorBoneCustomizing; only Assassin has its
				// own body rules.
				switch (hero_id)
				{
					case _ID_Hero.H_Assassin:
						_bone_customizing = new AssassinBoneCustomizing();
						break;
					case _ID_Hero.H_Warrior:
					case _ID_Hero.H_Mage:
					case _ID_Hero.H_Gunslinger:
						_bone_customizing = new WorriorBoneCustomizing();
						break;
				}
			}

			// DNAは保管.
			_dna_ref = dna;

			// 顔のカスタマイズの構築.
			_face_customizing.Init(gameobject, hero_ref);

			// 体系のカスタマイズの構築.
			_bone_customizing.Build(hero_id, dna);
			// Build must come before Init because Init registers the bone groups that Build
			// creates.
			_bone_customizing.Init(gameobject, hero_ref);
		}

		public FaceCustomizingBase GetFaceCustomizing()
		{
			return _face_customizing;
		}

		public void StartTalk()
		{
			_face_customizing.StartTalk();
		}

		public void StopTalk()
		{
			_face_customizing.StopTalk();
		}

		/**
		* 指定したDNAのデータの反映.
		*/
		public void SetEachDNA(FaceDNAType t, float value)
		{
			// The visual change comes first, then the stored DNA value, so later GetEachDNA calls
			// return what is shown.
			_face_customizing.SetEachDNA(t, value, null);
			_dna_ref.SetEachDNA(t, value);
		}

		/**
		* 指定したDNAのデータの反映.
		*/
		public void SetEachDNA(BodyDNAType bone_parts, float value)
		{
			_bone_customizing.SetEachDNA(bone_parts, value);
			_dna_ref.SetEachDNA(bone_parts, value);
		}

		/**
		* DNAのデータの取得.
		*/
		public float GetEachDNA(FaceDNAType t)
		{
			return _dna_ref.GetEachDNA(t);
		}

		/**
		* DNAのデータの取得.
		*/
		public float GetEachDNA(BodyDNAType t)
		{
			return _dna_ref.GetEachDNA(t);
		}

		/**
		* DNAで管理している情報を返す.
		*/
		public DNADescription GetDNADescription()
		{
			return _dna_ref.GetDNADescription();
		}

		/**
		* DNA情報を反映する.
		*/
		public void ApplyDNADescription(DNADescription dna_desc)
		{
			// The passed description becomes the stored one. Hair is always reapplied here, and
			// colors are reapplied after the face values.
			_dna_ref.SetDNADescription(dna_desc);
			_face_customizing.SetDNADescription(dna_desc, true);
			_face_customizing.ReapplyColorDNA();
			_bone_customizing.SetDNADescription(dna_desc);
		}

		/**
		* 保管しているDNA情報を再度反映する.
		*/
		public void ApplyDNADescription(bool is_hair_change = false)
		{
			DNADescription dna_desc = _dna_ref.GetDNADescription();
			// Reapplies the stored description; hair is reapplied only when is_hair_change is
			// true.
			_face_customizing.SetDNADescription(dna_desc, is_hair_change);
			_face_customizing.ReapplyColorDNA();
			_bone_customizing.SetDNADescription(dna_desc);
		}

		public void UpdateSkinColor(MakeupDNAType t)
		{
			DNADescription dna_desc = _dna_ref.GetDNADescription();

			if (dna_desc != null)
			{
				// The stored skin color is pushed again through ChangeMakeupColor, which also
				// writes it back to the DNA.
				ChangeMakeupColor(MakeupDNAType.MD_Skin_Color, 
					CustomColor.CustomToColor(dna_desc.Skin_Color));
			}
		}

		public void ChangeMakeupDNA(MakeupDNAType t, int index)
		{
			// 保存しているキャラクタの情報の更新.
			_dna_ref.SetEachDNA(t, index);

			// 見た目を反映するために情報を更新する.
			_face_customizing.ChangeMakeupDNA(t, index, null);
		}

		public void ChangeMakeupColor(MakeupDNAType t, Color color)
		{
			// 保存しているキャラクタの情報の更新.
			_dna_ref.SetEachDNAColor(t, color);

			// 見た目を反映するために情報を更新する.
			_face_customizing.ChangeMakeupColor(t, color);
		}

		public int GetMakeupDNAIndex(MakeupDNAType t)
		{
			return _dna_ref.GetMakeUPDNAIndex(t);
		}

		public Color GetMakeupDNAColor(MakeupDNAType t)
		{
			return _dna_ref.GetMakeupDNAColor(t);
		}

		public void Reset()
		{
			// デフォルトのDNA情報を取得.
			DNADescription dna_desc = _dna_ref.GetDNADescription();

			// デフォルトの情報に戻す.
			DNADescription.Reset(dna_desc);

			// 戻したDNA情報を反映させる.
			ApplyDNADescription(dna_desc);
		}

		public void LateUpdate()
		{
			// Null until Build runs, so these calls do nothing before then.
			if (_bone_customizing != null)
			{
				_bone_customizing.LateUpdate();
			}
		}

		public void NeedReheightCalc()
		{
			if (_bone_customizing != null)
			{
				_bone_customizing.NeedReheight();
			}
		}

		public void SetRideMode(UnitState.RideMode rideMode)
		{
			if (_bone_customizing != null)
			{
				_bone_customizing.SetRideMode(rideMode);
			}
		}

		public float GetHeroLegHeightRatio()
		{
			if(_bone_customizing == null)
			{
				// Before Build, 1 is returned as the unscaled leg ratio.
				return 1;
			}

			return _bone_customizing.GetHeroLegHeightRatio();
		}

		public float getHeroNormalLegLength()
		{
			return _leg_length;
		}

		public Color GetSkinColor()
		{
			DNADescription dna_desc = _dna_ref.GetDNADescription();

			if(dna_desc == null)
			{
				// Without a description, the skin color falls back to white.
				return Color.white;
			}

			return CustomColor.CustomToColor(dna_desc.Skin_Color);
		}

		float _leg_length = 0;
	}
}
