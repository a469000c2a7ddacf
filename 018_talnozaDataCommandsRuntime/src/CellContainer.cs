/*
 * Holds one ICell behind a read-write property.
 */
using talnoza.Data.Commands.Models.ResultSetModel;

namespace talnoza.Data.Commands.Runtime
{
    class CellContainer
    {
        ICell Celda;
        public ICell Cell { get { return Celda; }set { Celda = value; } }
    }
}
