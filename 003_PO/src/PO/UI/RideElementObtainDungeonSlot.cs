/*
 * Shows one dungeon where a ride element can be obtained, with its name, a thumbnail, a difficulty
 * marker and a selection highlight. Init looks up the dungeon info and greys the thumbnail when
 * the main hero's level cannot enter the dungeon. It also resolves the story dungeon list entry so
 * the slot can show which difficulty this dungeon id is. It keeps the list index and dungeon id,
 * which OpenDungeonWindow passes on when it navigates to the story dungeon-select window.
 */
using UnityEngine;

namespace PO.UI
{
    public class RideElementObtainDungeonSlot : MonoBehaviour
    {
        [SerializeField]
        private UITexture _thumbnail;

        [SerializeField]
        private UILabel _name;

        [SerializeField]
        private UILabel _grade;
        
        [SerializeField]
        private GameObject _select;
        
        [SerializeField]
        private GameObject _normalGradeObject;

        [SerializeField]
        private GameObject _nightmareGradeObject;
        
        [SerializeField]
        private GameObject _hellGradeObject;
        
        private int _index;
        
        private int _storyDungeonListID;

        private int _dungeonInfoID;
        
        private WinRideEssenceItem _parentWindow;

        private void Awake()
        {
        	ButtonHandler.Click(gameObject, _ => _Click());
        }

        private void OnDisable()
        {

        }

        public void Init(WinRideEssenceItem parentWindow, int index, int dungeonInfoID, bool isSelected)
        {
            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonInfoID);
            
            _dungeonInfoID = dungeonInfoID;
            _parentWindow = parentWindow;
            _index = index;
            
            _name.text = StringTable.GetString(dungeonInfo.Name);

            Texture2D te = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
            _thumbnail.mainTexture = te; 
            
            // The entry check uses the main hero's current level, and a failed check only greys
            // the thumbnail.
            bool canIn = Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck(
                (PParam3.PParamData_One._ID_DungeonInfo)dungeonInfoID,
                SingletonMB<World>.Instance.getMainHero().get().getLevel());

            _thumbnail.SetGray(false == canIn);

            var dungeonData = PParam.GetStoryDungeonListByDungeonInfoID(dungeonInfoID);
            // The story list index is kept so navigation can open the matching story entry
            // together with this dungeon id.
            _storyDungeonListID = dungeonData.Index;

            // Each difficulty marker turns on only when its field in the story list entry equals
            // this dungeon id. If no field matches, all three stay hidden.
            _normalGradeObject.SetActive(dungeonData.Normal == dungeonInfoID);
            _nightmareGradeObject.SetActive(dungeonData.Nightmare == dungeonInfoID);
            _hellGradeObject.SetActive(dungeonData.Hell == dungeonInfoID);
            
            Select(isSelected);
        }
        
        private void _ClickedOpenDungeonButton()
        {
            Singleton<Manager>.Instance.GoToWindow(WinID.Story, WinID.DungeonSelectAdventure, _storyDungeonListID, _dungeonInfoID);
        }

        private void _Click()
        {
        }


        public void Select(bool isSelect)
        {
            _select.SetActive(isSelect);
        }

        public void OpenDungeonWindow()
        {
            // Opens the adventure dungeon-select window from the Story window, passing the stored
            // list index and dungeon id.
            Singleton<Manager>.Instance.GoToWindow(WinID.Story, WinID.DungeonSelectAdventure, _storyDungeonListID, _dungeonInfoID);
        }
    }
}
