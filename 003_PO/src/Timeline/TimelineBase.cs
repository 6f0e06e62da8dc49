using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

#if !SERVER_DRIVEN
using UnityEngine;
#endif

namespace Timeline
{
	///-------------------------------------------------------------
	/// @brief 
	///				파라메터 관리
	///-------------------------------------------------------------
	public class ParamInfo
	{
		public string							Name { get; set;}
		public string							Type { get; set;}
		public List< byte[] >					Values { get; set;}
	}

	///-------------------------------------------------------------
	/// @brief 
	///				이벤트 관리
	///-------------------------------------------------------------
	public class Event
	{
		public int								Handle { get; set;}
		public string							Name { get; private set;}		// 이벤트캡션
		public string							FullName { get; private set;}
		public int								Frame { get; set; }				// 이벤트 프레임
		public int 								ParamCount { get; set;}			// 파라메터 수 ( 동적으로 관리 )
		public int								Type { get; set; }									// 이벤트 종류 구분용
		
		public static UnityEngine.Color 		DEFAULT_COLOR = new Color( 0.0f, 0.0f, 0.0f, 0.8f);

		public object GetCopyObject()
		{
			return this.MemberwiseClone();
		}

		public Event()
		{
			var type = this.GetType();
			
			Name = type.Name;
			FullName = type.ToString();
			
			int total = 0;
			var properties = type.GetProperties();
			foreach( var prop in properties )
			{
				if(prop.DeclaringType.Name == type.BaseType.Name) continue;
				total++;
			}
			
			ParamCount = total;
		}

		public void getAllParams( out List< ParamInfo > result )
		{
			result = new List<ParamInfo>();
			
			var type = this.GetType();

			var properties = type.GetProperties();
			foreach( var prop in properties )
			{
				if(prop.DeclaringType.Name == type.BaseType.Name) continue;

				ParamInfo item = new ParamInfo();
				item.Name = prop.Name;
				item.Type = prop.PropertyType.ToString();
				item.Values = new List<byte[]>();

				object value = prop.GetValue(this, null);

				if( item.Type == typeof(Vector3).FullName )
				{
					if( value == null ) prop.SetValue(this, Vector3.zero, null );
					item.Values.Add( ValueConverter.convertBytes_Vector3(value) );
				}
				else if( item.Type == typeof(Quaternion).FullName )
				{
					if( value == null ) prop.SetValue(this, Quaternion.identity, null );
					item.Values.Add( ValueConverter.convertBytes_Quaternion(value) );
				}
				else if( item.Type == typeof(string).FullName )
				{
					string val = string.Empty;
					if( value == null)
					{
						item.Values.Add( ValueConverter.convertBytes_String(val) );
					}
					else
					{
						item.Values.Add( ValueConverter.convertBytes_String(value as string) );
					}
				}
				else if( item.Type == typeof(string[]).FullName )
				{
					string[] val = value as string[];
					if( value != null)
					{
						for( int i=0; i<val.Length; i++)
						{
							item.Values.Add( ValueConverter.convertBytes_String(val[i]) );
						}
					}
				}
				else
				{
					if( value == null )
					{
						value = 0;
					}
					item.Values.Add( ValueConverter.convertBytes(value) );
				}

				result.Add(item);
			}
		}

		public ParamInfo GetParam( string property_name )
		{
			var type = this.GetType();
			
			var properties = type.GetProperties();
			foreach( var prop in properties )
			{
				if( prop.DeclaringType.Name == type.BaseType.Name) continue;

				ParamInfo item = new ParamInfo();
				item.Name = prop.Name;
				item.Type = prop.PropertyType.ToString();
				item.Values = new List<byte[]>();

				if( item.Name == property_name ) 
				{
					object pop = prop.GetValue(this, null);
					
					if( item.Type == typeof(Vector3).FullName )
					{
						if( pop == null ) prop.SetValue(this, Vector3.zero, null );
						item.Values.Add( ValueConverter.convertBytes_Vector3(pop) );
					}
					else if( item.Type == typeof(Quaternion).FullName )
					{
						if( pop == null ) prop.SetValue(this, Quaternion.identity, null );
						item.Values.Add( ValueConverter.convertBytes_Quaternion(pop) );
					}
					else if( item.Type == typeof(string).FullName )
					{
						string val = string.Empty;
						if( pop == null)
						{
							item.Values.Add( ValueConverter.convertBytes_String(val) );
						}
						else
						{
							item.Values.Add( ValueConverter.convertBytes_String(pop as string) );
						}
					}
					else if( item.Type == typeof(string[]).FullName )
					{
						string[] val = pop as string[];
						if( pop != null )
						{
							for(int i = 0; i < val.Length; i++)
							{
								item.Values.Add( ValueConverter.convertBytes_String(val[i]) );
							}
						}
					}
					else 
					{
						if( pop == null)
						{
							pop = 0;
						}
						item.Values.Add( ValueConverter.convertBytes(pop) );
					}
					return item;
				}
			}
			
			return null;
		}

		public void setParam( ParamInfo param_info )
		{
			PropertyInfo prop = this.GetType().GetProperty( param_info.Name );
			
			if( prop != null && prop.PropertyType.ToString() == param_info.Type )
			{
				if( param_info.Type == typeof(Vector3).FullName )
				{
					prop.SetValue( this, ValueConverter.convertObject_Vector3(param_info.Values[0]), null );
				}
				else if( param_info.Type == typeof(Quaternion).FullName )
				{
					prop.SetValue( this, ValueConverter.convertObject_Quaternion(param_info.Values[0]), null );
				}
				else if( param_info.Type == typeof(string).FullName )
				{
					prop.SetValue( this, ValueConverter.convertObject_String(param_info.Values[0]), null );
				}
				else if( param_info.Type == typeof(string[]).FullName )
				{
					string[] items = new string[param_info.Values.Count];
					for(int i = 0; i < param_info.Values.Count; i++)
					{
						items[i] = ValueConverter.convertObject_String(param_info.Values[i]);
					}
					prop.SetValue( this, items, null );
				}
				else
				{
					prop.SetValue( this, ValueConverter.convertObject(param_info.Values[0]), null );
				}
			}
		}

		public virtual Color getColor()
		{
			return DEFAULT_COLOR;
		}
		
		public virtual string getInitial()
		{
			var type = this.GetType();
			
			string name = type.Name;
			return name.Substring(0,1);
		}
	}
	
	public class Parser
	{
		public delegate int ActionEventToInt(string eventName);
		public delegate void ActionTrackParsed(string trackName, Track trackData);
		
		public const string BIN_HEADER = "Timeline";
		public const string TXT_HEADER = "Timeline Data";
		public const string VERSION = "Version";
		
		public const string TRACK = "Track";
		public const string TRACK_END = "TrackEnd";
		public const string TOTAL_FRAME = "TotalFrame";
		
		public const string EVENT = "Event";
		public const string EVENT_END = "EventEnd";
		
		public const string HANDLE = "Handle";
		public const string FRAME = "Frame";
		
		public const string PARAM = "Param";
		public const string PARAM_END = "ParamEnd";
		public const string VALUE_TYPE = "ValueType";
		public const string VALUE = "Value";
		
		public const string TIMELINE_END = "TimelineEnd";
		
		public const string SEPERATOR = ":";
		private static char[] _trim_chars = {'(',')',' ','\t'};
		private static string[] _sperators = { SEPERATOR };
		private static string[] _sperators2 = { "," };
		
		
		public static bool loadBinary( BinaryReader reader, System system )
		{
			string header = reader.ReadString();
			if( header != BIN_HEADER ) return false;
			
			var version = new Version( reader.ReadString() );
			if( version != System.VERSION ) return false;
			
			system.LastestHandle = 0;
			int track_count = reader.ReadInt32();
			for( int track_index = 0; track_index < track_count; track_index++ )
			{
				Track track = new Track();
				track.Name = reader.ReadString();
				track.FrameCount = reader.ReadInt32();
				
				int event_count = reader.ReadInt32();
				for( int event_index = 0; event_index < event_count; event_index++ )
				{
					reader.ReadInt32(); // 핸들은 의미 없음.
					int frame = reader.ReadInt32();
					string fullName = reader.ReadString();
					
					Event abstractEvent = null;
					var type = Type.GetType(fullName);

					try
					{
						abstractEvent = (Event)Activator.CreateInstance(type);
					}
					catch
					{
						Debug.LogErrorFormat("Timeline parsing error : '{0}' 이벤트 클래스 생성 실패!!", fullName);
						return false;
					}

					if( abstractEvent != null )
					{
						abstractEvent.Handle = system.LastestHandle++;
						abstractEvent.Frame = frame;
						track.addEvent( abstractEvent );
					}

					
					int param_count = reader.ReadInt32();
					for( int param_index = 0; param_index < param_count; param_index++ )
					{
						ParamInfo param_info = new ParamInfo();
						param_info.Name = reader.ReadString();
						param_info.Type = reader.ReadString();
						param_info.Values = new List< byte[] >();

						int param_value_count = reader.ReadInt32();
						for( int param_value_index = 0; param_value_index < param_value_count; param_value_index++ )
						{
							int size = reader.ReadInt32();
							param_info.Values.Add( reader.ReadBytes(size) );
						}

						if( abstractEvent != null )
						{
							abstractEvent.setParam(param_info);
						}
					}
				}
				
				system.addTrack(track.Name, track);
			}
			
			return true;
		}

		public static bool loadText( TextReader reader, System system = null, ActionTrackParsed actionTrackParsed = null, ActionEventToInt actionEventTypeToInt = null )
		{
			string line = reader.ReadLine();
			string key = string.Empty;
			string value = string.Empty;
			int valueHash = 0;		// Hash 타입일때 

			if( line != TXT_HEADER ) return false;
			
			line = reader.ReadLine();
			_extract( line, ref key, ref value );
			
			var version = new Version( value );
			if( version != System.VERSION ) return false;
			
			Track track = null;
			Event abstractEvent = null;
			ParamInfo param_info = null;
			
			if( system != null ) system.LastestHandle = 0;
			
			bool result = true;
			while( true )
			{
				line = reader.ReadLine();
				if( line == TIMELINE_END)
					break;

				_extract( line, ref key, ref value );
				
				if( key == TRACK )
				{
					track = new Track();
					track.Name = value;
				}

				if( key == TOTAL_FRAME )
				{
					track.FrameCount = PO.Utility.IntParse( value );
				}

				if( key == EVENT )
				{
					abstractEvent = new Event();
					var type = Type.GetType(value);

					try
					{
						abstractEvent = (Event)Activator.CreateInstance(type);
						abstractEvent.Handle = ( system != null ) ? system.LastestHandle++ : -1; // system이 없으면 핸들은 의미 없음.
						abstractEvent.Type = ( actionEventTypeToInt != null ) ? actionEventTypeToInt( type.Name ) : -1;
					}
					catch
					{
						Debug.LogWarningFormat("Timeline parsing error : '{0}' 이벤트 클래스 생성 실패!!", value);
						abstractEvent = null;
					}
				}

				if( key == HANDLE )
				{
					// 핸들은 의미 없음.
				}

				if( key == FRAME )
				{
					if( abstractEvent != null )
						abstractEvent.Frame = PO.Utility.IntParse( value );
				}
				
				if( key == PARAM )
				{
					param_info = new ParamInfo();
					param_info.Name = value;
					param_info.Values = new List< byte[] >();
					valueHash = 0;
					//  타입이 string 이고 값이 key인 경우(Hash변수 이름 문제로인해 수정)
					string[] hashKey = value.Split( new string[] { "_" }, StringSplitOptions.None );
					if( abstractEvent != null && hashKey[0].Equals("Hash") && hashKey.GetLength(0) > 1 && hashKey[1] != string.Empty )
					{
						ParamInfo hashParam = abstractEvent.GetParam(hashKey[1]);
						if( hashParam != null )
							valueHash = ValueConverter.convertObject_String( hashParam.Values[0] ).GetHashCode();
					}
					
				}
				
				if( key == VALUE_TYPE )
				{
					if( param_info != null )
						param_info.Type = value;
				}

				if( key == VALUE )
				{
					if( param_info != null )
					{
						if( param_info.Type == typeof(Vector3).FullName )
						{
							Vector3 pos = Vector3.zero;
							_extractVector3( value, ref pos );
							param_info.Values.Add( ValueConverter.convertBytes_Vector3(pos) );
						}
						else if( param_info.Type == typeof(Quaternion).FullName )
						{
							Quaternion rot = Quaternion.identity;
							_extractQuaternion( value, ref rot );
							param_info.Values.Add( ValueConverter.convertBytes_Quaternion(rot) );
						}
						else if( param_info.Type == typeof(int).FullName )
						{
							int value_int = PO.Utility.IntParse(value);
							if( valueHash != 0 )
							{
								value_int = valueHash;
								valueHash = 0;
							}
							param_info.Values.Add( ValueConverter.convertBytes( value_int ) );
						}
						else if( param_info.Type == typeof(float).FullName )
						{
							float value_float = PO.Utility.FloatParse(value);
							param_info.Values.Add( ValueConverter.convertBytes( value_float ) );
						}
						else if( param_info.Type == typeof(string).FullName )
						{
							param_info.Values.Add( ValueConverter.convertBytes_String( value ) );
						}
						else if( param_info.Type == typeof(bool).FullName )
						{
							bool value_bool = Boolean.Parse( value );
							param_info.Values.Add( ValueConverter.convertBytes( value_bool ) );
						}
						else if( param_info.Type == typeof(string[]).FullName )
						{
							param_info.Values.Add( ValueConverter.convertBytes_String( value ) );
						}
					}
				}
				
				if( key == PARAM_END )
				{
					if( abstractEvent != null )
						abstractEvent.setParam(param_info);
					
					param_info = null;
				}

				if( key == EVENT_END )
				{
					if( track != null && abstractEvent != null )
						track.addEvent( abstractEvent );
					
					abstractEvent = null;
				}
				
				if( key == TRACK_END )
				{
					if( system != null) 
						system.addTrack(track.Name, track);

					if( actionTrackParsed != null )
					{
						actionTrackParsed( track.Name, track );
					}

					track = null;
				}
			}
			
			return result;
		}

		private static void _extract(string line, ref string key, ref string value)
		{
			string[] tokens = line.Trim( _trim_chars ).Split( _sperators, 2, StringSplitOptions.None );
			
			if( tokens.Length == 2 )
			{
				key = tokens[0];
				value = tokens[1];
			}
			else if( tokens.Length == 1 )
			{
				key = tokens[0];
			}
		}

		private static void _extractVector3(string text, ref Vector3 result)
		{
			string[] tokens = text.Trim( _trim_chars ).Split( _sperators2, StringSplitOptions.RemoveEmptyEntries );
			
			if( tokens.Length >= 3 )
			{
				result.x = PO.Utility.FloatParse( tokens[0] );
				result.y = PO.Utility.FloatParse( tokens[1] );
				result.z = PO.Utility.FloatParse( tokens[2] );
			}
			else
			{
				Debug.LogErrorFormat("Timeline parsing error : '{0}' Vector3 값이 이상함.!!", text );
			}
		}

		private static void _extractQuaternion(string text, ref Quaternion result)
		{
			string[] tokens = text.Trim( _trim_chars ).Split( _sperators2, StringSplitOptions.RemoveEmptyEntries );
			
			if( tokens.Length >= 4 )
			{
				result.x = PO.Utility.FloatParse( tokens[0] );
				result.y = PO.Utility.FloatParse( tokens[1] );
				result.z = PO.Utility.FloatParse( tokens[2] );
				result.w = PO.Utility.FloatParse( tokens[3] );
			}
			else
			{
				Debug.LogErrorFormat("Timeline parsing error : '{0}' Quaternion 값이 이상함.!!", text );
			}
		}
	}
}
