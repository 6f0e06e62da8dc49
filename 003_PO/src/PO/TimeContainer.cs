/*
 * Keeps the server clock and the next daily reset time. DailyResetTimeInfo stores the server time
 * it was given along with the local UTC time of receipt, and ServerTimeNow moves the server time
 * forward by the local time elapsed since then. TimeContainer builds a fresh one from each
 * ServerTimeInfo, and Clear or Reset set it back to null.
 */
using System;

namespace PO
{
    public class DailyResetTimeInfo
    {
        private DateTime _receivedServerTime;
        private DateTime _receivedUtcTime;

        public DateTime DailyResetTime { get; private set; }
        public TimeSpan MarginServerUtc { get; private set; }

        public DateTime ServerTimeNow
        {
            get
            {
                TimeSpan elapsed = DateTime.UtcNow - _receivedUtcTime;
                // A server time of 12:00:00 read 90 seconds after receipt gives 12:01:30.
                return _receivedServerTime.AddSeconds(elapsed.TotalSeconds);
            }
        }

        public DailyResetTimeInfo(int remainTime, TimeContainer.ServerTimeInfo serverTimeInfo)
        {
            // The DateTime constructor throws ArgumentOutOfRangeException for out-of-range fields
            // such as Month 0.
            _receivedServerTime = new DateTime(serverTimeInfo.Year, serverTimeInfo.Month, serverTimeInfo.Day, serverTimeInfo.Hour, serverTimeInfo.Min, serverTimeInfo.Sec);
            _receivedUtcTime = DateTime.UtcNow;

            // remainTime counts seconds after the received server time, so 3600 puts the reset one
            // hour later.
            DailyResetTime = _receivedServerTime.AddSeconds(remainTime);
            MarginServerUtc = _receivedServerTime - _receivedUtcTime;
        }
    }

    public class TimeContainer
    {
        public class ServerTimeInfo
        {
            public int RemainTimeDailyToReset = 0;

            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Min;
            public int Sec;
        }

        public DailyResetTimeInfo DailyResetTimeInfo { get; private set; }

        #region Function
        public void Clear()
        {
            DailyResetTimeInfo = null;
        }

        public void Reset()
        {
            Clear();
        }

        public void SetDailyResetTimeInfo(ServerTimeInfo serverTimeInfo)
        {
            DailyResetTimeInfo dailyResetTimeInfo = new DailyResetTimeInfo(serverTimeInfo.RemainTimeDailyToReset, serverTimeInfo);
            DailyResetTimeInfo = dailyResetTimeInfo;
        }
        #endregion
    }
}
