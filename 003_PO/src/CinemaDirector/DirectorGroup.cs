using UnityEngine;

namespace CinemaDirector
{
	/// <summary>
	/// Cut Scene 과 게임이 돌 때, 컷씬 Global Track 에서 사용되는 기능들이다.
	/// </summary>
	[TrackGroup("Director Group", TimelineTrackGenre.GlobalTrack)]
	public sealed class DirectorGroup : TrackGroup
	{
	}
}
