using JsonFx.Json;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    /// <summary>
    /// 날개의 애니메이션 파일을 관리. 캐릭터의 애니메이션에 해당되는 날개의 에니메이션을 받아옴.
    /// 날개의 애니메이션이 될 수없는 액션에 null(혹은 빈 string)을 반환해서 빈 액션 처리로 역할.
    /// </summary>
    class WingAnimationData
    {
        private Dictionary<string, string> _wingAniData = new Dictionary<string, string>();

        public WingAnimationData()
        {
        }

        public string GetWingAniName(string charAni_name)
        {
            string ret = string.Empty;
            // If the key is missing, TryGetValue sets ret to null, not string.Empty. A null result
            // means the wing has no animation for this action.
            _wingAniData.TryGetValue(charAni_name, out ret);
            return ret;
        }

        public void ResetWingAnimationData(string filename)
        {
            // Load data
            string path = string.Format("GameData/WingAnimationInfo/{0}", filename);
            var obj = SingletonMB<ResourceManager>.Instance.Load(path, false);
            var jsonString = obj as TextAsset;

            if(jsonString == null)
            {
                Logger.error("JSON file was not fount : {0}", filename);
                return;
            }

            // Deserialize
            Dictionary<string, object> jsonDic = null;
            try
            {
                jsonDic = JsonReader.Deserialize<Dictionary<string, object>>(jsonString.text);
            }
            catch (Exception e)
            {
                Logger.error("Json 파일형식이 잘못되었다.  파일이름:{0} / e:{1}", filename, e);
            }

            // Low data don't have data of some animation
            _wingAniData.Clear();
            if (jsonDic == null)
                return;

            foreach (var element in jsonDic)
            {
                // Every value must be a string. Any other JSON value type makes this cast throw,
                // and a duplicate key throws too.
                _wingAniData.Add(element.Key, (string)element.Value);
            }
        }
    }
}
