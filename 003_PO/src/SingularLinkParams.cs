/*
 * Holds a link's deeplink, passthrough text and deferred flag, mapped by Newtonsoft.Json to
 * lowercase JSON keys.
 */
using Newtonsoft.Json;


[System.Serializable]
public class SingularLinkParams
{
	private string _deeplink;
	[JsonProperty(PropertyName = "deeplink")]
	public string Deeplink
	{
		get { return _deeplink; }
		set { _deeplink = value; }
	}

	private string _passthrough;
	[JsonProperty(PropertyName = "passthrough")]
	public string Passthrough
	{
		get { return _passthrough; }
		set { _passthrough = value; }
	}

	/// <summary>
	/// If "is_deferred" is absent from the JSON, this stays false.
	/// </summary>
	private bool _isDeferred;
	[JsonProperty(PropertyName = "is_deferred")]
	public bool IsDeferred
	{
		get { return _isDeferred; }
		set { _isDeferred = value; }
	}
}
