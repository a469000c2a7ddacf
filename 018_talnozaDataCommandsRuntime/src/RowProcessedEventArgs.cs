/*
 * Event arguments carrying a settable row number, which starts at zero.
 */
using System;
namespace talnoza.Data.Commands.Runtime
{
    public class RowProcessedEventArgs : EventArgs
    {
        public int RowNumer { get; set; }
        public RowProcessedEventArgs()
        {
            RowNumer = 0;
        }
    }
}
