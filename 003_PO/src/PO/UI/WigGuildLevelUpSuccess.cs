/*
 * Shows the guild level-up result. Init registers with the escape manager, removes old rows, draws
 * the guild emblem and adds one row per stat comparing the previous level with the current one,
 * then replays the emblem effect. The OK button, the escape key and the window-close notification
 * all end in _Close. _Close releases the escape registration and hides the effect and the panel.
 * Init must have run before any close path, because _Close uses the registration stored by Init.
 */
using Shared;
using PO;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    internal class WigGuildLevelUpSuccess : Widget, IEscapeKeyListener
    {

        [SerializeField]
        private UIWidget _uiWidgetEmblem;
        [SerializeField]
        private UITexture _texEmblem;
        [SerializeField]
        private UITexture _texEmblemBg;
        [SerializeField]
        private UIGrid _grid;
        [SerializeField]
        private GameObject _wigGuildLevelUpGridItem;
        [SerializeField]
        private GameObject _btnOk;
        /// <summary>
        /// Created once in Awake, parented to this transform and placed at the emblem widget's
        /// position.
        /// </summary>
        private GameObject _fxEmblem;

        /// <summary>
        /// Set by Init and released in _Close.
        /// </summary>
        private EscapeListenerInfo _escape_info;

        public WigGuildLevelUpSuccess() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            if (_fxEmblem == null)
            {
                _fxEmblem = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_LevelUp_Guild", this.transform, this._texEmblem);
                _fxEmblem.transform.position = _uiWidgetEmblem.transform.position;
                _fxEmblem.SetActive(false);
            }
            ButtonHandler.Click(_btnOk, delegate (ButtonHandler buttonHandler)
            {              
                _Close();
            });
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            _Close();
        }

        public void Init()
        {
            _escape_info =  World.Instance.EscapeManager.AddListner(this);
            gameObject.SetActive(true);
            _ClearGrid();
            _SetData();
            // Turning the effect off and then on replays it even if it was still active from an
            // earlier showing.
            _fxEmblem.SetActive(false);
            _fxEmblem.SetActive(true);
        }

        private void _ClearGrid()
        {
            // Children are deactivated as well, because Destroy only takes effect at the end of
            // the frame.
            var childern = _grid.GetChildList();
            for(int i =0; i < childern.Count; i ++)
            {
                childern[i].gameObject.SetActive(false);
                Destroy(childern[i].gameObject);
            }
        }

        private void _SetData()
        {
            _SetEmblem(Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemSymbol, Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemBackground); 
            _SetGuildData();
        }

        private void _SetGuildData()
        {
            int curLevel = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel;
            // Example: at guild level 5 the rows compare level 4 data with level 5 data.
            int preLevel = curLevel - 1;
            PParamData_One.Data_GuildLevelInfo cur = PParam.Instance.GetData_GuildLevelInfo(curLevel);
            PParamData_One.Data_GuildLevelInfo pre = PParam.Instance.GetData_GuildLevelInfo(preLevel);
            _AddGridItem(StringTable.GetString(194507), preLevel.ToString(), curLevel.ToString());
            _AddGridItem(StringTable.GetString(740346), pre.MaxGuildMember.ToString(), cur.MaxGuildMember.ToString());
            _AddGridItem(StringTable.GetString(740347), pre.MaxGuildPower.ToString(), cur.MaxGuildPower.ToString());
            // Below level 11 the fourth row shows GuildSkillLevel. From 11 on it shows Level minus
            // 10. At level 12 that row reads 1 then 2, from pre.Level 11 and cur.Level 12.
            if (curLevel < 11)
            {
                _AddGridItem(StringTable.GetString(740382), pre.GuildSkillLevel.ToString(), cur.GuildSkillLevel.ToString());
            }
            else
            {
                _AddGridItem(StringTable.GetString(872957), (pre.Level - 10).ToString(), (cur.Level - 10).ToString());
            }
            // Reposition lays out the rows that were just added under the grid.
            _grid.Reposition();

        }
        private void _SetEmblem(int emblemSymbol, int emblemBackground)
        {
            PParamData_One.Data_GuildEmblemInfo guildEmblem = PParam.Instance.GetData_GuildEmblemInfo(emblemSymbol);
            if (guildEmblem != null)
            {
                _texEmblem.enabled = true;
                _texEmblem.mainTexture = ResourceManager.Instance.GetIcon(guildEmblem.EmblemImage);
            }
            else
            {
                _texEmblem.enabled = false;
                Logger.error("길드엠블럼을 데이타를 찾을수 없다. emblemSymbol:{0}", emblemSymbol);
            }

            // A background of 0 hides the background texture and skips the lookup.
            if (emblemBackground == 0)
            {
                _texEmblemBg.gameObject.SetActive(false);
                return;
            }
            _texEmblemBg.gameObject.SetActive(true);

            guildEmblem = PParam.Instance.GetData_GuildEmblemInfo(emblemBackground);
            if (guildEmblem != null)
            {
                _texEmblemBg.enabled = true;
                _texEmblemBg.mainTexture = ResourceManager.Instance.GetIcon(guildEmblem.EmblemImage);
            }
            else
            {
                _texEmblemBg.enabled = false;
                Logger.error("길드엠블럼을 데이타를 찾을수 없다. emblemBackground:{0}", emblemBackground);
            }

        }

        private void _AddGridItem(string left, string center, string right)
        {
            // Each row is a fresh clone of the template. It is activated explicitly and parented
            // with worldPositionStays false, so it takes the grid's local space.
            GameObject go = GameObject.Instantiate(_wigGuildLevelUpGridItem);
            go.SetActive(true);
            go.GetComponent<WigGuildLevelUpGridItem>().SetData(left, center, right);
            go.transform.SetParent(_grid.transform, false);
        }
        private void _Close()
        {
            _escape_info.Release();
            _fxEmblem.SetActive(false);
            gameObject.SetActive(false);
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }
    }   
}
