/*
 * Holds one quick slot of the skill edit view: the slot id is fixed in the inspector, while setup
 * assigns the skill id and loads its icon by name.
 */
using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;
namespace PO.UI {
    public class SkillQuickslotEditItem : MonoBehaviour {

        public QuickslotID SlotID {
            get { return slotID; }
        }

        public _ID_Skill SkillID { get; private set; }
        [SerializeField]
        private QuickslotID slotID = QuickslotID.None;
        [SerializeField]
        private UITexture iconTexture;

        public void setup(_ID_Skill skill_id, string icon_name) {
            SkillID = skill_id;

            Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(icon_name);
            iconTexture.mainTexture = tex;
        }
    }
}
