using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PO
{
	/// <summary>
	/// Several methods here share names with System.Linq. Calls made inside namespace PO bind to
	/// these ones first, because extension methods in the enclosing namespace are searched before
	/// those brought in by using directives. Unlike LINQ, the query helpers below run at once and
	/// return filled lists.
	/// </summary>
	public static class ExtensionMethods
	{
		/// <summary>
		/// True once the engine object has been destroyed (or was never there): the engine's own
		/// comparison with null.
		/// </summary>
		public static bool IsDestroy(this Object obj)
		{
			return obj == null;
		}

		public static void Shuffle<T>(this List<T> list)
		{
			System.Random rand = new System.Random();
			int randIndex = 0;
			T element = default(T);
			for(int i = 0 ; i < list.Count ; ++i)
			{
				// Each pass swaps position i with any index from i to the end, including i itself.
				// An empty or one-element list is left unchanged.
				randIndex = rand.Next(i, list.Count);
				element = list[i];
				list[i] = list[randIndex];
				list[randIndex] = element;
			}
		}
		/// <summary>
		/// List 요소 스왑
		/// </summary>
		public static void Swap<T>(this List<T> list, int source, int dest)
		{
			T temp = list[dest];
			list[dest] = list[source];
			list[source] = temp;
		}
		/// <summary>
		/// 툴에 편하기 위해
		/// </summary>
		public static void From<T>( this List<T> this_list , List<T> list )
		{
			for( int i = 0 ; i < list.Count ; i ++ )
			{
				this_list.Add( list[ i ] );
			}
		}
		/// <summary>
		/// 리스트안에 내용을 원본을 지우고 다른 리스트 내용으로 교체
		/// </summary>
		public static void Replace<T>(this List<T> this_list, List<T> list)
		{
			this_list.Clear();
			for(int i = 0 ; i < list.Count ; i ++)
			{
				this_list.Add(list[i]);
			}
		}
		/// <summary>
		/// 리스트에서 1개를 무작위로 가져옴
		/// <para>리스트에 요소가 없을 시 기본형을 반환</para>
		/// </summary>
		public static T Random<T>( this List<T> this_list)
		{
			if(this_list.Count == 0)
				return default(T);

			// The int overload of Range excludes the upper bound, so the index stays within
			// 0..Count-1.
			int randIndex = UnityEngine.Random.Range(0 , this_list.Count);
			return this_list[randIndex];
		}
		/// <summary>
		/// List에 match분에 해당하는 첫번째 요소를 지운다
		/// <para>match에 해당하는 요소가 없을 시, false를 반환</para>
		/// </summary>
		public static bool RemoveOne<T>( this List<T> this_list , System.Predicate<T> match)
		{
			int index = this_list.FindIndex(match);
			if(index < 0)
				return false;
			this_list.RemoveAt(index);
			return true;
		}
        #region --- GameObject 컴포넌트 관련 확장 메서드 ---
/// <summary>
		/// GameObject의 Component T를 가져옵니다
		/// <para>없을 시 Component T를 추가한 뒤 반환.</para>
		/// </summary>
		public static T GetOrAddComponent<T>( this GameObject go ) where T : Component
		{
			T component = go.GetComponent<T>();
			if( component == null )
			{
				component = go.AddComponent<T>();
			}

			return component;
		}

		/// <summary>
		/// Child의 Component T를 가져옵니다
		/// <para>없을 시 Component T를 추가한 뒤 반환.</para>
		/// </summary>
		public static T GetOrAddComponent<T>( this Component child ) where T : Component
		{
			T component = child.GetComponent<T>();
			if( component == null )
			{
				component = child.gameObject.AddComponent<T>();
			}

			return component;
		}

		/// <summary>
		/// GameObject의 Component 이름을 넣고 Component를 가져옵니다
		/// <para>없을 시 Component 추가한 뒤 반환.</para>
		/// </summary>
		public static Component GetOrAddComponent( this GameObject go, string componentName )
		{
			Component component = go.GetComponent( componentName );
			if( component == null )
			{
				component = go.AddComponent( FindComponentType( componentName ) );
			}

			return component;
		}

		/// <summary>
		/// Child의 Component 이름을 넣고 Component를 가져옵니다
		/// <para>없을 시 Component 추가한 뒤 반환.</para>
		/// </summary>
		public static Component GetOrAddComponent( this Component child, string componentName )
		{
			Component component = child.GetComponent( componentName );
			if( component == null )
			{
				component = child.gameObject.AddComponent( FindComponentType( componentName ) );
			}

			return component;
		}

		private static Type FindComponentType( string componentName )
		{
			Type type = Type.GetType( componentName );
			if( type != null )
				return type;

			foreach( Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
			{
				type = assembly.GetType( "UnityEngine." + componentName );
				if( type != null )
					return type;
			}

			return null;
		}

		/// <summary>
		/// GameObject의 Component T를 지웁니다
		/// <para>해당 컴포넌트가 없을 시 아무런 작업을 하지 않습니다.</para>
		/// </summary>
		public static void RemoveComponent<T>( this GameObject go ) where T : Component
		{
			T component = go.GetComponent<T>();
			if( component != null )
			{
				// Destroy is deferred to the end of the frame, so GetComponent still finds the
				// component until then.
				Object.Destroy( component );
			}
		}

		/// <summary>
		/// GameObject의 Component T를 즉시 지웁니다
		/// <para>해당 컴포넌트가 없을 시 아무런 작업을 하지 않습니다.</para>
		/// </summary>
		public static void RemoveComponentImmediately<T>( this GameObject go ) where T : Component
		{
			T component = go.GetComponent<T>();
			if( component != null )
			{
				// Takes effect at once, for callers that need the component gone within the same
				// frame.
				Object.DestroyImmediate( component );
			}
		}

        #endregion
        /// <summary>
        /// 자식 중에 특정한 이름을 가진 transform을 반환한다
        /// </summary>
        public static Transform FindInChild(this Transform target, string name)
		{
			// Checks the node itself before its children, depth first. The first match in that
			// order wins, and target itself can be returned.
			if(target.name == name)
				return target;

			for(int i = 0 ; i < target.childCount;i ++)
			{
				Transform result = target.GetChild(i).FindInChild(name);
				if(result != null)
					return result;
			}

			return null;
		}

		/// <summary>
		/// T형식으로 자식객체를 추가하며 컴포넌트가 있으면 할당해줍니다
		/// </summary>
		public static T AddChild<T>( this GameObject parent ) where T : Component
		{
			return parent.AddChild<T>( typeof( T ).Name );
		}

 		public static GameObject AddChild( this GameObject parent, GameObject child, bool worldPositionStays = false )
 		{
 			child.transform.SetParent( parent.transform , worldPositionStays );
 
 			// Returns the parent, not the child, so further children can be chained onto it.
 			return parent;
 		}

		/// <summary>
		/// 이름을 정하고 T형식의 Component를 담은 객체를 추가합니다
		/// </summary>
		public static T AddChild<T>( this GameObject parent, string name ) where T : Component
		{
			GameObject child = parent.AddChild( name, new Type[] { typeof( T ) } );

			return child.GetComponent<T>();
		}

		/// <summary>
		/// Game Object를 생성한 뒤 Component들을 추가시킵니다
		/// </summary>
		public static GameObject AddChild( this GameObject parent, params Type[] components )
		{
			return parent.AddChild( "Game Object", components );
		}

		/// <summary>
		/// Game Object를 생성한 뒤 이름을 정하고 Component들을 추가시킵니다
		/// </summary>
		public static GameObject AddChild( this GameObject parent, string name, params Type[] components )
		{
			GameObject child = new GameObject( name, components );

			// A null parent leaves the new object at the scene root.
			if( parent != null )
			{
			    // Both branches keep the world position, because assigning parent behaves like
			    // SetParent with true.
			    if(child.transform is RectTransform)
                    child.transform.SetParent(parent.transform, true);
			    else
				    child.transform.parent = parent.transform;
			}

			return child;
		}

		/// <summary>
		/// 로컬포지션 X만 다른 값으로 변경해서 대입하기위해 만든 함수.
		/// </summary>
		public static void SetLocalPositionX(this Transform t, float newX)
		{
			t.localPosition = new UnityEngine.Vector3(newX, t.localPosition.y, t.localPosition.z);
		}
		public static void SetLocalPositionY(this Transform t, float newY)
		{
			t.localPosition = new UnityEngine.Vector3(t.localPosition.x, newY, t.localPosition.z);
		}
		public static void SetLocalPositionAddY(this Transform t, float addY)
		{  
			t.localPosition = new UnityEngine.Vector3(t.localPosition.x, t.localPosition.y + addY, t.localPosition.z);
		}
		public static void SetLocalPositionZ(this Transform t, float newZ)
		{
			t.localPosition = new UnityEngine.Vector3(t.localPosition.x, t.localPosition.y, newZ);
		}
		public static void SetLocalPositionXY(this Transform t, float newX, float newY)
		{
			t.localPosition = new UnityEngine.Vector3(newX, newY, t.localPosition.z);
		}
		public static void SetLocalPositionYZ(this Transform t, float newY, float newZ)
		{
			t.localPosition = new UnityEngine.Vector3(t.localPosition.x, newY, newZ);
		}
		public static void SetLocalPositionXZ(this Transform t, float newX, float newZ)
		{
			t.localPosition = new UnityEngine.Vector3(newX, t.localPosition.y, newZ);
		}
        #region --- LINQ Extensions ---

        public static int Sum<TSource>( this IEnumerable<TSource> source, Func<TSource, int> selector )
        {
            // The addition is unchecked, so totals past int.MaxValue wrap around.
            int total = 0;
            foreach( TSource element in source )
            {
                total += selector(element);
            }

            return total;
        }

		/// <summary>
		/// source의 요소들에 대한 selector 값 중 최댓값을 반환
		/// </summary>
		public static int Max<TSource>( this IEnumerable<TSource> source, Func<TSource, int> selector )
		{
			// An empty source yields int.MinValue, not an error.
			int max = int.MinValue;
			foreach( TSource element in source )
			{
				int selectValue = selector(element);
				if(max < selectValue)
					max = selectValue;
			}
			return max;
		}

		/// <summary>
		/// source를 comparison으로 정렬한 리스트를 반환
		/// </summary>
		public static IEnumerable<TSource> Sort<TSource>( this IEnumerable<TSource> source,  Comparison<TSource> comparison)
		{
			// Copies first, so source itself keeps its order. List.Sort is not stable, so equal
			// items may change places.
			List<TSource> list = new List<TSource>();
			foreach( TSource element in source )
			{
				list.Add(element);
			}
			list.Sort(comparison);
			return list;
		}

		public static IEnumerable<TResult> Select<TSource, TResult>( this IEnumerable<TSource> source, Func<TSource, TResult> selector )
		{
			List<TResult> list = new List<TResult>();
			foreach( TSource t1 in source )
			{
				list.Add(selector(t1));
			}
			return list;
		}

		public static List<TResult> ListSelector<TSource, TResult>( this IEnumerable<TSource> source, Func<TSource, TResult> selector)where TResult : class
		{
			List<TResult> list = new List<TResult>();
			foreach(TSource t in source)
			{
				// Null results are dropped, so the output can be shorter than source.
				TResult result = selector(t);
				if(result != null)
					list.Add(result);
			}
			return list;
		}

		public static List<T> DistinctFieldSelector<TSource, T>(this IEnumerable<TSource> source, Func<TSource, T> selector) where T : struct
		{
			List<T> list = new List<T>();
			foreach(TSource t in source)
			{
				T result = selector(t);
				// Keeps first-seen order. Contains is a linear scan, so cost grows with the square
				// of the distinct count.
				if(!list.Contains(result))
					list.Add(result);
			}
			return list;
		}

		
        /// <summary>
		/// first에 존재하지만 second에는 존재하지 않는 요소의 대한 source를 반환
		/// </summary>
		public static IEnumerable<TSource> Except<TSource>( this IEnumerable<TSource> first, IEnumerable<TSource> second )
		{
			// Keeps duplicates and order from first, unlike a set difference. Each element scans
			// all of second, so cost is the size of first times the size of second.
			List<TSource> list = new List<TSource>();
			
			foreach( TSource t1 in first )
			{
				if( !second.Contains(t1) )
					list.Add(t1);
			}
			return list;
		}

        /// <summary>
		/// source 타입에서 value가 존재하는지 확인하는 함수
		/// </summary>
		public static bool Contains<TSource>( this IEnumerable<TSource> source, TSource value )
		{
			IEnumerator itr = source.GetEnumerator();
			
			while( itr.MoveNext() )
				if( object.Equals(itr.Current, value) == true )
					return true;
			
			return false;
		}
		
		/// <summary>
		/// collection의 요소 중 predicate에 대한 1개라도 true일 시 true를 반환
		/// </summary>
		public static bool Any<TSource>( this IEnumerable<TSource> source, Func<TSource, bool> predicate )
		{
			IEnumerator<TSource>  itr = source.GetEnumerator();
			
			// An empty source returns false.
			while( itr.MoveNext() )
				if( predicate.Invoke(itr.Current) == true )
					return true;
			
			return false;
		}
		
		/// <summary>
		/// source의 모든 요소에 대해 pred가 true를 반환하면 true, false인 요소가 존재하면 false를 반환
		/// </summary>
		public static bool All<TSource>( this IEnumerable<TSource> source, Func<TSource, bool> predicate )
		{
			IEnumerator<TSource>  itr = source.GetEnumerator();
			
			// An empty source returns true.
			while( itr.MoveNext() )
				if( predicate.Invoke(itr.Current) == false )
					return false;
			
			return true;
		}

		/// <summary>
		/// source의 첫 번째 요소를 반환한다. 만약 없다면 기본형을 반환
		/// </summary>
		public static TSource GetFirst<TSource>( this IEnumerable<TSource> source)
		{
			IEnumerator  itr = source.GetEnumerator();
			
			while( itr.MoveNext() )
			{
				TSource first = (TSource)itr.Current;
				// Null elements are skipped, so this returns the first non-null element. Default
				// comes back only when every element is null or the source is empty.
				if(first != null)
					return first;
			}
			
			return default(TSource);
		}
		
		/// <summary>
		/// source의 마지막 요소를 반환한다. 만약 없다면 기본형을 반환
		/// </summary>
		public static TSource Last<TSource>( this List<TSource> source)
		{
			if(source == null || source.Count == 0)
				return default(TSource);
			
			return source[source.Count - 1];
		}

		/// <summary>
		/// source에서 predicate를 만족하는 첫번째 요소를 반환
		/// </summary>
		public static TSource Find<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			foreach(var element in source)
			{
				if(predicate(element) == true)
					return element;
			}
			// A matching element equal to default cannot be told apart from no match.
			return default(TSource);
		}

        #endregion
        #region ---- Component 복사 메서드 ---
// Component가 가진 프로퍼티, 필드 중 쓸 수 있는 것들을 전부 from의 component에서 가져와서 할당해준다
		public static void CopyFrom( this Component self, Component from )
		{
			Type type = self.GetType();
			
			if( type != from.GetType() )
				return; // type mis-match
			
			// DeclaredOnly limits the copy to members declared on the exact runtime type;
			// inherited members are not copied.
			BindingFlags flags =  BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			
			PropertyInfo[] pinfos = type.GetProperties( flags );
			foreach( PropertyInfo pinfo in pinfos )
			{
				if( pinfo.CanWrite )
				{
					// A property whose getter or setter throws is skipped silently, and the rest
					// still copy.
					try
					{
						pinfo.SetValue( self, pinfo.GetValue( from, null ), null );
					}
					catch
					{}
				}
			}
			
			// Fields are copied after properties. Where a property writes a field, the field value
			// taken from from is what remains.
			FieldInfo[] finfos = type.GetFields( flags );
			foreach( FieldInfo finfo in finfos )
			{
				finfo.SetValue( self, finfo.GetValue( from ) );
			}
		}
		#endregion
		#region--license key 비교--
				/// <summary>
		/// word로 키값 검사용 정규식을 만든다.
		/// '*'가 두 개 이상 연속되면 '*'를 '.'로 바꾼 식을 반환하고,
		/// 그 외에는 특수문자를 이스케이프하며 처음/끝의 '*' 앞에는 \D를 붙인다.
		/// </summary>
		public static string GetRegexPatternIncludeNotWord( this string word )
		{
			// Two or more stars in a row switch to a plain wildcard form in which every star
			// becomes '.', matching one character each; for example "AB**" gives "AB..". No other
			// character is escaped on this path.
			if ( Regex.IsMatch(word, "\\*\\*+", RegexOptions.IgnoreCase))
			{
				return Regex.Replace(word, "\\*", ".");
			}
			
			int len = word.Length;
			StringBuilder pattern = new StringBuilder();
			
			for ( int i = 0; i < word.Length; i++ )
			{
				// For example, "a+b" gives "a\+b" and "*ab" gives "\D*ab". A single star in the
				// middle is appended without escape.
				if ( Regex.IsMatch(word[i].ToString(), "[~!@\\#$%^&*\\()\\=+|\\/:;?\"<>']", RegexOptions.IgnoreCase))
				{
					if(word[i] == '*')
					{
						if(i == 0 || i == len - 1)
							pattern.Append("\\D");
					}
					else
						pattern.Append("\\");
				}
				pattern.Append( word[i] );
			}

			return pattern.ToString();
		}
		#endregion
		#region --- value 매핑 ---

		//-------------------------------
		public static float ValueReMapping(this float src_val, float min_1, float max_1, float min_2, float max_2)
		{
			// A zero-width range on either side returns 0 instead of dividing by zero.
			if (max_1 == min_1 || max_2 == min_2)
			{
				return 0;
			}
			else if ( UnityEngine.Mathf.Approximately(src_val, min_1))
			{
				return min_2;
			}
			else if (UnityEngine.Mathf.Approximately(src_val, max_1))
			{
				return max_2;
			}
			// For example, 5 mapped from 0..10 onto 100..200 gives 5/10*100+100 = 150. Values
			// outside the input range extrapolate rather than clamp.
			return (src_val - min_1) / (max_1 - min_1) * (max_2 - min_2) + min_2;
		}

        #endregion
    }

}
