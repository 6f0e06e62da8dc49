// Stands in for Unity's engine: Ping (real: an ICMP echo through System.Net on a worker thread; time is -1 when it fails).
using System.Threading;

namespace UnityEngine
{
	public sealed class Ping
	{
		volatile bool m_Done;
		volatile int m_Time = -1;

		public Ping(string address)
		{
			ip = address;
			Thread t = new Thread(() =>
			{
				try
				{
					using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
					{
						System.Net.NetworkInformation.PingReply r = p.Send(address, 5000);
						if (r.Status == System.Net.NetworkInformation.IPStatus.Success) m_Time = (int)r.RoundtripTime;
					}
				}
				catch (System.Exception)
				{
					m_Time = -1;
				}
				m_Done = true;
			});
			t.IsBackground = true;
			t.Start();
		}

		public string ip { get; private set; }
		public bool isDone { get { return m_Done; } }
		public int time { get { return m_Done ? m_Time : -1; } }
		public void DestroyPing() { }
	}
}
