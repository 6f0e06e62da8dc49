// Stands in for the ProudNet client library (Nettention.Proud): a GUID, used for protocol versions.
namespace Nettention.Proud
{
	public struct Guid
	{
		private readonly System.Guid _value;

		public Guid(System.Guid value)
		{
			_value = value;
		}

		/// <summary>Any form System.Guid.Parse takes, including "{0x...,0x...,0x...,{0x..,...}}".</summary>
		public Guid(string text)
		{
			_value = System.Guid.Parse(text);
		}

		public override string ToString()
		{
			return _value.ToString();
		}
	}
}
