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
        /// The program started again on the same database for another user.
        /// </summary>
        public HostProgram As(string user)
        {
            HostProgram other = new HostProgram(Host.Database);
            Assert.True(other.Start(1, user), other.LastError);
            return other;
        }

        public object Scalar(string sql)
        {
            object n;
            ADODB.Recordset r = Host.Cnn.Execute(sql, out n, -1);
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
