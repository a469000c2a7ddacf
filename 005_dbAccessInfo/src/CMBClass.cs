/*
 * Pairs a display text with an integer value; ToString returns only the text, so list displays
 * show it.
 */
using System.Windows.Forms;

namespace dbAccessInfo
{
    class CMBClass
    {
        public string nombre = "";
        public int valor = 0;

        public override string ToString()
        {
            return this.nombre;
        }
    }
}
