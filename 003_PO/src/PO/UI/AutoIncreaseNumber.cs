/*
 * Animates a UILabel that counts from zero up to a target value over a set time. Awake calls Init,
 * which stops the count and shows 0. SetData stores the target and turns the duration into a rate
 * per second. Increase starts the count, and each update call adds rate times elapsed time, stops
 * at the target and sets END. SetDataAtLabel formats the label by _numberType, and SetComplete
 * jumps straight to the target.
 */
using UnityEngine;

namespace PO.UI
{
	public class AutoIncreaseNumber : ManagedMonoBehaviour
	{
		//States
		public enum STATE
		{
			STOP,
			INCREASE,
			END,
		}

		public enum TYPE
		{
			NONE,
			INT_NUMBER,
			DUNGEON_TIME,
			CUSTOM,
			FLOAT_PERCENT_NUMBER
		}

		//인스펙터
		public AutoIncreaseNumber.TYPE	_numberType;

		//Data
		private AutoIncreaseNumber.STATE _numberState;
		private float _targetNum = 0.0f;
		private float _currentNum = 0.0f;
		private float _increasePerDeltaTime = 0.0f;
		private string _format = string.Empty;

		//label 참조
		private UILabel _labelNumber = null;

		public float _doneTime = 1.0f;

		public AutoIncreaseNumber() : base(UpdateType.Update)
		{
		}

		public void Awake()
		{
			this.Init();
		}

		public void Init()
		{
			this._numberState		= AutoIncreaseNumber.STATE.STOP;

			if( null == this._labelNumber )
				this._labelNumber = this.GetComponent<UILabel>();				

			this._labelNumber.text	= string.Format("{0}",0);
			this._currentNum		= 0;
		}


		public float GetPlayTime()
		{
			return _doneTime;
		}

		/// <summary>
		/// The zero numerator is checked first, so a zero target gives a zero rate even with a zero
		/// divisor. A zero divisor otherwise gives float.MaxValue, so the next update reaches the
		/// target at once.
		/// </summary>
		public float GetDivide(float topNumber, float downNumber)
		{
			if( 0 == topNumber )
				return 0;
			if( 0 == downNumber )
				return float.MaxValue;

			return (topNumber / downNumber);
		}

		/// <summary>
		/// Reads the stored _targetNum, so it only matters after SetData; for example, target 100
		/// and 2 seconds give 50 per second.
		/// </summary>
		public void SetSpeed(float doneSecond)
		{
			_increasePerDeltaTime = GetDivide(_targetNum, doneSecond);
		}


		public void SetData( int targetNum, float doneSecond = 0.5f )
		{
			_targetNum = targetNum;
			// With no duration the rate is float.MaxValue, so the first update after Increase
			// overshoots and is clamped to the target.
			if( 0.0f == doneSecond )
				_increasePerDeltaTime = float.MaxValue;
			else
			{
				_increasePerDeltaTime = GetDivide(targetNum, doneSecond);
			}
		}



		public void SetData( float targetNum, float doneSecond = 0.5f )
		{
			_targetNum = targetNum;
			if( 0.0f == doneSecond )
				_increasePerDeltaTime = float.MaxValue;
			else
				_increasePerDeltaTime = GetDivide(targetNum, doneSecond);
		}


		public void SetCustomFormat(string format)
		{
			_numberType		= TYPE.CUSTOM;
			_format			= format;
		}



		public void Stop()
		{
			_numberState = AutoIncreaseNumber.STATE.STOP;
		}

		public void Increase()
		{
			_numberState = AutoIncreaseNumber.STATE.INCREASE;
		}

		public void SetComplete()
		{
			_currentNum		= _targetNum;
			SetDataAtLabel();
			_numberState	= AutoIncreaseNumber.STATE.END;
		}

		public override void update (float elapsed_time)
		{
			if( AutoIncreaseNumber.STATE.STOP == _numberState || AutoIncreaseNumber.STATE.END == _numberState ) 
				return;

			// For example, SetData(100) with the default 0.5 seconds gives 200 per second, so a
			// 0.1 second frame adds 20.
			_currentNum				+= (_increasePerDeltaTime * elapsed_time);


			// Clamping hides any overshoot: at current 90, rate 200 and elapsed 0.1 the sum is
			// 110, shown as 100. A target of zero or below ends on the first update, since
			// counting starts from 0.
			if( _targetNum <= _currentNum )
			{
				_numberState		= AutoIncreaseNumber.STATE.END;
				_currentNum			= _targetNum;
			}

			SetDataAtLabel();
		}


		/// <summary>
		/// NONE matches no case, so the label keeps the text that Init set.
		/// </summary>
		private void SetDataAtLabel()
		{
			if (_labelNumber == null)
				return;

			System.Globalization.CultureInfo mi = Utility.GetCultureInfo();
			
			switch( _numberType )
			{
			case TYPE.FLOAT_PERCENT_NUMBER:
				_labelNumber.text	= string.Format("{0}%",_currentNum.ToString("N2",mi));
				break;
			case TYPE.INT_NUMBER:
				// The cast truncates, so 99.9 shows as 99 until the clamp sets the exact target.
				_labelNumber.text	= ((int)_currentNum).ToString("N0",mi);
				break;
			case TYPE.DUNGEON_TIME:
				_labelNumber.text	= Utility.GetRemainTime(_currentNum);
				break;
			case TYPE.CUSTOM:
				_labelNumber.text	= string.Format(_format, (int)_currentNum);
				break;
			}
		}
	}
}
