/*
 * Drives a hero's face appearance from customizing DNA. Slider values become blend shape weights,
 * makeup indices become shader vectors, and colors are written to face materials.
 * FaceCustomizingBase holds the shared state: the target object, the hero reference and the map
 * from blend shape to mesh index. HumanFaceCustomizing needs Init first, because Init builds that
 * map from the face mesh; without it, SetEachDNA finds no keys and does nothing. SetDNADescription
 * applies a whole description in this order: sliders, makeup indices, optional hair, then colors.
 * DummyFaceCustomizing accepts every call and does nothing.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using static PParam3.PParamData_One;
using PParam3;
using UnityEngine;
using ZENMERO;

namespace PO
{
    /// <summary>
    /// 얼굴 처리를 위한 FaceCustomizing 입니다.
    /// </summary>
    public abstract class FaceCustomizingBase
    {
        // 여러곳에서 사용하는 기획 지정 값들입니다.
        protected GameObject _gameobject;
        protected const string FACE_NAME = "face";
        protected const string HEAD_NAME = "head";
        protected const string CHEST_NAME = "chest";
        protected const string NECK_NAME = "neck";
        protected const string GLOVE_NAME = "glove";
        protected const string LIP_SYNC_OBJ_TAG_NAME = "LipSyncObj";

        /// <summary>
        /// 얼굴에서 켜고 끌수 있는 타입모음입니다.
        /// </summary>
        public enum FACE_ELEMENT_TYPE
        {
            /// <summary>
            /// Each Min/Max entry pair sits at ordinals 2n and 2n+1, and SetEachDNA derives both
            /// from the FaceDNAType ordinal n. The order here must therefore stay in step with
            /// FaceDNAType, and inserting an entry shifts every later pair. Each name must also
            /// spell a blend shape name exactly, because _BuildBlnedShape parses mesh names into
            /// this enum.
            /// </summary>
            _25ChinMin,
            _25ChinMax,
            _26ChinMin,
            _26ChinMax,
            _27CheekMin,
            _27CheekMax,
            _28JawMin,
            _28JawMax,
            _29JawMin,
            _29JawMax,
            _30EyebrowMin,
            _30EyebrowMax,
            _31EyebrowMin,
            _31EyebrowMax,
            _32EyebrowMin,
            _32EyebrowMax,
            _33EyebrowMin,
            _33EyebrowMax,
            _34EyebrowMin,
            _34EyebrowMax,
            _35EyeMin,
            _35EyeMax,
            _36EyeMin,
            _36EyeMax,
            _37EyeMin,
            _37EyeMax,
            _38EyeMin,
            _38EyeMax,
            _39EyeMin,
            _39EyeMax,
            _41EyeMin,
            _41EyeMax,
            _42EyeMin,
            _42EyeMax,
            _43EyeMin,
            _43EyeMax,
            _431EyeMin,
            _431EyeMax,
            _432EyeMin,
            _432EyeMax,
            _44EyelashMin,
            _44EyelashMax,
            _45NoseMin,
            _45NoseMax,
            _46NoseMin,
            _46NoseMax,
            _47NoseMin,
            _47NoseMax,
            _48NoseMin,
            _48NoseMax,
            _49NoseMin,
            _49NoseMax,
            _491NoseMin,
            _491NoseMax,
            _50MouthMin,
            _50MouthMax,
            _51MouthMin,
            _51MouthMax,
            _52MouthMin,
            _52MouthMax,
            _53MouthMin,
            _53MouthMax,
            _54MouthMin,
            _54MouthMax,
            /// <summary>
            /// Entries from here on follow the last Min/Max pair, so the 2n/2n+1 arithmetic in
            /// SetEachDNA does not reach them for the slider types SetDNADescription uses; ADD is
            /// set directly for the mage in _BuildBlnedShape.
            /// </summary>
            _40,
            emotion1,
            emotion2,
            emotion3,
            emotion4,
            emotion5,
            emotion6,
            emotion7,
            MBP,
            CDGKNRThYZ,
            E,
            AI,
            FV,
            WQ_O,
            U,
            L,
            open_mouth,
            Rest,
            ADD,
        }

        // blend shape 을 찾아서 index를 저장시킨다.
        protected Dictionary<FACE_ELEMENT_TYPE, int> _blender_index = new Dictionary<FACE_ELEMENT_TYPE, int>(Comparer.FaceElementTypeComparer.Instance);

        // 해당 얼굴의 히이로 Ref값 입니다.
        protected HeroRef _hero_ref = HeroRef.Null;

        protected FaceCustomizingBase() { }

        public abstract void Init(GameObject gameobject, HeroRef hero_ref);
        public abstract void StartTalk();
        public abstract void StopTalk();
        /// <summary>
        /// Callers that set many values at once can pass the face renderer through smr, so each
        /// call skips looking it up again.
        /// </summary>
        public abstract void SetEachDNA(FaceDNAType t, float value, SkinnedMeshRenderer smr = null /* 일부 연산을 줄이기 위해서 */);
        public abstract void SetDNADescription(DNADescription dna_desc, bool is_hair_change);
        public abstract void ReapplyDNA(); // 저장시 사용하는 dna에 따라서 다시 적용시킨다. 딴짓을 한 상태에서 다시  ui를 시작하게되면 딴짓한 값이 적용된 상태여서 이돠 같다.
        public abstract void ReapplyColorDNA();
        public abstract void ChangeMakeupDNA(MakeupDNAType t, int index, MeshData meshData = null);
        public abstract void ChangeMakeupColor(MakeupDNAType t, Color color);
    }

    /// <summary>
    /// Dummy 용입니다.
    /// </summary>
    public class DummyFaceCustomizing : FaceCustomizingBase
    {
        /// <summary>
        /// Every override in this class has an empty body, so it can stand in where a face
        /// customizer is expected but no face should change.
        /// </summary>
        public override void ChangeMakeupColor(MakeupDNAType t, Color color)
        {
        }

        public override void ChangeMakeupDNA(MakeupDNAType t, int index, MeshData meshData)
        {
        }

        public override void Init(GameObject gameobject, HeroRef hero_ref)
        {
        }

        public override void ReapplyColorDNA()
        {
        }

        public override void ReapplyDNA()
        {
        }

        public override void SetDNADescription(DNADescription dna_desc, bool is_hair_change)
        {
        }

        public override void SetEachDNA(FaceDNAType t, float value, SkinnedMeshRenderer smr = null)
        {
        }

        public override void StartTalk()
        {
        }

        public override void StopTalk()
        {
        }
    }

    /// <summary>
    /// Human 용입니다.
    /// </summary>
    public class HumanFaceCustomizing : FaceCustomizingBase
    {
        private const string HAIR_SHADER_NAME = "Hair_ut3";
        private const string HAIR_UT_SHADER_NAME = "player_ut";  // hair 와 '_'이하가 동일합니다.

        /// <summary>
        /// Stores the object and hero, then rebuilds the blend shape index map; this must run
        /// before any slider call has an effect.
        /// </summary>
        public override void Init(GameObject gameobject, HeroRef hero_ref)
        {
            _gameobject = gameobject;
            _hero_ref = hero_ref;
            _BuildBlnedShape();
        }

        /// <summary>
        /// Reads every blend shape name on the hero's face renderer and records its index under the
        /// matching FACE_ELEMENT_TYPE. It logs and returns early when the hero or the face renderer
        /// is missing.
        /// </summary>
        private void _BuildBlnedShape()
        {
            Hero hero = _hero_ref.get();
            if (hero == null)
            {
                Logger.error("hero is null");
                return;
            }

            // Clearing first means a repeated Init drops indices that belonged to a previous face
            // mesh.
            _blender_index.Clear();

            var shared_mesh = hero._meshRender.GetSkinnedMeshRenderer(MeshRender.eMeshType.Face);
            if (shared_mesh == null)
            {
                Logger.error("shared_mesh is null");
                return;
            }

            for (int i = 0, end = shared_mesh.sharedMesh.blendShapeCount; i < end; i++)
            {
                string name = shared_mesh.sharedMesh.GetBlendShapeName(i);
                // Enum.Parse is case-sensitive and throws for a name that matches no member, so
                // every blend shape on the face mesh must appear in FACE_ELEMENT_TYPE.
                FACE_ELEMENT_TYPE ft = (FACE_ELEMENT_TYPE)Enum.Parse(typeof(FACE_ELEMENT_TYPE), name);

                // Add throws on a duplicate key and the exception is swallowed, so if two blend
                // shapes parse to the same member, the first index is kept.
                try
                {
                    _blender_index.Add(ft, i);
                }
                catch (Exception)
                {

                }
            }

            if (hero != null && hero.HeroID == _ID_Hero.H_Mage)
            {
                // A mage's face always gets the ADD shape at full weight (100). The dictionary
                // indexer requires a mage face mesh to have an ADD blend shape.
                shared_mesh.SetBlendShapeWeight(_blender_index[FACE_ELEMENT_TYPE.ADD], 100f);
            }
        }

        /// <summary>
        /// Hands the hero's face renderer to the lip-sync singleton, and does nothing if no manager
        /// exists.
        /// </summary>
        [Obsolete]
        public override void StartTalk()
        {
            if (_hero_ref == null)
                return;

            if (LipSyncManager.Instance != null)
            {
                SkinnedMeshRenderer face_mesh = _hero_ref.get()._meshRender.GetSkinnedMeshRenderer(MeshRender.eMeshType.Face);
                LipSyncManager.Instance.StartTalk(face_mesh);
            }
        }

        /// <summary>
        /// Stops lip-sync through the same singleton, with no hero lookup needed.
        /// </summary>
        [Obsolete]
        public override void StopTalk()
        {
            if (LipSyncManager.Instance != null)
            {
                LipSyncManager.Instance.StopTalk();
            }
        }

        /// <summary>
        /// DNA값을 이용해서 슬라이더값을 조정합니다.
        /// </summary>
        public override void SetEachDNA(FaceDNAType t, float value, SkinnedMeshRenderer smr = null)
        {
            // Without a renderer, falls back to the hero's face renderer and quietly returns if
            // either is unavailable.
            if (smr == null)
            {
                if (_hero_ref == null)
                {
                    return;
                }

                smr = _hero_ref.get()._meshRender.GetSkinnedMeshRenderer(MeshRender.eMeshType.Face);
                if (smr == null)
                {
                    return;
                }
            }

            // Example: a FaceDNAType with ordinal 3 gives min ordinal 6 (_28JawMin) and max
            // ordinal 7 (_28JawMax).
            FACE_ELEMENT_TYPE min_type = (FACE_ELEMENT_TYPE)((int)t * 2);
            FACE_ELEMENT_TYPE max_type = (FACE_ELEMENT_TYPE)((int)t * 2 + 1);
            _SetFaceElementValue(min_type, max_type, value, smr);
        }

        /// <summary>
        /// Treats value as a slider centred at 100, so one shape of the pair always ends at zero.
        /// Example: 130 gives Max 30 and Min 0, 70 gives Min 30 and Max 0, and 100 sets both to 0.
        /// </summary>
        private void _SetFaceElementValue(FACE_ELEMENT_TYPE min_type, FACE_ELEMENT_TYPE max_type, float value, SkinnedMeshRenderer smr)
        {
            // A face mesh that lacks either shape of the pair leaves that slider unapplied without
            // error.
            if (!_blender_index.ContainsKey(min_type) || !_blender_index.ContainsKey(max_type))
                return;

            if (value >= 100f)
            {
                // Min값을 줄이고 Max값을 늘린다.
                int min_index = _blender_index[min_type];
                smr.SetBlendShapeWeight(min_index, 0);

                int max_index = _blender_index[max_type];
                smr.SetBlendShapeWeight(max_index, value - 100);
            }
            else
            {
                // Max값을 줄이고 Min값을 늘린다.
                int min_index = _blender_index[min_type];
                // For values below 100 this equals 100 - value, so a slider at 0 drives the Min
                // shape to weight 100.
                smr.SetBlendShapeWeight(min_index, Mathf.Abs(value - 100));

                int max_index = _blender_index[max_type];
                smr.SetBlendShapeWeight(max_index, 0);
            }
        }

        /// <summary>
        /// DNA해쉬를 이용해서 얼굴을 교체합니다.
        /// </summary>
        public override void SetDNADescription(DNADescription dna_desc, bool is_hair_change)
        {
            // Applies a full stored description to the face. Slider weights go first, then makeup
            // indices, then hair (only when is_hair_change), then the makeup colors.
            if (_hero_ref == null)
            {
                return;
            }

            // Logs and stops if the face has no valid mesh data or renderer, so a partly loaded
            // face receives none of the description.
            MeshData meshdata = _hero_ref.get()._meshRender.GetValidMeshData(MeshRender.eMeshType.Face);
            if (meshdata == null)
            {
                Logger.error("mesh data is null");
                return;
            }
            // The renderer is fetched once and passed to each SetEachDNA, sparing 30 repeated
            // lookups.
            var smr = meshdata.GetSkinnedMeshRenderer();
            if(smr == null)
            {
                Logger.error("none smr");
                return;
            }

            // 슬라이드 값을 이용해서 수정
            SetEachDNA(FaceDNAType.FD_Chin_Width, dna_desc.Chin_Width, smr);
            SetEachDNA(FaceDNAType.FD_Chin_Height, dna_desc.Chin_Height, smr);
            SetEachDNA(FaceDNAType.FD_Brow, dna_desc.Brow, smr);
            SetEachDNA(FaceDNAType.FD_Jaw_Height, dna_desc.Jaw_Height, smr);
            SetEachDNA(FaceDNAType.FD_Face_Shape, dna_desc.Face_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Height, dna_desc.Eyebrow_Height, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Shape, dna_desc.Eyebrow_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Thick, dna_desc.Eyebrow_Thick, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Rotate, dna_desc.Eyebrow_Rotate, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Length, dna_desc.Eyebrow_Length, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Change, dna_desc.Eyebrow_Change, smr);
            SetEachDNA(FaceDNAType.FD_Eyebrow_Change2, dna_desc.Eyebrow_Change2, smr);
            SetEachDNA(FaceDNAType.FD_Eye_Shape, dna_desc.Eye_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Eye_Close, dna_desc.Eye_Close, smr);
            SetEachDNA(FaceDNAType.FD_Eye_End, dna_desc.Eye_End, smr);
            SetEachDNA(FaceDNAType.FD_Eye_Height, dna_desc.Eye_Height, smr);
            SetEachDNA(FaceDNAType.FD_Eye_Width, dna_desc.Eye_Width, smr);
            SetEachDNA(FaceDNAType.FD_Eye_Size, dna_desc.Eye_Size, smr);
            SetEachDNA(FaceDNAType.FD_Eyelashes_Shape, dna_desc.Eyelashes_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Nose_Height, dna_desc.Nose_Height, smr);
            SetEachDNA(FaceDNAType.FD_Nose_Size, dna_desc.Nose_Size, smr);
            SetEachDNA(FaceDNAType.FD_Nosetip_Height, dna_desc.Nosetip_Height, smr);
            SetEachDNA(FaceDNAType.FD_Nose_Updown, dna_desc.Nose_Updown, smr);
            SetEachDNA(FaceDNAType.FD_Nose_Shape, dna_desc.Nose_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Nose_Pos, dna_desc.Nose_Pos, smr);
            SetEachDNA(FaceDNAType.FD_Mouth_Updown, dna_desc.Mouth_Updown, smr);
            SetEachDNA(FaceDNAType.FD_Lips_Width, dna_desc.Lips_Width, smr);
            SetEachDNA(FaceDNAType.FD_Lips_Thick, dna_desc.Lips_Thick, smr);
            SetEachDNA(FaceDNAType.FD_Lips_Shape, dna_desc.Lips_Shape, smr);
            SetEachDNA(FaceDNAType.FD_Lips_End_Height, dna_desc.Lips_End_Height, smr);
            
            // 인덱스를 이용해서 수정
            ChangeMakeupDNA(MakeupDNAType.MD_Cheek_Index, dna_desc.Cheek_Index, meshdata);
            // Passing meshdata lets ChangeMakeupDNA skip its own face mesh lookup.
            ChangeMakeupDNA(MakeupDNAType.MD_Eyebrows_Index, dna_desc.Eyebrows_Index, meshdata);
            ChangeMakeupDNA(MakeupDNAType.MD_Pupil_Index, dna_desc.Pupil_Index, meshdata);
            ChangeMakeupDNA(MakeupDNAType.MD_EyeShadows_Index, dna_desc.EyeShadows_Index, meshdata);
            ChangeMakeupDNA(MakeupDNAType.MD_Eyeline_Index, dna_desc.Eyeline_Index, meshdata);
            ChangeMakeupDNA(MakeupDNAType.MD_Lip_Index, dna_desc.Lip_Index, meshdata);

            // The hair change may swap face and neck materials and call ReapplyDNA. That call
            // reads the hero's stored description, not dna_desc, and passes false, so it does not
            // re-enter this branch.
            if (is_hair_change)
            {
                ChangeMakeupDNA(MakeupDNAType.MD_Hair_Index, dna_desc.Hair_Index, meshdata);
                ChangeMakeupColor(MakeupDNAType.MD_Hair_Color,CustomColor.CustomToColor(dna_desc.Hair_Color));
            }
            
            // 색 정보 수정
            ChangeMakeupColor(MakeupDNAType.MD_Skin_Color, CustomColor.CustomToColor(dna_desc.Skin_Color));
            // These colors are written after the hair block, so they land on whatever face
            // material the hair change left in place.
            ChangeMakeupColor(MakeupDNAType.MD_Pupil_Color, CustomColor.CustomToColor(dna_desc.Pupil_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Cheek_Color, CustomColor.CustomToColor(dna_desc.Cheek_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyebrows_Color, CustomColor.CustomToColor(dna_desc.Eyebrows_Color));
            ChangeMakeupColor(MakeupDNAType.MD_EyeShadows_Color, CustomColor.CustomToColor(dna_desc.EyeShadows_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyelash_Color, CustomColor.CustomToColor(dna_desc.Eyelash_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyeline_Color, CustomColor.CustomToColor(dna_desc.EyeLine_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Lip_Color, CustomColor.CustomToColor(dna_desc.Lip_Color));
        }

        /// <summary>
        /// Re-reads the description the hero keeps and reapplies it, which discards any values set
        /// since then but not saved there.
        /// </summary>
        public override void ReapplyDNA()
        {
            DNADescription dna_desc = _hero_ref.get().GetCustomizing().GetDNADescription();
            // false skips hair, so no head item is re-equipped. It also stops the loop _ChangeHair
            // would otherwise start by calling back here.
            this.SetDNADescription(dna_desc, false); // parts 세팅은 파츠 변경시 혹은 load시에만 적용시킨다..
        }

        /// <summary>
        /// 컬러 정보만 재적용합니다.
        /// </summary>
        public override void ReapplyColorDNA()
        {
            // Colors only, from the hero's stored description. Unlike SetDNADescription, hair
            // color is always included here.
            DNADescription dna_desc = _hero_ref.get().GetCustomizing().GetDNADescription();
            
            // 색 정보 수정
            ChangeMakeupColor(MakeupDNAType.MD_Skin_Color, CustomColor.CustomToColor(dna_desc.Skin_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Pupil_Color, CustomColor.CustomToColor(dna_desc.Pupil_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Cheek_Color, CustomColor.CustomToColor(dna_desc.Cheek_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyebrows_Color, CustomColor.CustomToColor(dna_desc.Eyebrows_Color));
            ChangeMakeupColor(MakeupDNAType.MD_EyeShadows_Color, CustomColor.CustomToColor(dna_desc.EyeShadows_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyelash_Color, CustomColor.CustomToColor(dna_desc.Eyelash_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Eyeline_Color, CustomColor.CustomToColor(dna_desc.EyeLine_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Lip_Color, CustomColor.CustomToColor(dna_desc.Lip_Color));
            ChangeMakeupColor(MakeupDNAType.MD_Hair_Color,CustomColor.CustomToColor(dna_desc.Hair_Color));
        }

        /// <summary>
        /// DNA값을 이용해서 소재의 인덱스값을 변경합니다.
        /// </summary>
        public override void ChangeMakeupDNA(MakeupDNAType t, int index, MeshData meshData = null)
        {
            if (_hero_ref == null)
            {
                return;
            }

            // Callers outside SetDNADescription may omit mesh data; the face's valid mesh data is
            // then looked up here.
            if (meshData == null)
            {
                meshData = _hero_ref.get()._meshRender.GetValidMeshData(MeshRender.eMeshType.Face);
            }

            if (meshData == null)
            {
                Logger.error("customizing meshdata is null");
                return;
            }

            // index는 0부터 시작하므로 -1을 부여한다.
            int real_index = index - 1; 
            // Stored indices start at 1, so 3 becomes 2. Zero or negative values clamp to 0, which
            // means 0 and 1 both pick the first entry.
            if (real_index < 0)
            {
                real_index = 0;
            }

            switch (t)
            {
                case MakeupDNAType.MD_Cheek_Index:
                    _SetCheekIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_Eyebrows_Index:
                    _SetEyeBrowsIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_Pupil_Index:
                    _SetPupilIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_EyeShadows_Index:
                    _SetEyeShadowIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_Eyeline_Index:
                    _SetEyelineIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_Lip_Index:
                    _SetLipIndex(real_index, meshData);
                    break;
                case MakeupDNAType.MD_Hair_Index:
                    _ChangeHair(real_index);
                    break;
                // Eyelash index and any other type fall through with no change.
                case MakeupDNAType.MD_Eyelash_Index:
                default: // 아직 사용하지 않습니다.
                    break;
            }
        }

        /// <summary>
        /// Finds the hero's hair options among resource infos whose GroupID matches a fixed picker
        /// entry and whose Owner is this hero's ID. It then takes the entry at index, swaps the
        /// face and neck materials that entry names, and equips its prefab as the default Head
        /// item.
        /// </summary>
        private void _ChangeHair(int index)
        {
            bool change_any_thing = false;

            if (Ref.check(_hero_ref))
            {
                PParamData_One.Data_CustomizingPickerInfo picker_data = PParam.Instance.GetData_CustomizingPickerInfo(191305);
                int hero_id = (int)_hero_ref.get().HeroID;
                var data = PParam.FindDataList<int, PParam3.PParamData_One.Data_CustomizingResourceInfo>(
                    PParam.Instance.GetAllData_CustomizingResourceInfo(),
                    x =>
                    {
                        if (x.GroupID == picker_data.ResourceGroupID && x.Owner == hero_id)
                        {
                            return true;
                        }
                        return false;
                    });
                if (data == null)
                    return;
                // An index past the filtered list leaves hair, materials and equipment unchanged.
                if (index >= data.Count)
                    return;
                string prefab_name = data[index].PrefabName;
                string face_material = data[index].OnFaceMaterialChanged;
                string neck_material = data[index].OnNeckMaterialChanged;

                // The non-short-circuit |= makes both the face and the neck material attempt their
                // change even when the first one succeeds.
                change_any_thing |= _ChangeMaterial(MeshRender.eMeshType.Face, face_material);
                change_any_thing |= _ChangeMaterial(MeshRender.eMeshType.Neck, neck_material);

                if (change_any_thing)
                {
                    // Makeup vectors and colors are material properties, so the newly assigned
                    // material needs the stored DNA written again.
                    ReapplyDNA();
                }
                
                // equip_picker에서 가져와서 장착합니다.
                EquipElementInfo info = new EquipElementInfo()
                {
                    prefabName = prefab_name,
                    prefabNameEX = string.Empty,
                    prefabNameEX2 = string.Empty,
                    equipType = DisplayEquipType.Head,
                    elementID = (int)Account.Instance.CurrentHeroID,
                    isDefaultItem = true
                };
                // The empty callback means nothing runs after equipping; false is passed as
                // ItemHelper.equipItem's third argument.
                ItemHelper.equipItem(_hero_ref, info, false, () => { });
            }
        }

        /// <summary>
        /// Returns true only when a material name is given, FaceMaterialContainer finds it, and it
        /// differs from the mesh's current material. Only then is the material swapped.
        /// </summary>
        private bool _ChangeMaterial(MeshRender.eMeshType mesh_type, string comp_material)
        {
            bool is_change = false;

            if (!string.IsNullOrEmpty(comp_material))
            {
                Material material = FaceMaterialContainer.Instance.GetMaterial(comp_material);
                if (material != null && !_hero_ref.get().IsSameMaterial(mesh_type, material))
                {
                    _hero_ref.get().ChangeMaterial(mesh_type, material);

                    is_change = true;
                }
            }

            return is_change;
        }

        /// <summary>
        /// CheekPaint 소재를 변경합니다.
        /// </summary>
        private void _SetCheekIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 3; others are ignored. y = 0.5 - 0.25 × index, so the indices
            // give 0.5, 0.25, 0 and -0.25, while x stays 0.5.
            if (index > 3 || index < 0) return;

            float paint_type = 0.5f;

            float brightness = 0.5f + -0.25f * index;

            meshData.SetVector("_Cheek", new Vector4(paint_type, brightness, 0.5f, 0));
        }

        /// <summary>
        /// EyeBrows 소재를 변경합니다.
        /// </summary>
        private void _SetEyeBrowsIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 7. y = -0.0625 × index, running from 0 down to -0.4375 at
            // index 7.
            if (index > 7 || index < 0) return;
            float brush_type = 0.25f;

            float brush_brightness = -0.0625f * (index);
            meshData.SetVector("_Eye_Brow_Vector4", new Vector4(brush_type, brush_brightness, 0.5f, 0));
        }

        /// <summary>
        /// 아이볼 소재를 변경합니다.
        /// </summary>
        private void _SetPupilIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 15. Indices 8 and up move x from 0.375 to 0.5 and reuse the
            // same eight y steps. Example: index 10 gives x 0.5 and y 0.5 - 0.125 × 2 = 0.25.
            if (index > 15 || index < 0) return;
            float iris_type = 0.375f;

            if (index >= 8)
            {
                iris_type += 0.125f;
            }

            float brightness = 0.5f + -0.125f * (index % 8);

            meshData.SetVector("_EyeBall_Vector4", new Vector4(iris_type, brightness, 0.5f, 0));
        }

        /// <summary>
        /// EyeShadow 소재를 변경합니다. 
        /// </summary>
        private void _SetEyeShadowIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 4, giving y of 0.5, 0.375, 0.25, 0.125 and 0.
            if (index > 4 || index < 0) return;

            float shadow_type = 0.25f;

            float brightness = 0.5f + -0.125f * (index);

            meshData.SetVector("_Eye_Shadow", new Vector4(shadow_type, brightness, 0.5f, 0));
        }

        /// <summary>
        /// Eyeline 소재를 변경합니다.
        /// </summary>
        private void _SetEyelineIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 6, with y running from 0.5 down to -0.25 and x fixed at 0.
            if (index > 6 || index < 0) return;
            float lines_type = 0.0f;

            float brightness = 0.5f + -0.125f * (index);

            meshData.SetVector("_Eye_Lines", new Vector4(lines_type, brightness, 0.5f, 0));
        }

        /// <summary>
        /// Lip 소재를 변경합니다.
        /// </summary>
        private void _SetLipIndex(int index, MeshData meshData)
        {
            // Valid indices are 0 to 3. Integer index / 2 picks x and index % 2 picks y.
            if (index > 3 || index < 0) return;
            float lip_type = (-0.1875f) + (0.125f * (index / 2));

            // Example: index 3 gives x = -0.1875 + 0.125 = -0.0625 and y = -0.015625 - 0.0625 =
            // -0.078125.
            float paint_brightness = (-0.015625f) + (-0.0625f * (index % 2));
            meshData.SetVector("_Lip", new Vector4(lip_type, paint_brightness, 0.5f, 0));
        }

        /// <summary>
        /// 인덱스를 이용해서 소재의 컬러값을 변경합니다.
        /// </summary>
        public override void ChangeMakeupColor(MakeupDNAType t, Color c)
        {
            // Skin and hair colors go through the hero's MeshRender, while the other colors are
            // written by property name into the face mesh data.
            if (_hero_ref == null)
            {
                return;
            }

            MeshRender mesh_ref = _hero_ref.get()._meshRender;
            MeshData meshdata = mesh_ref.GetValidMeshData(MeshRender.eMeshType.Face);
            // The check runs before the switch, so without face mesh data even skin and hair color
            // are not applied.
            if (meshdata == null)
            {
                Logger.error("none face material");
                return;
            }

            switch (t)
            {
                case MakeupDNAType.MD_Skin_Color:
                    mesh_ref.ChangeSkinColor(c);
                    break;
                case MakeupDNAType.MD_Pupil_Color:
                    meshdata.ChangeColor("_EyeBallColor", c);
                    break;
                case MakeupDNAType.MD_Cheek_Color:
                    meshdata.ChangeColor("_Cheek_Color", c);
                    break;
                case MakeupDNAType.MD_Eyebrows_Color:
                    meshdata.ChangeColor("_Eye_Brow_Color", c);
                    break;
                case MakeupDNAType.MD_EyeShadows_Color:
                    meshdata.ChangeColor("_Eye_Shadow_Color", c);
                    break;
                case MakeupDNAType.MD_Eyelash_Color:
                    meshdata.ChangeColor("_Eye_Lashes_Color", c);
                    break;
                case MakeupDNAType.MD_Eyeline_Color:
                    meshdata.ChangeColor("_Eye_Line_Color", c);
                    break;
                case MakeupDNAType.MD_Lip_Color:
                    meshdata.ChangeColor("_Lip_Color", c);
                    break;
                case MakeupDNAType.MD_Hair_Color:
                    // Hair color is set twice: once as the hair color and once on the hair parts.
                    mesh_ref.SetHairColor(c);
                    mesh_ref.ChangeHairPartsColor(c);
                    break;
            }
        }
    }
}
