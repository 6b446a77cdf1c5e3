// Stand-in for RT.Comb (sequential "COMB" GUIDs): only the members 026 (Helpers/GuidHelper*.cs) calls.
// A COMB GUID carries a timestamp in 6 of its bytes: Unix milliseconds, big-endian, at the start of the GUID's
// string form (the PostgreSQL layout), the rest random.
using System;

namespace RT.Comb
{
    public delegate DateTime TimestampProvider();

    public delegate Guid GuidProvider();

    public interface ICombDateTimeStrategy
    {
        int NumDateBytes { get; }

        byte[] DateTimeToBytes(DateTime timestamp);

        DateTime FromBytes(byte[] value);
    }

    /// <summary>Milliseconds since 1970-01-01 UTC in 6 big-endian bytes.</summary>
    public class UnixDateTimeStrategy : ICombDateTimeStrategy
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public int NumDateBytes => 6;

        public byte[] DateTimeToBytes(DateTime timestamp)
        {
            var ms = (long)(timestamp.ToUniversalTime() - UnixEpoch).TotalMilliseconds;
            var msBytes = BitConverter.GetBytes(ms);
            if (BitConverter.IsLittleEndian) Array.Reverse(msBytes);
            var result = new byte[NumDateBytes];
            Array.Copy(msBytes, msBytes.Length - NumDateBytes, result, 0, NumDateBytes);
            return result;
        }

        public DateTime FromBytes(byte[] value)
        {
            var msBytes = new byte[8];
            Array.Copy(value, 0, msBytes, 8 - NumDateBytes, NumDateBytes);
            if (BitConverter.IsLittleEndian) Array.Reverse(msBytes);
            return UnixEpoch.AddMilliseconds(BitConverter.ToInt64(msBytes, 0));
        }
    }

    /// <summary>UtcNow, moved on a little whenever it would repeat or go back.</summary>
    public class UtcNoRepeatTimestampProvider
    {
        private DateTime lastValue = DateTime.MinValue;
        private readonly object locker = new object();

        public double IncrementMs { get; set; } = 4;

        public DateTime GetTimestamp()
        {
            var now = DateTime.UtcNow;
            lock (locker)
            {
                if ((now - lastValue).TotalMilliseconds < IncrementMs) now = lastValue.AddMilliseconds(IncrementMs);
                lastValue = now;
            }
            return now;
        }
    }

    public abstract class BaseCombProvider
    {
        protected readonly ICombDateTimeStrategy dateTimeStrategy;
        private readonly TimestampProvider timestampProvider;
        private readonly GuidProvider guidProvider;

        protected BaseCombProvider(ICombDateTimeStrategy dateTimeStrategy, TimestampProvider customTimestampProvider = null, GuidProvider customGuidProvider = null)
        {
            this.dateTimeStrategy = dateTimeStrategy;
            timestampProvider = customTimestampProvider ?? (() => DateTime.UtcNow);
            guidProvider = customGuidProvider ?? Guid.NewGuid;
        }

        public Guid Create() => Create(guidProvider(), timestampProvider());

        public Guid Create(DateTime timestamp) => Create(guidProvider(), timestamp);

        public abstract Guid Create(Guid value, DateTime timestamp);

        public abstract DateTime GetTimestamp(Guid value);
    }

    /// <summary>Puts the timestamp first in the GUID's string (and byte) order.</summary>
    public class PostgreSqlCombProvider : BaseCombProvider
    {
        public PostgreSqlCombProvider(ICombDateTimeStrategy dateTimeStrategy, TimestampProvider customTimestampProvider = null, GuidProvider customGuidProvider = null)
            : base(dateTimeStrategy, customTimestampProvider, customGuidProvider)
        {
        }

        public override Guid Create(Guid value, DateTime timestamp)
        {
            var bytes = value.ToByteArray();
            SwapToStringOrder(bytes);
            Array.Copy(dateTimeStrategy.DateTimeToBytes(timestamp), 0, bytes, 0, dateTimeStrategy.NumDateBytes);
            SwapToStringOrder(bytes);
            return new Guid(bytes);
        }

        public override DateTime GetTimestamp(Guid value)
        {
            var bytes = value.ToByteArray();
            SwapToStringOrder(bytes);
            var dateBytes = new byte[dateTimeStrategy.NumDateBytes];
            Array.Copy(bytes, 0, dateBytes, 0, dateTimeStrategy.NumDateBytes);
            return dateTimeStrategy.FromBytes(dateBytes);
        }

        // Guid.ToByteArray keeps its first two groups little-endian; turn them to the order the string shows.
        private static void SwapToStringOrder(byte[] bytes)
        {
            Array.Reverse(bytes, 0, 4);
            Array.Reverse(bytes, 4, 2);
        }
    }
}
