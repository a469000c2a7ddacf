/*
 * Lists three connection provider choices, numbered 0 to 2 in order.
 */
namespace talnoza.Data.Commands.Runtime
{
    public enum ConnectionProvider
    {
        My_SQL,
        SQLSvr,
        Access
    }
}
