using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// アラーム・ポップアップ抽象クラス.
	/// </summary>
	public abstract class AlarmPopupBase : MonoBehaviour
	{
		/// <summary>
		/// 残り表示秒数.
		/// </summary>
		protected float _remain_time = 0.0f;

		/// <summary>
		/// 終了時間.
		/// </summary>
		protected float _finish_time = 0.0f;

		/// <summary>
		/// 終了しているか？.
		/// </summary>
		protected bool	_isFinished = false;

		/// <summary>
		/// 内部表示.
		/// </summary>
		/// <param name="Params"></param>
		public abstract void Show( object[] Params );

		/// <summary>
		/// 非表示.
		/// </summary>
		public abstract void Hide();

		/// <summary>
		/// UI更新.
		/// </summary>
		/// <param name="elasped_time"></param>
		public virtual void UpdatePopup( float elasped_time )
		{
			// Counts down only while time remains, and stops once the time reaches _finish_time
			// rather than zero.
			if( _remain_time > 0.0f )
			{
				_remain_time -= elasped_time;
				if( _remain_time <= _finish_time )
				{
					_remain_time = 0.0f;
					_isFinished = true;
				}
			}
		}

		/// <summary>
		/// スキップ.
		/// </summary>
		public virtual void Skip()
		{
			// Skip moves the finish point up to the time still left, so the next UpdatePopup call
			// marks the popup as finished.
			_finish_time = _remain_time;
		}

		/// <summary>
		/// 終了しているかどうか.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsFinished()
		{
			return _isFinished;
		}
	}
}
