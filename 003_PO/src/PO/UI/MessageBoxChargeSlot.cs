/*
 * A quantity picker dialog: plus and minus buttons change a purchase count, and the shown next
 * value and cost follow that count. Init stores the starting value, step, maximum, base cost and
 * currency, fills the labels and cost icon, and runs _updateCost. Init also registers _updateCost
 * as the open-finished callback, so it runs again when the base box opens. _updateCost branches on
 * the slot type: Normal multiplies the base cost by the count, while Talisman and JewelleryBox add
 * one table price per extra slot. Callers read the results through GetCount and GetTotalCost.
 */
using UnityEngine;

namespace PO
{
	namespace UI
	{
		
		
		/// <summary>
		/// 수량 증가
		/// </summary>
		public class MessageBoxChargeSlot : MessageBox
		{
			
			////////////////////////////////////////////////////////////////////////////////
			// Private/protected methods
			
			/// <summary>
			/// 메세지박스 Initialization
			/// </summary>
			protected override void Awake()
			{
				// Base Awake registers the dialog buttons in _buttons, which _updateCost later
				// reads.
				base.Awake();
				ButtonHandler.Click( _plusButton, this._touchedPlusButton );
				ButtonHandler.Click( _minusButton, this._touchedMinusButton );
			}
			
			
			///<summary>
			///메세지박스 초기화(일반슬롯)
			///</summary>
			public void Init( string desc, string sub_desc, int current_value, int measurement, string measurement_name,int max, CurrencyType cost_type, int cost, MessageBoxChargeSlotType messageBoxChargeSlotType = MessageBoxChargeSlotType.Normal)
			{
				this.setDesc( desc );
				_measurement_curr.text = measurement_name;
				_measurement_next.text = measurement_name;

				_currentValue = current_value;
				_measurement = measurement;
				_max = max;
				_cost = cost;
				_costType = cost_type;
                // Each call to Init starts again at one unit.
                _count = 1;
				_messageBoxChargeSlotType = messageBoxChargeSlotType;
				
				_currentValueLabel.text= current_value.ToString();
				_minLabel.text = current_value.ToString();
				
			
				
				_maxLabel.text = max.ToString();
				
				PParam3.PParamData_One.Data_CostTypeInfo data_cost_type_info = CurrencyContainer.GetCostTypeInfo(cost_type);
				Texture texture = SingletonMB<ResourceManager>.Instance.GetIcon(data_cost_type_info.Icon);
				if(texture !=null)
				{
					_costIcon.mainTexture = texture;
				}
				
				_updateCost();
				// Runs the cost update again once the base box has opened, in addition to the
				// direct call above.
				this.SetCallbackOpenFinished( this._updateCost );
			}
			
			///<summary>
			///메세지박스 초기화(탈리스만)
			///</summary>
			public void Init( string desc, string sub_desc, int current_value, int measurement, string measurement_name,int max, CurrencyType cost_type, int cost, int page, MessageBoxChargeSlotType messageBoxChargeSlotType)
			{
				this.setDesc( desc );
				_measurement_curr.text = measurement_name;
				_measurement_next.text = measurement_name;
				
				// 페이지 번호 저장
				_page = page;
				
				_currentValue = current_value;
				_measurement = measurement;
				_max = max;
				_cost = cost;
				// _currTotalCost is written only here and by the Talisman and JewelleryBox cases;
				// the Normal path leaves it as it was.
				_currTotalCost = _cost;
				_costType = cost_type;
                _count = 1;
				_messageBoxChargeSlotType = messageBoxChargeSlotType;
				
				_currentValueLabel.text= current_value.ToString();
				_minLabel.text = current_value.ToString();
				
                _maxLabel.text = max.ToString();
				
				PParam3.PParamData_One.Data_CostTypeInfo data_cost_type_info = CurrencyContainer.GetCostTypeInfo(cost_type);
				Texture texture = SingletonMB<ResourceManager>.Instance.GetIcon(data_cost_type_info.Icon);
				if(texture !=null)
				{
					_costIcon.mainTexture = texture;
				}
				
				_updateCost();
				this.SetCallbackOpenFinished( this._updateCost );
			}

            // 구매 개수 반환
            public int GetCount()
            {
                return this._count;
            }

			// 루비 가격 반환
			public int GetTotalCost()
			{
				return this._currTotalCost;
			}
			
			////////////////////////////////////////////////////////////////////////////////
			// Event handlers
			/// <summary>
			/// 금액 업데이트
			/// </summary>
			private void _updateCost()
			{
				switch(this._messageBoxChargeSlotType)
				{
					case MessageBoxChargeSlotType.Normal:
						// The next value is capped at _max, and the cost is the base cost per
						// step, capped to the part that fits below _max. Example: current 10, step
						// 5, max 28, cost 100 and count 4 give a next value of 28 instead of 30
						// and a cost of min(400, 100*18/5 = 360) = 360.
						int currCashMax = Mathf.Clamp(_currentValue + _measurement*_count,_currentValue,_max);
						int currCost = Mathf.Clamp(_cost*_count,_cost,_cost*(currCashMax-_currentValue)/_measurement);
						
						_nextValueLabel.text = currCashMax.ToString();
						_costLabel.text = currCost.ToString("#,##0",Utility.GetCultureInfo());
						Utility.SetColorAtButtonSpriteAndLabel(_buttons[MessageBox.ButtonType._1].gameObject,true,true,"button_1_3","button_1_2");
						this.setButtonEnabledWithColor(ButtonType._1, true);
						
						// The cost label switches between two colors depending on whether the
						// account holds at least currCost of this currency.
						if(Singleton<Account>.Instance.getCurrency(this._costType) < currCost)
						{
							_costLabel.color = Utility.hexToColor("FE5D5D");
						}
						else
						{
							_costLabel.color = Utility.hexToColor("FFFFFF");
						}
						
						// The slider shows the chosen amount as a share of the room left between
						// the current value and max.
						_slider.value = (float) (_measurement*_count)/(float) (_max - _currentValue);
						_costTable.Reposition();
					break;
					// 탈리스만 슬롯 오픈
					case MessageBoxChargeSlotType.Talisman:
						// Both share constants form a per-page slot offset: page 1 adds nothing,
						// and each further page adds maxValue*maxPage.
						int talisman_maxValue = PParam.Instance.GetData_ShareConstant(882282).Value;
						int talisman_maxPage = PParam.Instance.GetData_ShareConstant(882283).Value;
						
						int currSlotCount = 0;
						int talismanCost = this._cost;
						for (int i = 1; i <= this._count ;++i)
						{
							currSlotCount = _currentValue + i;
							int currentCost = currSlotCount + (_page - 1) * (talisman_maxValue * talisman_maxPage) - 20;
							
							// Divides by 5 and rounds up for positive values: 10 gives 2 and 11
							// gives 3. C# division truncates toward zero, so -3 gives 1.
							int sectionNum = currentCost % 5 == 0 ? (currentCost / 5) : (currentCost / 5) + 1;
							
							PParam3.PParamData_One.Data_EquipInvenPlusPrice sectionInfo = PParam.Instance.GetData_EquipInvenPlusPrice(sectionNum);
							// The total starts from _cost and adds the DiaPrice of each new slot's
							// section, once per counted slot.
							talismanCost += sectionInfo.DiaPrice;
						}
						// Shows the last slot number reached, which is _currentValue + _count.
						_nextValueLabel.text = currSlotCount.ToString();
						this._currTotalCost = talismanCost;
						_costLabel.text = this._currTotalCost.ToString("#,##0", Utility.GetCultureInfo());
						Utility.SetColorAtButtonSpriteAndLabel(_buttons[MessageBox.ButtonType._1].gameObject, true, true, "button_1_3", "button_1_2");
						this.setButtonEnabledWithColor(ButtonType._1, true);
						
						if(Singleton<Account>.Instance.getCurrency(this._costType) < this._currTotalCost)
						{
							_costLabel.color = Utility.hexToColor("FE5D5D");
						}
						else
						{
							_costLabel.color = Utility.hexToColor("FFFFFF");
						}
						
						_slider.value = (float) (_measurement*_count)/(float) (_max - _currentValue);
						_costTable.Reposition();
					break;
					// 보석함 슬롯 오픈
					case MessageBoxChargeSlotType.JewelleryBox:
						int jewelryBox_maxValue = PParam.Instance.GetData_ShareConstant(924736).Value;
						int jewelryBox_maxPage = PParam.Instance.GetData_ShareConstant(924737).Value;
						
						int curr_slot_cont = 0;
						int curr_cost = this._cost;
						for ( int i = 1; i <= this._count; ++i )
						{
							curr_slot_cont = _currentValue + i;
							// Uses the same page offset as the Talisman case, but subtracts a
							// third share constant instead of a fixed number.
							int curr_block = curr_slot_cont + ( ( this._page - 1 ) * ( jewelryBox_maxValue * jewelryBox_maxPage ) ) - PParam.Instance.GetData_ShareConstant(924733).Value;

							// Picks the price row whose range, shifted up by one at both ends,
							// contains curr_block; for example, BlockPlusmin 0 and BlockPlusmax 9
							// match blocks 1 to 10.
							curr_cost += PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryBox_Slot>( PParam.Instance.GetAllData_JewelleryBox_Slot(), v => v.BlockPlusmin + 1 <= curr_block && v.BlockPlusmax + 1 >= curr_block ).DiaPrice;
						}
						_nextValueLabel.text = curr_slot_cont.ToString();
						this._currTotalCost = curr_cost;
						_costLabel.text = this._currTotalCost.ToString( "#,##0", Utility.GetCultureInfo() );
						Utility.SetColorAtButtonSpriteAndLabel( _buttons[MessageBox.ButtonType._1].gameObject, true, true, "button_1_3", "button_1_2" );
						this.setButtonEnabledWithColor( ButtonType._1, true );

						if ( Singleton<Account>.Instance.getCurrency( this._costType ) < this._currTotalCost )
						{
							_costLabel.color = Utility.hexToColor( "FE5D5D" );
						}
						else
						{
							_costLabel.color = Utility.hexToColor( "FFFFFF" );
						}

						_slider.value = (float)( _measurement * _count ) / (float)( _max - _currentValue );
						_costTable.Reposition();
					break;


				}
			}
			
			/// <summary>
			/// '+' 버튼이 클릭되었을때의 이벤트 핸들러
			/// </summary>
			private void _touchedPlusButton( ButtonHandler touched )
			{
				// The count grows only while the value at the current count is still below _max,
				// so the last step may pass _max, which the Normal case clamps. Example: with
				// current 10, step 5 and max 28, counts 1 to 4 are allowed.
				if(_currentValue+ _measurement*_count < _max)
				{
                    this._count++;
					this._updateCost();
				}
			}
			
			/// <summary>
			/// '-' 버튼이 클릭되었을때의 이벤트 핸들러
			/// </summary>
			private void _touchedMinusButton( ButtonHandler touched )
			{
				// Keeps the count at one or more.
				if ( this._count > 1 )
				{
                    this._count--;
					this._updateCost();
				}
			}

			
			////////////////////////////////////////////////////////////////////////////////
			// Inspector members
			
			/// <summary>
			/// 현재 값과 그 라벨
			/// </summary>
			[SerializeField] UILabel _currentValueLabel;
			/// <summary>
			/// 다음 값과 그 라벨
			/// </summary>
			[SerializeField] UILabel _nextValueLabel;
			/// <summary>
			/// 현재 단위, 다음 단위 라벨
			/// </summary>
			[SerializeField] UILabel _measurement_curr, _measurement_next;
			/// <summary>
			/// 슬라이더
			/// </summary>
			[SerializeField] UISlider _slider;
			/// <summary>
			/// 최소값, 최대 값 라벨
			/// </summary>
			[SerializeField] UILabel _minLabel, _maxLabel;
			
			/// <summary>
			/// -, +버튼
			/// </summary>
			[SerializeField] GameObject _minusButton, _plusButton;
			
			/// <summary>
			/// 비용 아이콘, 비용 라벨
			/// </summary>
			[SerializeField] UITexture _costIcon;
			/// <summary>
			/// Every _updateCost call rewrites its text and color.
			/// </summary>
			[SerializeField] UILabel _costLabel;
			
			/// <summary>
			/// Repositioned after each update so the icon and cost text stay laid out.
			/// </summary>
			[SerializeField] UITable _costTable;
			
			/// <summary>
			/// Set by Init; chooses which branch _updateCost takes.
			/// </summary>
			private MessageBoxChargeSlotType _messageBoxChargeSlotType;
			
			/// <summary>
			/// 현재 값, 단위, 최대 값
			/// </summary>
			private int _currentValue, _measurement, _max;
			private int _cost;
			private int _currTotalCost;
			/// <summary>
			/// Page number, starting at 1 going by its use in (page - 1); only the talisman Init
			/// sets it.
			/// </summary>
			private int _page;
			
			/// <summary>
			/// 비용 형식
			/// </summary>
			private CurrencyType _costType;
			
			/// <summary>
			/// 구매개수
			/// </summary>
			private int _count = 1;
		}
	} // namespace UI
} // namespace PO
