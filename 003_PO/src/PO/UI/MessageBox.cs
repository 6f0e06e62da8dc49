/*
 * Runs a modal dialog built from child MessageBoxButton components and title and description
 * labels. On the first Awake each child button is registered in _buttons with a click handler, and
 * every handler starts disabled. _OpenBoxDone, reached from Start, enables the handlers and fires
 * the open callback. A button click, or the back or escape key when allowed, leads to
 * _CloseBoxDone, which calls MessageBoxManager.CloseAndNextBoxOpen, then runs the clicked button's
 * own callback, then the close callback. OnDestroy fires a close callback that was not yet
 * consumed, destroys any FX object and releases the escape-key registration.
 */
using static PO.Comparer;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
		namespace UI
		{
				/// <summary>
				/// Lets UIBackShield ask a dialog for its display settings; MessageBox answers with
				/// its own panel depth.
				/// </summary>
				public interface IBackShieldHelper
				{
						/// <summary>
						/// Return data is used BackShield.
						/// </summary>
						UIBackShield.DisplayInfo GetDisplayInfo();
				}

				/// <summary>
				/// Subclasses that override Awake or Start must still reach _Awake and _Start, for
				/// example through base calls, because buttons are registered and enabled only
				/// there; both are guarded to run once.
				/// </summary>
				public class MessageBox : ManagedMonoBehaviour, IBackShieldHelper, IEscapeKeyListener
				{
						/// <summary>
						/// Root of the visible window; _Start places its UIPanel, if it has one,
						/// one depth above this object's panel.
						/// </summary>
						public GameObject objectWindow;
						/// <summary>
						/// setTitle and setTitleColor use the first UILabel found under it,
						/// inactive ones included; when this field is null they do nothing.
						/// </summary>
						public GameObject objectTitle;
						/// <summary>
						/// setDesc and SetDescPivot read the UILabel under it without checking this
						/// field, so it must be assigned before they are used.
						/// </summary>
						public GameObject objectDesc;
						/// <summary>
						/// Optional; when set, SetButtonCount repositions it after showing or
						/// hiding buttons.
						/// </summary>
						[SerializeField] UIGrid _buttonGrid;

						/// <summary>
						/// Values 1 to 5 name button slots and are compared numerically in
						/// SetButtonCount; None (0) marks that no button was clicked.
						/// </summary>
						public enum ButtonType
						{
								None,
								_1,
								_2,
								_3,
								_4,
								_5,
								MAX,
						}

						// What a caller passes as MessageBoxManager.Show's fifth argument
						// (buttonCount); its number is not known from the code.
						public static class Command
						{
								public static class Order
								{
										/// <summary>
										/// 6 is also the underlying value of ButtonType.MAX.
										/// </summary>
										public const int _1stReserved = 6;
								}
						}

						/// <summary>
						/// Filled once in _Awake, keyed by each child's Type; a second child with
						/// the same Type makes Dictionary.Add throw. The comparer supplies the key
						/// equality.
						/// </summary>
						protected Dictionary<ButtonType, MessageBoxButton> _buttons = new Dictionary<ButtonType, MessageBoxButton>( MessageBoxButtonTypeComparer.Instance );

						/// <summary>
						/// Set by a button click just before _CloseBoxDone; it stays None when the
						/// back key closes the box before any click, so no button callback runs
						/// then.
						/// </summary>
						private ButtonType _clicked_button_type = ButtonType.None;

						/// <summary>
						/// Off by default, so OnTouchBackButton ignores back and escape until
						/// SetUseBackKey(true) is called.
						/// </summary>
						private bool _enableBackKey = false;

						/// <summary>
						/// Invoked at the end of _OpenBoxDone; MessageBoxChargeSlot uses it to
						/// recompute its cost once the box has opened.
						/// </summary>
						private System.Action _callbackOpenFinshed = null;
						/// <summary>
						/// Fired at most once, because _CloseBoxDone and OnDestroy each clear it
						/// after running it.
						/// </summary>
						private System.Action _callbackCloseFinshed = null;
						/// <summary>
						/// Run by OnTouchBackButton just before the box closes.
						/// </summary>
						private System.Action _callbackTouchEscape = null;
						/// <summary>
						/// Object created by ShowFX; destroyed together with this box in OnDestroy.
						/// </summary>
						private UnityEngine.GameObject _objFX = null;

						/// <summary>
						/// Becomes true at the end of _Start, after the buttons were enabled;
						/// nothing here sets it back to false.
						/// </summary>
						public bool IsActived { get; private set; }
						/// <summary>
						/// Registration returned by EscapeManager.AddListner; OnDestroy releases it
						/// and clears it.
						/// </summary>
						private EscapeListenerInfo _escapeInfo;

						/// <summary>
						/// These two flags make the bodies of _Awake and _Start run only once, even
						/// when they are called both by Unity and directly.
						/// </summary>
						private bool _callAwake = false;
						private bool _callStart = false;

						/// <summary>
						/// Constructor
						/// </summary>
						public MessageBox() :
								base( UpdateType.None )
						{
						}

						public MessageBox( UpdateType type ) :
								base( type )
						{
						}

						protected virtual void Awake()
						{
								_Awake();
						}

						protected void _Awake()
						{
								if ( true == _callAwake )
										return;

								_callAwake = true;

								// Passing true includes inactive children, so buttons that start
								// hidden are registered too.
								MessageBoxButton[] buttons = this.GetComponentsInChildren<MessageBoxButton>( true );
								for ( int i = 0; i < buttons.Length; ++i )
								{
										// Each handler reads the Type of its own button, disables
										// every registered button and then closes the box. The
										// handler starts disabled and becomes enabled only in
										// _OpenBoxDone.
										ButtonHandler.Click( buttons[i].gameObject, ( handler ) =>
										{
												MessageBoxButton btn = handler.gameObject.GetComponent<MessageBoxButton>();
												_clicked_button_type = btn.Type;

												var e = _buttons.GetEnumerator();
												while ( e.MoveNext() )
												{
														// Turning off every button first keeps no button
														// enabled while the box closes.
														e.Current.Value.GetComponent<ButtonHandler>().IsEnabled = false;
												}

												this._CloseBoxDone();
										} ).IsEnabled = false;

										_buttons.Add( buttons[i].Type, buttons[i] );
								}

								// 취소(Exit) 버튼도 세팅해주자.
								if ( World.Instance != null && World.Instance.EscapeManager != null && _escapeInfo == null )
										_escapeInfo = World.Instance.EscapeManager.AddListner( this );
						}

						protected override void Start()
						{
								_Start();
						}

						protected void _Start()
						{
								if ( true == _callStart )
										return;

								_callStart = true;

								// Base Start sits after the once-guard so its setup is not
								// repeated.
								base.Start();


								UIPanel root_panel = objectWindow.GetComponent<UIPanel>();
								if ( root_panel != null )
								{
										// Example: a panel depth of 10 here gives the window depth
										// 11. This object must carry a UIPanel.
										root_panel.depth = this.gameObject.GetComponent<UIPanel>().depth + 1;
								}

								// Buttons become clickable only at this point, and the open
								// callback fires; IsActived is set after both.
								this._OpenBoxDone();

								IsActived = true;
						}

						protected void _OpenBoxDone()
						{
								var e = _buttons.GetEnumerator();
								while ( e.MoveNext() )
								{
										e.Current.Value.GetComponent<ButtonHandler>().IsEnabled = true;
								}

								// callback
								if ( _callbackOpenFinshed != null )
										_callbackOpenFinshed();
						}

						protected void _CloseBoxDone()
						{
								// The queue step is skipped when either manager singleton is
								// missing, but the callbacks below still run.
								if ( MessageBoxManager.Instance != null && Manager.Instance != null )
								{
										MessageBoxManager.Instance.CloseAndNextBoxOpen();
								}

								// callback
								MessageBoxButton button;
								// The button's callback runs after the manager call, and only
								// after a real click.
								if ( _clicked_button_type != ButtonType.None &&
										_buttons.TryGetValue( _clicked_button_type, out button ) )
								{
										button.triggerCallback();
								}

								// callback
								if ( _callbackCloseFinshed != null )
								{
										_callbackCloseFinshed();
										// Cleared so that OnDestroy does not run it a second time.
										_callbackCloseFinshed = null;
								}
						}

						/// <summary>
						/// OnDestroy
						/// </summary>
						protected override void OnDestroy()
						{
								base.OnDestroy();

								// callback
								if ( _callbackCloseFinshed != null )
								{
										// Reached when the box is destroyed without _CloseBoxDone
										// having consumed the callback.
										_callbackCloseFinshed();
										_callbackCloseFinshed = null;
								}

								if ( _objFX != null )
								{
										UnityEngine.Object.Destroy( _objFX );
								}

								// Escape 리스너에서 안전하게 삭제합니다.
								if ( _escapeInfo != null )
								{
										_escapeInfo.Release();
										_escapeInfo = null;
								}
						}

						/// <summary>
						/// Sets the title and desc.
						/// </summary>
						/// <param name="title">Title.</param>
						/// <param name="desc">Desc.</param>
						public void setTitleAndDesc( string title, string desc )
						{
								this.setTitle( title );
								this.setDesc( desc );
						}

						/// <summary>
						/// Sets the title and desc.
						/// </summary>
						/// <param name="title">Title.</param>
						/// <param name="desc">Desc.</param>
						public void setTitleAndDesc( PParam3.PParamData_One._ID_TextTable title, PParam3.PParamData_One._ID_TextTable desc )
						{
								this.setTitle( StringTable.GetString( title ) );
								this.setDesc( StringTable.GetString( desc ) );
						}

						/// <summary>
						/// Sets the title.
						/// </summary>
						/// <param name="title">Title.</param>
						public void setTitle( string title )
						{
								if ( objectTitle != null )
								{
										UILabel titleLabel = objectTitle.GetComponentInChildren<UILabel>( true );
										if ( titleLabel != null )
										{
												// A null or empty title shows the placeholder text
												// "empty or null" instead of blanking the label.
												if ( String.IsNullOrEmpty( title ) )
												{
														titleLabel.text = "empty or null";
														return;
												}

												titleLabel.text = title;
										}
								}
						}

						/// <summary>
						/// Sets the title color.
						/// </summary>
						/// <param name="color">Color.</param>
						public void setTitleColor( Color color )
						{
								if ( objectTitle != null )
								{
										UILabel titleLabel = objectTitle.GetComponentInChildren<UILabel>( true );
										if ( titleLabel != null )
										{
												titleLabel.color = color;
										}
								}
						}

						/// <summary>
						/// Sets the desc.
						/// </summary>
						/// <param name="desc">Desc.</param>
						public virtual void setDesc( string desc )
						{
								// Virtual so subclasses can change how the description is shown.
								UILabel descLabel = this.objectDesc.GetComponentInChildren<UILabel>( true );
								if ( descLabel != null )
								{
										if ( string.IsNullOrEmpty( desc ) )
										{
												descLabel.text = "empty or null";
												return;
										}

										descLabel.text = desc;
								}
						}

						/// <summary>
						/// Sets the title.
						/// </summary>
						/// <param name="title">Title.</param>
						public void setTitle( PParam3.PParamData_One._ID_TextTable title )
						{
								this.setTitle( StringTable.GetString( title ) );
						}

						/// <summary>
						/// Sets the desc.
						/// </summary>
						/// <param name="desc">Desc.</param>
						public virtual void setDesc( PParam3.PParamData_One._ID_TextTable desc )
						{
								this.setDesc( StringTable.GetString( desc ) );
						}

						public void SetDescPivot( UIWidget.Pivot pivot )
						{
								// Requires a UILabel under objectDesc.
								this.objectDesc.GetComponentInChildren<UILabel>( true ).pivot = pivot;
						}

						/// <summary>
						/// Sets the button count.
						/// </summary>
						/// <param name="count">Count.</param>
						public void SetButtonCount( int count )
						{
								var e = _buttons.GetEnumerator();
								while ( e.MoveNext() )
								{
										// A button is shown when its number is at most count:
										// count 2 shows _1 and _2 and hides _3 to _5; count 0
										// hides them all.
										e.Current.Value.gameObject.SetActive( e.Current.Key <= (ButtonType)count );
								}

								if ( _buttonGrid != null )
								{
										// Lets the grid lay out the buttons that are still active.
										_buttonGrid.Reposition();
								}
						}

						/// <summary>
						/// Sets the button info.
						/// </summary>
						/// <param name="button_type">Button type.</param>
						/// <param name="clicked">Clicked.</param>
						public void setButtonInfo( ButtonType button_type, System.Action clicked )
						{
								MessageBoxButton button;
								// A button type with no registered button is ignored silently.
								if ( _buttons.TryGetValue( button_type, out button ) )
								{
										button.setCallback( clicked );
								}
						}

						/// <summary>
						/// Sets the button info.
						/// </summary>
						/// <param name="button_type">Button type.</param>
						/// <param name="button_label">Button label.</param>
						/// <param name="clicked">Clicked.</param>
						public void setButtonInfo( ButtonType button_type, string button_label, System.Action clicked = null )
						{
								MessageBoxButton button;
								if ( _buttons.TryGetValue( button_type, out button ) )
								{
										button.setLabel( button_label );
										// Passing no callback clears any earlier one, because
										// setCallback also stores null.
										button.setCallback( clicked );
								}
						}

						/// <summary>
						/// Sets the button info.
						/// </summary>
						/// <param name="button_type">Button type.</param>
						/// <param name="button_label">Button label.</param>
						/// <param name="clicked">Clicked.</param>
						public void setButtonInfo( ButtonType button_type, PParam3.PParamData_One._ID_TextTable button_label, System.Action clicked )
						{
								this.setButtonInfo( button_type, StringTable.GetString( button_label ), clicked );
						}

						/// <summary>
						/// Sets whether the button is enabled, with its color.
						/// </summary>
						/// <param name="button_type">Button type.</param>
						/// <param name="isEnable">Is enable.</param>
						public void setButtonEnabledWithColor( ButtonType button_type, bool isEnable )
						{
								MessageBoxButton button;
								if ( _buttons.TryGetValue( button_type, out button ) )
								{
										button.GetComponent<ButtonHandler>().IsEnabledWithColor = isEnable;
								}
						}

						/// <summary>
						/// 버튼의 소리 커스텀
						/// </summary>
						public void SetButtonSound( ButtonType button_type, string button_sound )
						{
								MessageBoxButton button;
								if ( _buttons.TryGetValue( button_type, out button ) )
								{
										// The handler's own sound is turned off.
										// MessageBoxButton.triggerCallback plays the custom sound,
										// but only when that button has a callback.
										button.GetComponent<ButtonHandler>().UseSound = false;
										button.SetButtonSound( button_sound );
								}
						}

						/// <summary>
						/// Brings the on top.
						/// </summary>
						public void bringOnTop()
						{
								// Adds the next unused depth to every panel under this object,
								// itself included, which keeps their relative order. With a next
								// unused depth of 50, depths 0 and 1 become 50 and 51.
								int max_depth = UIPanel.nextUnusedDepth;

								UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>( true );
								for ( int i = 0; i < panels.Length; ++i )
								{
										int origin_depth = panels[i].depth;
										panels[i].depth = max_depth + origin_depth;
								}
						}

						/// <summary>
						/// Shows the FX.
						/// </summary>
						/// <param name="fx_name">Fx name.</param>
						public void ShowFX( string fx_name )
						{
								// The FX is attached to this transform with the "PopupWindow"
								// child sprite passed in; the result is kept so that OnDestroy can
								// destroy it.
								UISprite spriteWindow = Utility.findChildComponent<UISprite>( gameObject, "PopupWindow", true );

								_objFX = FXUIHelper.GetFxUI( fx_name, transform, spriteWindow );
						}

						/// <summary>
						/// AndroidBackButton 동작 여부를 세팅한다.
						/// </summary>
						/// <param name="enable"></param>
						public void SetUseBackKey( bool enable )
						{
								_enableBackKey = enable;
						}

						/// <summary>
						/// AndroidBackButton 입력을 처리한다.
						/// </summary>
						/// <returns></returns>
						public virtual bool OnTouchBackButton()
						{
								// Returning false leaves the key unhandled while the back key is
								// disabled.
								if ( false == _enableBackKey )
										return false;

								// callback
								if ( _callbackTouchEscape != null )
								{
										_callbackTouchEscape();
								}

								// 창닫기
								_CloseBoxDone();

								// 이벤트를 처리해서 좀 이상하긴한데.. 팝업인데 막히는게 더 이상해서 처리해 준다.
								return true;
						}

						public void SetCallbackOpenFinished( System.Action callback )
						{
								this._callbackOpenFinshed = callback;
						}

						public void SetCallbackCloseFinished( System.Action callback )
						{
								this._callbackCloseFinshed = callback;
						}

						public void SetCallbackTouchEscape( System.Action callback )
						{
								this._callbackTouchEscape = callback;
						}

						#region IBackShieldHelper implementation

						/// <summary>
						/// Returns the display info.
						/// </summary>
						public UIBackShield.DisplayInfo GetDisplayInfo()
						{
								// Reports this object's panel depth and a shield that is not
								// transparent and has no touch callback; needs a UIPanel on this
								// object.
								return new UIBackShield.DisplayInfo() { Depth = GetComponent<UIPanel>().depth, AlphaZero = false, CallbackTouch = null };
						}

						#endregion	// IBackShieldHelper implementation

						#region |IEscapeKeyListener Methods|

						public void OnTouchEscapeKey()
						{
								// The bool result is discarded, because the interface method
								// returns nothing.
								OnTouchBackButton();
						}

						#endregion
				}
		} // namespace UI
} // namespace PO
