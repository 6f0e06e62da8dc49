// Stand-in for RenderHeads AVProVideo's MediaPlayer (with MediaPlayerEvent and IMediaInfo). The plug-in's other
// types (IMediaProducer, IMediaSubtitles, ErrorCode...) are in the game's own files (PO/Network/Declarations.cs), so
// this folder is compiled into PO.csproj. No video can be decoded here: a file that is there opens and plays as a
// clip of no length (Started, FirstFrameReady, then FinishedPlaying on the next frames, no frame texture); a file
// that is not there raises Error with LoadFailed.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
	public interface IMediaInfo
	{
		float GetDurationMs();
	}

	public class MediaPlayerEvent
	{
		public enum EventType { Started, FirstFrameReady, FinishedPlaying, Error, SubtitleChange }

		public delegate void Handler(MediaPlayer mp, EventType et, ErrorCode errorCode);

		readonly List<Handler> mListeners = new List<Handler>();

		public bool HasListeners() { return mListeners.Count > 0; }
		public void AddListener(Handler call) { mListeners.Add(call); }
		public void RemoveListener(Handler call) { mListeners.Remove(call); }

		public void Invoke(MediaPlayer mp, EventType et, ErrorCode errorCode)
		{
			foreach (Handler h in mListeners.ToArray()) h(mp, et, errorCode);
		}
	}

	public class MediaPlayer : MonoBehaviour
	{
		public enum FileLocation { AbsolutePathOrURL, RelativeToStreamingAssetsFolder }

		public bool m_Loop = false;
		public float m_Volume = 1f;

		readonly MediaPlayerEvent mEvents = new MediaPlayerEvent();
		readonly Playback mPlayback = new Playback();
		readonly Queue<KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>> mPending = new Queue<KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>>();
		bool mOpened;

		public MediaPlayerEvent Events { get { return mEvents; } }
		public IMediaInfo Info { get { return mOpened ? mPlayback : null; } }
		public IMediaProducer TextureProducer { get { return mOpened ? mPlayback : null; } }
		public IMediaSubtitles Subtitles { get { return mPlayback; } }
		public bool VideoOpened { get { return mOpened; } }

		static string GetFilePath(string path, FileLocation location)
		{
			if (location == FileLocation.RelativeToStreamingAssetsFolder) return Path.Combine(Application.streamingAssetsPath, path);
			return path;
		}

		// Opens the clip; the outcome arrives through Events on the next frames.
		public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay)
		{
			if (string.IsNullOrEmpty(path)) return false;
			CloseVideo();
			string file = GetFilePath(path, location);
			bool isUrl = file.Contains("://");
			if (!isUrl && !File.Exists(file))
			{
				mPending.Enqueue(new KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>(MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed));
				return true;
			}
			mOpened = true;
			if (autoPlay) Play();
			return true;
		}

		public bool EnableSubtitles(FileLocation location, string path)
		{
			string file = GetFilePath(path, location);
			if (!File.Exists(file)) return false;
			return mPlayback.LoadSubtitlesSRT(File.ReadAllText(file));
		}

		public void Play()
		{
			if (!mOpened) return;
			Raise(MediaPlayerEvent.EventType.Started);
			Raise(MediaPlayerEvent.EventType.FirstFrameReady);
			if (!m_Loop) Raise(MediaPlayerEvent.EventType.FinishedPlaying);
		}

		public void Rewind(bool pause) { }

		public void CloseVideo()
		{
			mOpened = false;
			mPending.Clear();
		}

		void Raise(MediaPlayerEvent.EventType et)
		{
			mPending.Enqueue(new KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>(et, ErrorCode.None));
		}

		// One event a frame, in order.
		void Update()
		{
			if (mPending.Count == 0) return;
			KeyValuePair<MediaPlayerEvent.EventType, ErrorCode> e = mPending.Dequeue();
			mEvents.Invoke(this, e.Key, e.Value);
		}

		class Playback : IMediaInfo, IMediaProducer, IMediaSubtitles
		{
			string mSubtitles;

			public float GetDurationMs() { return 0f; }

			public int GetTextureCount() { return 0; }
			public Texture GetTexture(int index = 0) { return null; }
			public int GetTextureFrameCount() { return 0; }
			public bool SupportsTextureFrameCount() { return false; }
			public long GetTextureTimeStamp() { return 0; }
			public bool RequiresVerticalFlip() { return false; }

			public bool LoadSubtitlesSRT(string data)
			{
				mSubtitles = data;
				return !string.IsNullOrEmpty(data);
			}

			// A clip of no length shows no subtitle.
			public int GetSubtitleIndex() { return -1; }
			public string GetSubtitleText() { return string.Empty; }
		}
	}
}
