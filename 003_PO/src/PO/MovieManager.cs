/*
 * Keeps one MoviePlayer for full-screen movies and starts playback either from StreamingAssets or
 * from a directory under the bundle data path. Both play methods reuse the player they are given,
 * or destroy any object named "MoviePlayer" and load a fresh prefab into the chosen UI layer and
 * depth. They then swap in a language-specific subtitle file when one exists, lowercase the movie
 * path and pass the sound-effect volume to the player. SetBundleDataPath must be called before
 * Play, which builds absolute paths from it.
 */
using System.IO;
using UnityEngine;
using static PParam3.PParamData_One;
using PO.UI;

namespace PO
{
	// 타이틀, 로고, 문양 등 화면 상단에 줌심으로 출력되는 동영상 재생 및 관리
	// 캐릭터 인트로 등 오브젝트 영역에서 출력하는 동영상 재생 관리는 하지 않음 
	// 인트로 영상은 무조건 힙 메모리를 70~80MB정도 먹으므로 MovieManager 에서 제거 해주는것이 낫음 고관련
	public class MovieManager : Singleton<MovieManager>
	{
		private MoviePlayer _moviePlayer;
	    private string _bundleDataPath;

		public MoviePlayer GetMoviePlayer()
		{
			if( _moviePlayer == null )
				return null;		
			return _moviePlayer;
		}

	    public void SetBundleDataPath(string bundleDataPath)
	    {
	        _bundleDataPath = bundleDataPath;
	    }

		/// <summary>
		/// StreamingAssets 폴더 기준 경로의 동영상을 재생한다.
		/// 단일 레이어에 처리
		/// </summary>
		public void PlayFromStreamingAssets(MoviePlayer moviePlayer, string movieFilePath, string subTitleFilePath, Manager.Layer attachLayer, int depth, bool isLoop, bool isSkippable, bool isAutoPlay, bool isAutoDeactivete, float skipStartTime, System.Action readyCallback = null, System.Action playEndCallback = null, System.Action loadFailCallback = null, System.Action decodeFailCallback = null)
		{
			// DestroyImmediate removes the old player in the same frame, so it is gone before the
			// new prefab is attached.
			if( moviePlayer == null )
			{
				// 기존 재생 삭제
				var prevMovie = GameObject.Find("MoviePlayer");
				if (prevMovie != null)
					GameObject.DestroyImmediate(prevMovie);

				var mpObj = SingletonMB<ResourceManager>.Instance.Load("Movie/MoviePlayer", false) as GameObject;

				Manager.Instance.AttachToChild(mpObj, attachLayer, depth);
				_moviePlayer = mpObj.GetComponent<MoviePlayer>();
			}
			else
				_moviePlayer = moviePlayer;
			
			var fileLocation = RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder;
			
			if(string.IsNullOrEmpty(subTitleFilePath) == false)
			{
				// The name must contain a dot; only the parts before and after the first dot are
				// used, so "intro.srt" with a postfix "_en" becomes "intro_en.srt".
				var subTitleSplitArray = subTitleFilePath.Split('.');
				var subTitleExtension = Config.MovieSubTitleDefaultPostfix;
				// The first language match wins, and only when a postfix exists at that index;
				// otherwise the default postfix stays.
				for (int i = 0; i < Config.MovieSubTitleCountryType.Count; ++i)
				{
					if (Config.MovieSubTitleCountryType[i] == Options.GetLanguageType() && Config.MovieSubTitleCountryPostfix.Count > i)
					{
						subTitleExtension = Config.MovieSubTitleCountryPostfix[i];
						break;
					}
				}
				var subTitlePath = string.Format("{0}{1}.{2}", subTitleSplitArray[0], subTitleExtension, subTitleSplitArray[1]);
				subTitlePath = subTitlePath.ToLower();
				
				// The localized name is used only if the file exists; otherwise the given path is
				// kept as is, without lowercasing.
				if(File.Exists(Path.Combine(Application.streamingAssetsPath, subTitlePath)))
				{
					subTitleFilePath = subTitlePath;
				}
			}

	        movieFilePath = movieFilePath.ToLower();
			var volume = Options.GetSoundVolume(GameOptionType.Option_Sound_Effect);
			
			// 재생
			if ( _moviePlayer.Play( fileLocation, movieFilePath, subTitleFilePath, isLoop, isSkippable, isAutoPlay, isAutoDeactivete, skipStartTime, volume, readyCallback, playEndCallback, loadFailCallback, decodeFailCallback ) == false)
				Stop();
		}
		
		public bool Play(MoviePlayer moviePlayer, string movieFilePath, string subTitleFilePath, Manager.Layer attachLayer, int depth, bool isLoop, bool isSkippable, bool isAutoPlay, bool isAutoDeactivete, float skipStartTime, System.Action readyCallback = null, System.Action playEndCallback = null, System.Action loadFailCallback = null, System.Action decodeFailCallback = null)
		{
			if( moviePlayer == null )
			{
				// 기존 재생 삭제
				var prevMovie = GameObject.Find("MoviePlayer");
				if (prevMovie != null)
					GameObject.DestroyImmediate(prevMovie);

				var mpObj = SingletonMB<ResourceManager>.Instance.Load("Movie/MoviePlayer", false) as GameObject;

				Manager.Instance.AttachToChild(mpObj, attachLayer, depth);
				_moviePlayer = mpObj.GetComponent<MoviePlayer>();
			}
			else
				_moviePlayer = moviePlayer;

	        var subTitlePath = string.Empty;
			var fileLocation = RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation.AbsolutePathOrURL;

	        // Both the movie and the subtitle are looked up under the Movies folder of the bundle
	        // data path.
	        subTitlePath = _bundleDataPath + "/Movies/";

	        if (string.IsNullOrEmpty(subTitleFilePath) == false)
			{
				var subTitleSplitArray = subTitleFilePath.Split('.');
				var subTitleExtension = Config.MovieSubTitleDefaultPostfix;
				for (int i = 0; i < Config.MovieSubTitleCountryType.Count; ++i)
				{
					if (Config.MovieSubTitleCountryType[i] == Options.GetLanguageType() && Config.MovieSubTitleCountryPostfix.Count > i)
					{
						subTitleExtension = Config.MovieSubTitleCountryPostfix[i];
						break;
					}
				}
	            var subTitleName = string.Format("{0}{1}.{2}", subTitleSplitArray[0], subTitleExtension, subTitleSplitArray[1]);
	            subTitleName = subTitleName.ToLower();

	            if (File.Exists (subTitlePath + subTitleName))
	            {
	                subTitleFilePath = subTitleName;
	            }
			}
	        
	        movieFilePath = movieFilePath.ToLower();

	        // With a bundle path "/data", "Intro.mp4" becomes "/data/Movies/intro.mp4".
	        movieFilePath = subTitlePath + movieFilePath;
			if(string.IsNullOrEmpty(subTitleFilePath) == false)
	        		{
	                    subTitleFilePath = subTitlePath + subTitleFilePath;
	        		}

			var volume = Options.GetSoundVolume(GameOptionType.Option_Sound_Effect);
			
			// 재생
			if ( _moviePlayer.Play( fileLocation, movieFilePath, subTitleFilePath, isLoop, isSkippable, isAutoPlay, isAutoDeactivete, skipStartTime, volume, readyCallback, playEndCallback, loadFailCallback, decodeFailCallback ) == false)
			{
				Stop();
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Expects a player to have been set by one of the play methods.
		/// </summary>
		public void Stop()
		{
			_moviePlayer.Stop();
		}
		
		public bool VideoOpened()
		{
			if(_moviePlayer == null)
				return false;
			
			return _moviePlayer.VideoOpened;
		}
		
		// 화면에 표시될 깊이 확인. depth는 높을수록 화면 상위에 그려진다.
		public int MoviePlayerDepth()
		{
			if(_moviePlayer == null)
				return 0;
			// Higher depth draws above other UI panels; the player object must carry a UIPanel.
			return _moviePlayer.gameObject.GetComponent<UIPanel>().depth;
		}

		public void MovieVolume(float volume)
		{
		}

		public float GetDurationTimeMS()
		{
			return _moviePlayer.GetDurationTimeMs();
		}
	}
}
