/*
 * A developer option dialog made of button groups and slider groups. Each group keeps its value in
 * MessageBoxDevOption_Data under the group's title text, so init must set the title before
 * setCurrent or a change reads or writes that value. A button click selects its index, stores it
 * and runs the caller's action. A slider change maps the slider position to an integer between min
 * and max, stores it and passes it on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
		namespace UI
		{
				public class MessageBoxDevOption : MessageBox
				{
						[SerializeField]
						UIScrollView scrollView;

						[SerializeField]
						UIGrid grid;

						[SerializeField]
						GameObject buttonGroupGO;

						[SerializeField]
						GameObject sliderGroupGO;
				}


				public class MessageBoxDevOption_Button : MonoBehaviour
				{
						[SerializeField]
						UILabel ButtonName;

						[SerializeField]
						GameObject CheckGO;

						int _index = -1;
						Action _callback;

						void Awake()
						{
								// The check mark stays hidden until select is called with this
								// button's index.
								CheckGO.SetActive( false );
						}

						public void setInfo( int index, string name, Action callback )
						{
								_index = index;
								ButtonName.text = name;
								_callback = callback;
						}

						public void select( int index )
						{
								CheckGO.SetActive( _index == index );
						}

						public void _onClick()
						{
								// setInfo must run first, because it stores the callback.
								_callback();
						}

				}


				public class MessageBoxDevOption_ButtonGroup : MonoBehaviour
				{
						[SerializeField]
						UILabel Title;

						[SerializeField]
						List<MessageBoxDevOption_Button> ButtonList;

						int _button_index = 0;

						void Awake()
						{
								// All buttons start hidden; addButton shows them one at a time, in
								// list order.
								for ( int i = 0; i < ButtonList.Count; ++i )
										ButtonList[i].gameObject.SetActive( false );
						}

						void Start()
						{
						}

						public void init( string title, int value )
						{
								Title.text = title;
								MessageBoxDevOption_Data.init( title, value );
						}

						public void addButton( string name, Action callback )
						{
								// Buttons beyond the serialized list are dropped.
								if ( _button_index >= ButtonList.Count )
										return;

								// Copied into a local so that each lambda keeps its own index.
								int index = _button_index;
								++_button_index;
								ButtonList[index].setInfo( index, name, () => {
										_select( index );
										MessageBoxDevOption_Data.setValue( Title.text, index );
										callback();
								} );
								ButtonList[index].gameObject.SetActive( true );
						}

						public void setCurrent()
						{
								int value = MessageBoxDevOption_Data.getValue( Title.text );
								// Checks the button whose index equals the stored value; a value
								// outside the list leaves every check mark off.
								_select( value );
						}

						void _select( int index )
						{
								for ( int i = 0; i < ButtonList.Count; ++i )
										ButtonList[i].select( index );
						}
				}

				public class MessageBoxDevOption_SliderGroup : MonoBehaviour
				{
						[SerializeField]
						UILabel Title;

						[SerializeField]
						UILabel Min;

						[SerializeField]
						UILabel Max;

						[SerializeField]
						UILabel Current;

						[SerializeField]
						UISlider Slider;

						int _min;
						int _max;

						Action<int> _callback;

						void Awke()
						{
						}

						public void init( string title, int value )
						{
								Title.text = title;
								MessageBoxDevOption_Data.init( title, value );
						}

						public void setInfo( int min, int max, Action<int> callback )
						{
								_min = min;
								_max = max;
								Min.text = min.ToString();
								Max.text = max.ToString();
								_callback = callback;
						}

						public void setCurrent()
						{
								// Maps the stored value into 0..1: min 0, max 200 and a stored 50
								// give 0.25.
								int value = MessageBoxDevOption_Data.getValue( Title.text ) - _min;
								int delta = _max - _min;

								float param = (float)value / (float)delta;

								Slider.Set( param, false );

								// Updates the Current label directly after setting the slider.
								_changeValueDisp();
						}

						public void _changeValue()
						{
								// Nothing is stored or reported until setInfo has given a
								// callback.
								if ( _callback != null )
								{
										int value = _changeValueDisp();

										MessageBoxDevOption_Data.setValue( Title.text, value );
										_callback( value );
								}
						}

						int _changeValueDisp()
						{
								// The cast truncates: min 0, max 200 and a slider value of 0.333
								// give 66.
								int value = (int)( _min + ( _max - _min ) * Slider.value );
								Current.text = value.ToString();

								return value;
						}
				}
		} // namespace UI
} // namespace PO
