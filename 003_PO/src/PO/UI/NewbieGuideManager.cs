/*
 * Drives the set of newbie guides. Init builds six guide objects, calls Init on each one whose
 * CheckActiveCondition passes, and keeps those for ticking. The Updater-driven update then ticks
 * only the kept guides. A guide that reports IsActiveGuide false after its Update is deactivated
 * and dropped from both lists. Once none remain, the GameObject switches itself off, and through
 * OnDisable that stops it in the Updater. Init must run before ticking has anything to do.
 */
using PO;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    class NewbieGuideManager : SingletonMB<NewbieGuideManager>, IUpdateListener
    {
        public UpdateType UpdateType { get; set; }

        private List<NewbieGuide> _newbieGuideList = new List<NewbieGuide>();
        private List<NewbieGuide> _newbieGuideUpdateList = new List<NewbieGuide>();
        /// <summary>
        /// Collects the guides that turned inactive during one update pass; it is emptied at the
        /// end of every pass.
        /// </summary>
        private List<NewbieGuide> _reservedRemoveList = new List<NewbieGuide>();

        public NewbieGuideManager()
        {
            this.UpdateType = PO.UpdateType.Update;
        }

        /// <summary>
        /// Registration follows the Unity lifecycle: added on enable, started on Start, stopped on
        /// disable and removed on destroy.
        /// </summary>
        void OnEnable()
        {
            Singleton<Updater>.Instance.Add(this);
        }

        void Start()
        {
            Singleton<Updater>.Instance.Start(this);
        }

        void OnDisable()
        {
            Singleton<Updater>.Instance.Stop(this);
        }

        void OnDestroy()
        {
            Singleton<Updater>.Instance.Remove(this);
        }

        public void Init()
        {
            // Clearing first lets Init be called again without duplicating guides.
            _newbieGuideList.Clear();
            _newbieGuideUpdateList.Clear();

            _newbieGuideList.Add(new NewbieGuide_UsePotion());
            _newbieGuideList.Add(new NewbieGuide_RecommandItem());
            _newbieGuideList.Add(new NewbieGuide_QuestHelper());
            _newbieGuideList.Add(new NewbieGuide_Quest());
            _newbieGuideList.Add(new NewbieGuide_StoryDungeon());
            _newbieGuideList.Add(new NewbieGuide_InDungeon());

            for (int i = 0; i < _newbieGuideList.Count; i++)
            {
                if (_newbieGuideList[i].CheckActiveCondition())
                {
                    _newbieGuideList[i].Init();
                    _newbieGuideUpdateList.Add(_newbieGuideList[i]);
                }
            }
        }

        public void update(float elapsed_time)
        {
            // With no guide left, the object deactivates itself, and the loops below then do
            // nothing for this pass.
            if (_newbieGuideUpdateList.Count <= 0)
            {
                gameObject.SetActive(false);
            }
            for (int i = 0; i < _newbieGuideUpdateList.Count; i++)
            {
                _newbieGuideUpdateList[i].Update(elapsed_time);

                if (!_newbieGuideUpdateList[i].IsActiveGuide)
                {
                    _reservedRemoveList.Add(_newbieGuideUpdateList[i]);
                }
            }

            // Removal waits for this second loop because removing inside the index loop above
            // would shift the list and skip the next guide.
            for (int i = 0; i < _reservedRemoveList.Count; i++)
            {
                _reservedRemoveList[i].DeactiveNewbieGuide();
                _newbieGuideList.Remove(_reservedRemoveList[i]);
                _newbieGuideUpdateList.Remove(_reservedRemoveList[i]);
            }
            _reservedRemoveList.Clear();
        }

        public void lateUpdate(float elapsed_time) { }
        public void fixedUpdate(float elapsed_time) { }
    }
}
