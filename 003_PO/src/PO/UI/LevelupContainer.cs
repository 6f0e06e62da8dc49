/*
 * Shows the level-up banner in one of two forms: the normal banner with two images plus either the
 * regular or the beyond-level effect, or the awakening banner with a single image. Each Show
 * method first hides every piece through _Clear. It then loads one localized texture into all
 * three images and sizes them for the current language. Finally it enables only the pieces it
 * needs and points the effect's RenderQueueModifier at the image it should render against.
 */
using UnityEngine;

namespace PO.UI
{
    public class LevelupContainer : MonoBehaviour
    {
        [SerializeField] UITexture _textureLevelup_img_2 = null;
        [SerializeField] UITexture _textureLevelup_img_1 = null;
        [SerializeField] UITexture _textureAwakenLevelup_img = null;
        [SerializeField] GameObject _objLevelupFX = null;
        [SerializeField] GameObject _objBeyondLevelupFX = null;

        /// <summary>
        /// Image widths chosen per language in _SetResultTextWidth; the awakening image and the
        /// normal images have separate sets.
        /// </summary>
        private const int BASE_AWAKE_LEVELUP_WIDTH = 406;
        private const int AWAKE_LEVELUP_WIDTH_TYPE1 = 460;
        private const int AWAKE_LEVELUP_WIDTH_TYPE2 = 500;
        private const int AWAKE_LEVELUP_WIDTH_TYPE3 = 520;

        private const int BASE_LEVELUP_WIDTH = 350;
        private const int LEVELUP_WIDTH_TYPE1 = 380;
        private const int LEVELUP_WIDTH_TYPE2 = 420;

        public const string PrefabName = "UIPrefab_LevelupContainer";

        public void ShowLevelup()
        {
            // Clearing first means switching between the normal and the awakening banner leaves
            // nothing from the previous one visible.
            _Clear();
            _InitTexture();

            _textureLevelup_img_2.gameObject.SetActive(true);
            _textureLevelup_img_1.gameObject.SetActive(true);

            var dicExpTable = PParam.Instance.GetAllData_ExpTable();
            // A level above the number of exp table entries counts as beyond the table, e.g. with
            // 100 entries, level 101 gets the beyond effect and level 100 the regular one.
            if(Singleton<Account>.Instance.CurrentHeroData.Level > dicExpTable.Count)
            {
                _objLevelupFX.gameObject.SetActive(false);
                _objBeyondLevelupFX.gameObject.SetActive(true);
            }
            else
            {
                _objLevelupFX.gameObject.SetActive(true);
                _objBeyondLevelupFX.gameObject.SetActive(false);
            }
            // The modifier target is set even when the regular effect was just hidden.
            _objLevelupFX.GetComponent<RenderQueueModifier>().m_target = _textureLevelup_img_2;
        }

        // Note. 각성 레벨이 추가 되면서 추가
        public void ShowAwakenLevelup()
        {
            _Clear();
            _InitTexture();

            _textureAwakenLevelup_img.gameObject.SetActive(true);

            _objLevelupFX.gameObject.SetActive(true);
            _objLevelupFX.GetComponent<RenderQueueModifier>().m_target = _textureAwakenLevelup_img;
        }

        private void _Clear()
        {
            _textureLevelup_img_2.gameObject.SetActive(false);
            _textureLevelup_img_1.gameObject.SetActive(false);

            // Note. 각성 레벨이 추가 되면서 추가
            _textureAwakenLevelup_img.gameObject.SetActive(false);

            _objLevelupFX.gameObject.SetActive(false);
            _objBeyondLevelupFX.gameObject.SetActive(false);
        }

        private void _InitTexture()
        {
            // When no localized name comes back, the images keep whatever textures they had, but
            // widths are still applied.
            string localization = Utility.GetResourceLocalizationString(757496);

            if (localization != null)
            {
                // All three images use the same texture, looked up by the same name.
                _textureAwakenLevelup_img.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(localization);
                _textureLevelup_img_1.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(localization);
                _textureLevelup_img_2.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(localization);
            }

            _SetResultTextWidth();
        }

        private void _SetResultTextWidth()
        {
            // Russian gets 500 and 420, German gets 460 and 380, and every other language gets 406
            // and 350, for the awakening and normal images respectively.
            switch (Options.GetLanguageType())
            {
                case PParam3.PParamData_One.LanguageType.LT_Russian:
                    _textureAwakenLevelup_img.width = AWAKE_LEVELUP_WIDTH_TYPE2;
                    _textureLevelup_img_1.width = LEVELUP_WIDTH_TYPE2;
                    _textureLevelup_img_2.width = LEVELUP_WIDTH_TYPE2;
                    break;
                case PParam3.PParamData_One.LanguageType.LT_German:
                    _textureAwakenLevelup_img.width = AWAKE_LEVELUP_WIDTH_TYPE1;
                    _textureLevelup_img_1.width = LEVELUP_WIDTH_TYPE1;
                    _textureLevelup_img_2.width = LEVELUP_WIDTH_TYPE1;
                    break;
                default:
                    _textureAwakenLevelup_img.width = BASE_AWAKE_LEVELUP_WIDTH;
                    _textureLevelup_img_1.width = BASE_LEVELUP_WIDTH;
                    _textureLevelup_img_2.width = BASE_LEVELUP_WIDTH;
                    break;
            }
        }
    }
}
