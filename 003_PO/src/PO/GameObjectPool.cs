using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    /// <summary>
	/// 게임오브젝트를 풀로 관리하는 클래스
	/// <para>패스는 키 생성시에 조합을 통해 만든다.</para>
	/// </summary>
	public class GameObjectPool<Key, Path, PoolValue> where PoolValue : UnityEngine.Object
	{
		/// <summary>
		/// prepare is true from Allocate and false from Pop. The value returned during Allocate is
		/// dropped, so prepared instances reach the pool only through AsyncLoadComplete.
		/// </summary>
		public delegate PoolValue GenerateAction( Key key, string path, bool prepare );
		
		/// <summary>
		/// 키값으로 패스(경로)를 가진 딕셔너리
		/// </summary>
		private Dictionary<Key, Path> _keyPathDic = new Dictionary<Key, Path> ();

		/// <summary>
		/// 키:값으로 이루어진 스택을 가진 딕셔너리
		/// </summary>
		private Dictionary<Key, Stack<PoolValue>> _pairPool = new Dictionary<Key, Stack<PoolValue>>();

		/// <summary>
		/// 인스턴스의 생성을 담당할 델리게이트 변수
		/// </summary>
		private GenerateAction _generateFunc = null;
		
		/// <summary>
		/// 풀의 생성자에서 인스턴스를 생성시킬 델리게이트를 설정해야한다
		/// </summary>
		public GameObjectPool(GenerateAction generateAction)
		{
			_generateFunc = generateAction;
		}

		/// <summary>
		/// count 수만큼 key에 해당하는 값으로 pool 미리 준비해놓는다
		/// </summary>
		public void Allocate( Key key, Path path, int count )
		{
			if( _keyPathDic.ContainsKey( key ) == false )
				_keyPathDic.Add( key, path );
			
			for( int i = 0; i < count; ++i )
			{
				_generateFunc( key, path.ToString (), true );
			}
		}

		public void AsyncLoadComplete( Key key, PoolValue value )
		{
			Path path = default(Path);
			
			// A key never allocated leaves path as default(Path).
			_keyPathDic.TryGetValue( key, out path );
			Push( key, path,value );
		}

		/// <summary>
		/// key에 해당하는 스택이 가진 PoolValue를 반환
		/// </summary>
		public PoolValue Pop( Key key )
		{
			// A key with no stack returns default even if it was allocated. The stack exists only
			// after the first Push.
			if( _pairPool.ContainsKey( key ) == true )
			{
				if( _pairPool[key].Count > 0 )
					return _pairPool[key].Pop();

				Path path = default(Path);
				
				_keyPathDic.TryGetValue( key, out path );
				// An empty stack creates a fresh instance instead of waiting; that instance is not
				// pushed here.
				return _generateFunc( key, path.ToString (), false );
			}
			
			return default(PoolValue);
		}

		/// <summary>
		/// key에 해당하는 스택에 value를 삽입
		/// <para>pool에 미리 값을 넣어놓지 않았다면 key에 해당하는 스택이 생성</para>
		/// </summary>
		public void Push( Key key, Path path, PoolValue value )
		{
			if( _keyPathDic.ContainsKey( key ) == false )
				_keyPathDic.Add( key, path );

			if( _pairPool.ContainsKey( key ) == false )
				_pairPool.Add( key, new Stack<PoolValue>() );
			
			_pairPool[key].Push( value );
		}
		
		/// <summary>
		/// Pool의 모든 스택을 비우고 Pool 딕셔너리에 Clear명령을 보낸다
		/// <para>오브젝트를 Destroy하지는 않는다.</para>
		/// </summary>
		public void Clear()
		{
			_keyPathDic.Clear();

			Dictionary<Key, Stack<PoolValue>>.Enumerator itr = _pairPool.GetEnumerator();
			while(itr.MoveNext())
			{
				itr.Current.Value.Clear();
			}
			_pairPool.Clear();
			// The generator is dropped too, so this pool cannot create instances after Clear.
			_generateFunc = null;
		}

		public bool ExistKey( Key key )
		{
			return _pairPool.ContainsKey( key );
		}

		public int GetRemainObjectCount( Key key )
		{
			if( _pairPool.ContainsKey( key ) == false )
				return 0;

			return _pairPool[key].Count;
		}
	}
}
