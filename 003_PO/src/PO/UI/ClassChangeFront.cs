/*
 * Shows a class-change effect with a name and description label that lasts for a single fade:
 * Start hides the panel and hooks the TweenAlpha finish, and when the tween ends the callback is
 * unhooked and the whole object destroyed.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
    // 캐릭터 정보창 전직 이펙트
    public class ClassChangeFront : MonoBehaviour
    {
        [SerializeField]
        private UILabel _label_ClassName;
        [SerializeField]
        private UILabel _label_ClassDesc;

        private TweenAlpha _alphaTween;

        // Use this for initialization
        void Start()
        {
            gameObject.GetComponent<UIPanel>().alpha = 0;
            _alphaTween = gameObject.GetComponent<TweenAlpha>();
            _alphaTween.SetOnFinished(_TweenFinish);
        }
        public void SetName(string name)
        {
            _label_ClassName.text = name;
        }
        public void SetDesc(string desc)
        {
            _label_ClassDesc.text = desc;
        }
        void _TweenFinish()
        {
            _alphaTween.RemoveOnFinished(new EventDelegate(_TweenFinish));
            Destroy(gameObject);
        }
    }
}
