/*
 * Declares the handler signature for row-processed events, taking a sender and
 * RowProcessedEventArgs.
 */
using talnoza.Data.Commands.Models.Command;
using talnoza.tools.NetLexFncs; 
namespace talnoza.Data.Commands.Runtime
{
    public delegate void RowProcessedHandler(object sender, RowProcessedEventArgs e);
}
