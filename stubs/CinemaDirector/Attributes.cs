// Stand-in for the Cinema Director plug-in's CutsceneItemAttribute and TrackGroupAttribute: the labels and kinds
// its editor lists items and track groups under.
using System;

namespace CinemaDirector
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CutsceneItemAttribute : Attribute
	{
		public readonly string Category;
		public readonly string Label;
		public readonly CutsceneItemGenre[] Genres;

		public CutsceneItemAttribute(string category, string label, params CutsceneItemGenre[] genres)
		{
			Category = category;
			Label = label;
			Genres = genres;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class TrackGroupAttribute : Attribute
	{
		public readonly string Label;
		public readonly TimelineTrackGenre[] AllowedTrackGenres;

		public TrackGroupAttribute(string label, params TimelineTrackGenre[] trackGenres)
		{
			Label = label;
			AllowedTrackGenres = trackGenres;
		}
	}
}
