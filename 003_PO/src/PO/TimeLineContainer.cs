/*
 * Parses timeline text files and keeps the results in a static cache keyed by file name; each
 * cached value maps track names to parsed tracks. PrepareDictionary loads the TextAsset from the
 * Characters/SetupData/Timeline resource folder, either synchronously or asynchronously, and hands
 * it to _setTimelineData, which parses it and stores the result. GetTimeline reads the cache and
 * does a synchronous load on a miss. The parser turns event names into integers through
 * _ConvertEventNameToInt. Clear empties the cache except for entries whose keys match the names in
 * _heroName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using PO;


namespace PO
{
	public class TimeLineContainer
	{	
		private static Dictionary<string, Dictionary<string, Timeline.Track>> _timelineDictionary = new Dictionary<string, Dictionary<string, Timeline.Track>>();
		
		private static string[]	_heroName = new string[] { "Warrior", "Assassin", "Mage" };

		/// <summary>
		/// Returns false when the file is already cached or when the synchronous load yields no
		/// TextAsset. The async path returns true as soon as the load is requested, before anything
		/// is in the cache.
		/// </summary>
		public static bool PrepareDictionary(string fileName, bool aysnc = false)
		{
			if( _timelineDictionary.ContainsKey(fileName) == true)
			{
				return false;
			}

			if ( aysnc )
			{
				SingletonMB<ResourceManager>.Instance.LoadAsync("Characters/SetupData/Timeline", fileName, 
					delegate(UnityEngine.Object go)
					{
						_setTimelineData(fileName, go as TextAsset);
					}, false);
			}
			else
			{
				TextAsset parseText = SingletonMB<ResourceManager>.Instance.Load("Characters/SetupData/Timeline", fileName) as TextAsset;
				if( parseText == null )
				{
					return false;
				}
			
				_setTimelineData(fileName, parseText);
			}
			
			return true;
		}


		static void _setTimelineData(string file_name, TextAsset text_asset)
		{
			// This guard is needed because an async load can finish after a synchronous
			// GetTimeline call has already cached the same file, and Dictionary.Add would throw on
			// the repeated key.
			if (_timelineDictionary.ContainsKey(file_name))
			{
				return ;
			}
				
			using (MemoryStream memoryStream = new MemoryStream(text_asset.bytes))
			{
				Dictionary<string, Timeline.Track> parsedTrackData = new Dictionary<string, Timeline.Track>();
				Timeline.Parser.loadText(new StreamReader(memoryStream), null, 
					delegate(string trackName, Timeline.Track parsedTrack)
					{		
						// Dictionary.Add throws on a repeated track name, and the exception skips
						// the cache insert below.
						parsedTrackData.Add(trackName, parsedTrack);
					},
					                     
					_ConvertEventNameToInt
				);
				
				_timelineDictionary.Add(file_name, parsedTrackData);
			}
		}
		
		static public Dictionary<string, Timeline.Track> GetTimeline(string fileName)
		{
			bool isSuccess = true;
			
			if( _timelineDictionary.ContainsKey(fileName) == false )
			{
				isSuccess = PrepareDictionary(fileName);
			}
			
			if( isSuccess == false )
			{
				return null;
			}
			
			return _timelineDictionary[fileName];
		}
		
		static public void Clear()
		{
			List<string> removedKeys = new List<string>();
			// Keys are gathered first and removed in a second loop because removing entries while
			// enumerating a Dictionary throws InvalidOperationException.
			var e = _timelineDictionary.GetEnumerator();
			while( e.MoveNext() )
			{
				string key = e.Current.Key;
				if ( !_heroName.Contains(key) )	// 영웅의 타임라인은 지우지 않는다.
					removedKeys.Add(key);
			}

			for( int index = 0; index < removedKeys.Count; index++ )
			{
				string key = removedKeys[index];
				if( _timelineDictionary.ContainsKey(key) )
					_timelineDictionary.Remove(key);
			}
		}
		
		/// <summary>
		/// Maps an event name to its TimelineEventType value, so "FX" becomes
		/// (int)TimelineEventType.FX. Any name that the case-sensitive Enum.Parse rejects yields
		/// -1.
		/// </summary>
		static private int _ConvertEventNameToInt(string name)
		{
			try
			{
				return (int)Enum.Parse(typeof(TimelineEventType), name);
			}
			catch {}
			
			return -1;
		}

		static public bool IsExistTimeLineResource(string fileName)
		{
			// Asks the ResourceManager about the resource path directly and does not consult the
			// cache.
			string file_path = string.Format("{0}/{1}", "Characters/SetupData/Timeline", fileName);
			return SingletonMB<ResourceManager>.Instance.IsExist(file_path);
		}
	
	}
}
