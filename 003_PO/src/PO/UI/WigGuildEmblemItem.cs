/*
 * Displays one selectable emblem: its name, its list image, and a lock overlay with the required
 * guild level when the player's guild is below that level.
 */
using System.Text;
using PParam3;
using UnityEngine;


namespace PO.UI
{
    class WigGuildEmblemItem : Widget
    {
        [SerializeField]
        private UITexture _imgEmblem;
        [SerializeField]
        private UILabel _lblEmblemName;
        [SerializeField]
        private GameObject _lockState;
        [SerializeField]
        private UILabel _lblReqLevel;

        public WigGuildEmblemItem() : base(UpdateType.None)
        {
        }

        public void SetData(PParamData_One.Data_GuildEmblemInfo emblemInfo)
        {
            _lblEmblemName.text = emblemInfo.EmblemName;
            _imgEmblem.mainTexture = ResourceManager.Instance.GetIcon(emblemInfo.EmbleListmImage);

            // The lock is hidden first so that only the level check decides it. For example, at
            // guild level 3 with ReqGuildLv 5, the lock shows red text made of the level word and
            // 5.
            _lockState.SetActive(false);
            if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel < emblemInfo.ReqGuildLv)
            {
                _lockState.SetActive(true);

                string levelText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LEVEL);
                _lblReqLevel.text = string.Format("[fe5d5d]{0} {1}[-]", levelText, emblemInfo.ReqGuildLv);
            }
        }
    }
}
