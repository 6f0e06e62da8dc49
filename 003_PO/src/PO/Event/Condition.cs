namespace PO.Event
{
	using System;
	using System.Collections.Generic;

	using UnityEngine;

	/// <summary>
	/// Base for event conditions: it stores the parameters from the script and runs the attached
	/// actions when a subclass triggers it.
	/// </summary>
	public abstract class Condition
	{
		public ConditionType Type { get; private set; }
		public string AreaName	{ get; protected set; }

		// Action List
		private List<Action> _actionList = new List<Action>();

		// Parameter Dictionary
		private Dictionary<ParamIdx, string> _data = new Dictionary<ParamIdx, string>( Comparer.EventParamIdxComparer.Instance );
		// Enter 한번만 되게 하기위해
		protected bool _stop;
		/// <summary>
		/// Together with once=true, this lets actions run only the first time the condition fires.
		/// </summary>
		protected bool _executed;

		// Execute가 실행이 되었다는걸 상위에 알려주기위함
		private Action<Condition> _executeCallback;

		#region Internal Functions
		/// <summary>
		/// data[0] is skipped by _AddParameter, so parameters are keyed from ParamIdx 1.
		/// _SetupParameter runs after they are stored so subclasses can read them.
		/// </summary>
		public void Init( ConditionType type, string[] data, Action<Condition> executeCallback )
		{
			Type = type;
			_executeCallback = executeCallback;

			_AddParameter( data );
			_SetupParameter();

			_executed = false;
		}

		public virtual void PostCreated(){}

		public void AddActionList( Action action ) { _actionList.Add( action ); }
		public List<Action> GetActionList() { return _actionList; }

		public void Resume() { _stop = false; }
		public void Stop() { _stop = true; }

		#endregion	//	Internal Functions
		#region Override Functions

		virtual protected void _SetupParameter(){}
		
		#endregion //	Override Functions
		#region Protected Functions

		/// <summary>
		/// A stopped condition does nothing. The callback and the _executed flag change only after
		/// every action has run.
		/// </summary>
		protected void _ExecuteAction( Message message, bool once = false )
		{
			if( _stop ) { return; }

			if( once && _executed ) { return; }

			for( int i = 0; i < _actionList.Count; ++i )
			{
				_actionList[i].Execute( message );
			}

			if( _executeCallback != null )
			{
				_executeCallback( this );
			}

			_executed = true;
		}
		#endregion	//	Protected Functions

		#region Private Functions

		private void _AddParameter( string[] data )
		{
			for( int i = 1; i < data.Length; ++i )
			{
				// Dictionary.Add throws on a duplicate key, so Init must run only once per
				// instance.
				_data.Add( (ParamIdx)i, data[i] );
			}
		}

		/// <summary>
		/// Each parameter can be read only once, since it is removed when read; a second read or a
		/// missing index returns an empty string.
		/// </summary>
		protected string _GetParameter( ParamIdx index )
		{
			string value;
			if( _data.TryGetValue( index, out value ) )
			{ 
				string returnValue = value;
				_data.Remove( index );

				return returnValue;
			}

			return String.Empty;
		}

		#endregion	//	Private Functions

		#region Publc Functions (delay action 생성)
		public void ReadyDelayActions()
		{
			//	actionList에스폰몬스터가 없다면 delay action을 만들 필요가없;ㅁ
			if( !_actionList.Exists( delegate ( Action v ) { return v.Type == ActionType.SpawnMonster; } ) ) return;
			
			//	delay action에 넣어줘야할 기본 정보들을 셋팅해놓는다.
			Register.DelayEventInfoForSpawn info = new Register.DelayEventInfoForSpawn();
			{
				info.OwnerCondition = this;
			}

			//	delay action을 만드는데, 
			//	스폰시키는 몬스터는 즉시 실행할 대상이 되므로 즉시실행리스트에 담고
			//	나머지 action들은 엔트리가 true가 될 때 실행시켜줄 딜레이 액션으로 묶는다.
			//  이 액션들을 관리하는 객체는 Register
			//  1.	actionList에 SpawnMonster타입이 있으면 스폰몬스터 액션은 즉시 실행리스트에 추가을 
			//		지니고
			for( int i = 0; i < _actionList.Count; ++i )
			{
				// SpawnMonster actions stay active to run at once, while all other actions are
				// stopped and held until Register releases them.
				if( _actionList[i].Type == ActionType.SpawnMonster )
				{
					info.PreDoneActionList.Add( _actionList[i] );
				}
				else
				{
					_actionList[i].Stop();
					info.DelayActionList.Add( _actionList[i] );
				}
			}

			Singleton<Register>.Instance.AddDelayEventInfo( info );
		}
		#endregion	//	Publc Functions (delay action 생성)
	}
}
