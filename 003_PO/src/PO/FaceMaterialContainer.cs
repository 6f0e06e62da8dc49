/*
 * Loads the face and neck materials named in the customizing resource data into one list, so they
 * can be looked up by name later. Init filters that table for entries naming a face or neck
 * material and gathers the distinct names. It resolves each name by trying a fixed set of folders
 * in order and keeps the first that exists. GetMaterial then scans the loaded list for an exact
 * name match, so Init must run before any lookup. A second Init appends again, because the list is
 * never cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using System.IO;
using static PParam3.PParamData_One;

namespace PO
{
	/// <summary>
	/// Projector에 들어갈 얼굴 표정 용 머티리얼을 관리
	/// </summary>
	public class FaceMaterialContainer : SingletonMB<FaceMaterialContainer>
	{       
        /// <summary>
        /// Init adds to this list without creating it, so it depends on Unity's serializer having
        /// given the field a list.
        /// </summary>
        [SerializeField] [ShowOnly] 
        private List<Material> _materials = null;

        /// <summary>
        /// 사용할 머티리얼이 있는 폴더들
        /// </summary>
        readonly List<string> MATERIAL_PATH_LIST = new List<string>() {
                "Items/Prefabs/Warrior/FaceMaterial",
                "Items/Prefabs/Gunslinger/FaceMaterial",
                "Items/Prefabs/Assassin/FaceMaterial",
                "Items/Prefabs/Mage/FaceMaterial",
            };

	    //===============================================================================
		//  Init Interface
	    //===============================================================================
        private void Start()
        {
        }
        
        public void Init()
        {
            if (PParam.Instance == null)
                Logger.error("FaceMaterialContainer Init() : PParam.Instance is null");

            List<Data_CustomizingResourceInfo> __customizing_resource_info_list = PParam.FindDataList<int, Data_CustomizingResourceInfo>(
                PParam.Instance.GetAllData_CustomizingResourceInfo(), 
                (__info_data) => 
                {
                    // An entry qualifies when its face name is non-null and either the face name
                    // or the neck name has at least one character.
                    return __info_data.OnFaceMaterialChanged != null && (__info_data.OnFaceMaterialChanged.Length > 0 || __info_data.OnNeckMaterialChanged.Length > 0);
                });

            if(__customizing_resource_info_list == null)
            {
                Logger.error("FaceMaterialContainer.Init() PParam CustomizingResourceInfo 데이터를 얻어오지 못함");
                return;
            }

            List<string> __unique_material_name_list = new List<string>();
            // The Contains checks keep each name once even when many entries share it, so each
            // material is loaded at most once per Init call.
            foreach (Data_CustomizingResourceInfo cData in __customizing_resource_info_list)
            {
                if (__unique_material_name_list.Contains(cData.OnFaceMaterialChanged) == false)
                    __unique_material_name_list.Add(cData.OnFaceMaterialChanged);
                if (__unique_material_name_list.Contains(cData.OnNeckMaterialChanged) == false)
                    __unique_material_name_list.Add(cData.OnNeckMaterialChanged);
            }

            // A name found in no folder resolves to null and is skipped, so _materials can end up
            // shorter than the name list.
            foreach (string cMaterialName in __unique_material_name_list)
            {
                Material __material = _GetMaterial_InPath(cMaterialName);
                if (__material != null)
                {
                    _materials.Add(__material);
                }
            }
        }

        /// <summary>
        /// 경로에 존재하는 Material을 찾아서 가져옴
        /// </summary>
        Material _GetMaterial_InPath(string material_name)
        {
            // Folders are tried in list order and the first folder holding a loadable material
            // wins, so a name present under two class folders resolves to the earlier one.
            foreach (string __material_path in MATERIAL_PATH_LIST)
            {
                string __path = Path.Combine(__material_path, material_name);
                // Path.Combine uses a backslash separator on Windows, so separators are normalized
                // to forward slashes before the existence check.
                __path = __path.Replace('\\', '/');

                if (ResourceManager.Instance.IsExist(__path))
                {
                    // The load takes the folder and the name as separate arguments, while the
                    // existence check above uses the joined path.
                    Material __material = ResourceManager.Instance.Load(__material_path, material_name, false) as Material;
                    if (__material != null)
                        return __material;
                }
            }

            return null;
        }

        /// <summary>
        /// 이름에 해당하는 얼굴 머티리얼을 가져옴
        /// </summary>
        public Material GetMaterial(string change_face_material)
        {
            // A linear scan with case-sensitive ordinal comparison. It returns null when no loaded
            // material has exactly that name, which includes every call made before Init.
            for(int i = 0; i < _materials.Count; ++i)
            {
                if (_materials[i].name.Equals(change_face_material))
                    return _materials[i];
            }

            return null;
        }
    }
}
