/*
 * A single dialog button that holds a ButtonType set in the inspector, its label, a click callback
 * and an optional sound name. MessageBox registers it by Type and calls triggerCallback after the
 * box closes.
 */
using System;
using UnityEngine;

namespace PO
{
		namespace UI
		{
				public class MessageBoxButton : MonoBehaviour
				{
						public MessageBox.ButtonType Type
						{
								get
								{
										return this.type;
								}
						}

						[SerializeField]
						private MessageBox.ButtonType type;
						private UILabel _label;
						private string _buttonSoundName = string.Empty;

						private System.Action _clicked = null;

						private bool _initialized = false;

						private void Awake()
						{
								_Init();
						}

						/// <summary>
						/// setLabel also calls _Init, so a label can be set before Awake has run;
						/// the flag limits the label lookup to one.
						/// </summary>
						private void _Init()
						{
								if ( true == _initialized )
										return;

								_initialized = true;

								this._label = transform.GetComponentInChildren<UILabel>( true );
						}

						public void setLabel( string text )
						{
								_Init();

								if ( this._label != null )
								{
										// Only a non-empty text removes the LabelSetter component;
										// a null or empty text is written without removing it.
										if ( !string.IsNullOrEmpty( text ) )
										{
												LabelSetter labelSetter = _label.GetComponent<LabelSetter>();
												if ( labelSetter != null )
												{
														labelSetter.gameObject.RemoveComponent<LabelSetter>();
												}
										}

										this._label.text = text;
								}
						}

						public void setCallback( System.Action clicked )
						{
								// callback
								this._clicked = clicked;
						}

						public void SetButtonSound( string buttonSoundName )
						{
								_buttonSoundName = buttonSoundName;
						}

						public void triggerCallback()
						{
								if ( this._clicked != null )
								{
										this._clicked();

										// The sound plays after the callback, and only when a
										// callback is set.
										if ( !string.IsNullOrEmpty( _buttonSoundName ) )
										{
												SoundHelper.startSound( _buttonSoundName, null, transform.position, false, 0.0f, true, true );
										}
								}
						}
				}
		} // namespace UI
} // namespace PO
