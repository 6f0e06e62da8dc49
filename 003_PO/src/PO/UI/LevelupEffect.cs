/*
 * Builds the level-up and stat-change displays at Awake and plays the level-up banner on demand.
 * Awake sets the NGUI_UI layer, takes both containers from UIPrefabContainer, parents them under
 * this object and starts them hidden. Each Show method activates the container, lets it configure
 * itself, restarts the Levelup_01 animation from the beginning, and schedules a 2-second timer
 * that hides the container again.
 */
using UnityEngine;

namespace PO.UI
{
    public class LevelupEffect : MonoBehaviour
    {
        private LevelupContainer _levelupContainer;
        private WigChangeStatContainer _wigChangeStat;

        private void Awake()
        {
            NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("NGUI_UI"));

            GameObject levelupContainerPrefab = SingletonMB<UIPrefabContainer>.Instance.getPrefab(LevelupContainer.PrefabName);
            // If the prefab is missing, _levelupContainer stays null and the Show methods cannot
            // run.
            if(levelupContainerPrefab != null)
            {
                levelupContainerPrefab.transform.parent = transform;
                _levelupContainer = levelupContainerPrefab.GetComponent<LevelupContainer>();

                UIPanel panel = levelupContainerPrefab.GetComponent<UIPanel>();
                if(panel != null)
                {
                    panel.depth = 1010;
                }

                // The container starts hidden; the Show methods activate it.
                levelupContainerPrefab.SetActive(false);
            }
            
            var changeStatPrefab = SingletonMB<UIPrefabContainer>.Instance.getPrefab("UIPrefab_ChangeStatContainer");
            if (changeStatPrefab != null)
            {
                changeStatPrefab.transform.parent = this.transform;

                _wigChangeStat = changeStatPrefab.GetComponent<WigChangeStatContainer>();
                // The stat-change container starts hidden; callers reach it through GetChangeStat.
                _wigChangeStat.Hide();
            }
        }

        public void Clear()
        {

        }

        public WigChangeStatContainer GetChangeStat()
        {
            return _wigChangeStat;
        }

        public void ShowLevelup()
        {
            // The container is activated before playing, since an Animator on an inactive object
            // does not play.
            _levelupContainer.gameObject.SetActive(true);
            _levelupContainer.ShowLevelup();

            Animator anim = _levelupContainer.gameObject.GetComponent<Animator>();
            int hash = Animator.StringToHash("Levelup_01");
            // Layer 0 at fixed time 0 restarts the state from its start, so a repeated call
            // replays the animation from the beginning.
            anim.PlayInFixedTime(hash, 0, 0.0f);
            
            // Hides the container two seconds after this call.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2f, _HideLevelupContainer);
        }

        // Note. 각성 레벨이 추가 되면서 추가
        public void ShowAwakenLevelup()
        {
            _levelupContainer.gameObject.SetActive(true);
            _levelupContainer.ShowAwakenLevelup();

            Animator anim = _levelupContainer.gameObject.GetComponent<Animator>();
            int hash = Animator.StringToHash("Levelup_01");
            anim.PlayInFixedTime(hash, 0, 0.0f);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2f, _HideLevelupContainer);
        }
        
        private void _HideLevelupContainer()
        {
            // 말했듯이, HideSingletonMB<CoroutineDelegate>는 DontDestoryOnLoad대상이 아님.
            // 때문에 유니티의 Destory 명령에 의해 파기 될수 있엉. 그때문에 null체크를 했엉.
            if(_levelupContainer != null)
            {
                _levelupContainer.gameObject.SetActive(false);
            }
            else
            {
                Logger.error("LevelupEffect의 _levelupContainer가 null 이다!!!");
            }
        }
    }
}
