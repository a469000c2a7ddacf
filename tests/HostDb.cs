using System;
using Host;
using Xunit;

namespace tests
{
    /// <summary>
    /// The program started on a database of the test class's own, as Host.exe starts it, and
    /// dropped at the end (test helper).
    /// </summary>
    public sealed class HostDb : IDisposable
    {
        public readonly HostProgram Host = new HostProgram("t" + Guid.NewGuid().ToString("N").Substring(0, 12));

        public HostDb(string user = "ADMIN")
        {
            Assert.True(Host.Start(1, user), Host.LastError);
        }

        /// <summary>
        /// The program started again on the same database for another user or motor.
        /// </summary>
        public HostProgram As(string user, int motor = 1)
        {
            HostProgram other = new HostProgram(Host.Database);
            Assert.True(other.Start(motor, user), other.LastError);
            return other;
        }

        /// <summary>
        /// The first value of the SQL's first row, or null; its ? marks take the values in order.
        /// </summary>
        public object Scalar(string sql, params object[] values)
        {
            object n, p = values;
            ADODB.Recordset r = new ADODB.Command { ActiveConnection = Host.Cnn, CommandText = sql }.Execute(out n, ref p, -1);
            return r.State == 0 || r.EOF ? null : r.Fields[0].Value;
        }

        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            object n;
            Host.Access.disconnect();
            Host.Cnn.Execute("DROP DATABASE `" + Host.Database + "`", out n, -1);
            Host.Cnn.Close();
        }
    }
}
