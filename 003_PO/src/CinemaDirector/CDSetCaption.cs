/*
 * A cutscene actor action that shows a caption on the first actor's UGUI Text or NGUI UILabel, but
 * only for the languages in _LanguageList. Start hides the actor and clears its text. Trigger
 * shows it and sets the text from the cutscene string table by _cutsceneTextID, falling back to
 * _text. End and Stop hide it again unless an earlier trigger was rejected.
 */
using System.Collections.Generic;
using CinemaDirector;
using UnityEngine;
using PParam3;
using PO;
using PO.UI;
using UnityEngine.UI;

namespace CinemaDirector
{
    // Value	: A string value shown in the scene
    /// <summary>
    /// Change the string value of a GameObject's caption label.
    /// 컷씬에 보여지는 주석 텍스트이다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set Caption", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetCaption : CinemaActorAction
    {
        /// <summary>
        /// Fallback caption, used whenever the string-table lookup returns null or empty.
        /// </summary>
        [TextArea(3, 10)]
        [SerializeField]
        protected	string	_text	=	string.Empty;

        // 출력할 언어타입
        [SerializeField]
        private		List<PParamData_One.LanguageType>	_LanguageList;

        // PParamData_One.FileIndex 파일의 번호에 해당되는 부분.
        [SerializeField]
        private		string	_cutsceneTextID	=	string.Empty;

        // 지정된 값을 사용여부를 결정지음.
        [SerializeField]
        private		bool	_useThisValue	=	false;

        /// <summary>
        /// This and the following style fields reach only an NGUI UILabel, and only when
        /// _useThisValue is true.
        /// </summary>
        [SerializeField]
        private		int		_fontSize		= 20;

        [SerializeField]
        private		int		_lineSpacing	= 1;

        [SerializeField]
        private		Color	_color			= Color.white;

        [Space(20)]
        [SerializeField]
        private		UIWidget.Pivot		_NGUI_pivot		=	UIWidget.Pivot.Center;

        [SerializeField]
        private		UILabel.Overflow	_NGUI_overflow	=	UILabel.Overflow.ResizeFreely;

        /// <summary>
        /// Despite the UGUI note, this is assigned to the NGUI label's fontStyle in Trigger; the
        /// UGUI Text never receives it.
        /// </summary>
        [SerializeField]
        private		FontStyle			_fontStyle			=	FontStyle.Normal;	// UGUI

        // 텍스트 출력유무
        private		bool				_activate =	true;

        /// <summary>
        /// When the actor has both components, only the UGUI text is cleared, because the method
        /// returns after handling it.
        /// </summary>
        private void Start()
        {
            GameObject go = this.GetActors()[0].gameObject;

            if(go == null)
            {
                return;
            }

            go.gameObject.SetActive(false);

            UnityEngine.UI.Text	component = go.GetComponent<UnityEngine.UI.Text>();

            if(component != null)
            {
                component.text = "";
                return;
            }

            UILabel labelComponent	=	go.GetComponent<UILabel>();

            if(labelComponent != null)
            {
                labelComponent.text = "";
            }
        }

        public override void Trigger(GameObject actor)
        {
            if(actor == null)
            {
                return;
            }

            // A missing or empty language list is treated as a setup error: the caption is never
            // shown.
            if(this._LanguageList == null || this._LanguageList.Count == 0)
            {
                PO.Logger.error("CDSetCaption 에 언어설정이 되어 있지 않다.");

                this._activate	=	false;

                return;
            }

            PParamData_One.LanguageType	languageTyep	=	Options.GetLanguageType();

            // For a language not in the list the actor stays hidden, and _activate is cleared so
            // End and Stop leave it alone.
            if(this._LanguageList.Contains(languageTyep) == false)
            {
                this._activate	=	false;

                return;
            }

            actor.gameObject.SetActive(true);

            string	textValue	=	"";

            // Without a PParam instance the lookup is skipped and textValue stays empty, so _text
            // is shown.
            if(PParam.Instance != null)
            {
                textValue	=	StringTable.GetCutSceneString(this._cutsceneTextID);
            }

            // UGUI
            UnityEngine.UI.Text	uiText	=	actor.GetComponent<UnityEngine.UI.Text>();

            if(uiText != null)
            {
                uiText.text	=	string.IsNullOrEmpty(textValue) ? this._text : textValue;
            }

            // NGUI
            UILabel label	=	actor.GetComponent<UILabel>();

            if(label != null)
            {
                label.text	=	string.IsNullOrEmpty(textValue) ? this._text : textValue;

                // Applied after the text is assigned, so the label is restyled in the same
                // trigger.
                if(this._useThisValue == true)
                {
                    label.fontStyle		=	this._fontStyle;
                    label.fontSize		=	this._fontSize;
                    label.spacingY		=	this._lineSpacing;
                    label.color			=	this._color;
                    label.pivot			=	this._NGUI_pivot;
                    label.overflowMethod=	this._NGUI_overflow;
                }
            }
        }

        public override void End(GameObject actor)
        {
            // _activate starts true and is never set back to true, so after one rejected trigger
            // this action no longer hides the actor at all.
            if(this._activate == true)
            {
                actor.gameObject.SetActive(false);
            }
        }

        public override void Stop(GameObject actor)
        {
            if(this._activate == true)
            {
                actor.gameObject.SetActive(false);
            }
        }
    }
}
