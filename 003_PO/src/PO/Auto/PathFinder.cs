using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
 namespace Auto
 {
  /// <summary> 노드 클래스</summary>
  public class Node
  {
   /// <summary> 노드의 가중치[ 노드간의 거리 ] </summary>
   public int Weight { get; set; }
  }

  /// <summary>
  /// Dijkstra shortest path over node ids; edge weights are the distances between linked nodes.
  /// </summary>
  public class PathFinder
  {
   // Dictionary<현재 노드의 해성값,Dictionary<연결된 노드의 해성값,가중치> >
   private Dictionary<int, Dictionary<int, Node>> _nodeTable = new Dictionary<int, Dictionary<int, Node>> ( );

   public void AddNodes ( int id, Dictionary<int, Node> table )
   {
    // Replaces any existing link table for the same id.
    _nodeTable[id] = table;
   }

   public List<int> FindShortestNodes ( int startId, int finishId )
   {
    // * 키는 도착 노드 , 값은 이전 노드 
    Dictionary<int, int> path = new Dictionary<int, int>();

    Dictionary<int, Node> distances = new Dictionary<int, Node>();

    // * 거리가 최소인 노드를 찾을 때까지 반복하기
    List<int> nodes = new List<int> ( );

    // * 결과 리스트
    List<int> result = new List<int> ( );

    // * 모든 노드의 초기 거리는 무한대
    foreach ( var item in _nodeTable )
    {
      if(item.Key == startId)
      {
        distances.Add(item.Key,new Node(){Weight = 0});
      }
      else
      {
        distances.Add(item.Key,new Node(){Weight = Int32.MaxValue });
      }
      
      nodes.Add ( item.Key );
    }

    while ( nodes.Count != 0 )
    {
     // * 오름차순으로 soring
     nodes.Sort ( ( x, y ) => distances [ x ].Weight - distances [ y ].Weight );

     int smallest = nodes [ 0 ];
     nodes.Remove ( smallest );

     if ( smallest == finishId )
     {
      while ( path.ContainsKey ( smallest ) )
      {
       result.Add ( smallest );
       smallest = path [ smallest ];
      }

      break;
     }

     //컬러 노드가 이전 위치에서는 못가는 곳
     if ( distances[smallest].Weight == Int32.MaxValue )
     {
      // Once the smallest remaining distance is still infinite, the rest is unreachable and the
      // search stops.
      break;
     }

     //선택된 노드에 연결 노드 사용하여 거리 체크
     foreach ( var neighbor in _nodeTable[smallest] )
     {
      // Edge weights are added unchecked, so very large weights could overflow.
      int alt = distances [ smallest ].Weight + neighbor.Value.Weight;
      if ( alt < distances [ neighbor.Key ].Weight )
      {
       // * 더 짧다면 업데이트
       distances [ neighbor.Key ].Weight = alt;
       path [ neighbor.Key ] = smallest;
      }
     }
    }
    // On an unreachable finish only startId is returned; otherwise the list runs from start to
    // finish.
    result.Add ( startId );
    result.Reverse ( );

    return result;
   }

   public Dictionary<int, Node> GetNodes ( int find_id )
   {
    if ( _nodeTable.ContainsKey ( find_id ) )
    {
     return _nodeTable[find_id];
    }

    Logger.error ( "찾을수 없는 노드id:{0}", find_id );
    return null;
   }

   public void Reset ( )
   {
    foreach ( var item in _nodeTable )
    {
     item.Value.Clear ( );
    }

    _nodeTable.Clear ( );
   }
  }
 }
}
