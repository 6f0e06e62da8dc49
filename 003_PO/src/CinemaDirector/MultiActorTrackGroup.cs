using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// Multi Actor Track Group
    ///     Cinema_Timeline 하위에 있는 "Tracks" 라는 GameObject 에 Add Component 로 Sctipt 파일 이름으로 검색해서 붙일 수 있는데,
    ///     붙이면 브릿지처럼 Cinema_Timeline 안에 있으면서 밖의 Transform 이 움직일 수 있게 연결시켜주는 역할이다.
    ///     Track 정보에 따라서 Record 도 가능하게 해주는 기능이다.
    /// </summary>
	[TrackGroup("MultiActor Track Group", TimelineTrackGenre.MultiActorTrack)]
    public class MultiActorTrackGroup : TrackGroup
	{
        //속성//

		/// <summary>
		/// Actors 밑의 설명을 봐라.
		/// </summary>
        [SerializeField]
        List<Transform> actors = new List<Transform>();

		/// <summary>
		/// 인터페이스에서도 연결하도록 하기 위해서 만든 프로퍼티
		/// </summary>
        public List<Transform> Actors
        {
            // The setter replaces the list itself, so anyone holding the old list stops seeing
            // changes made through this property.
            get { return actors; }
            set { actors = value; }
        }
	}
}
