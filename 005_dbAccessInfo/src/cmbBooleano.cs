/*
 * Pairs a display text with an integer value; ToString returns only mostrar, hiding valor when
 * shown.
 */
using System.Windows.Forms;

namespace dbAccessInfo
{
    class cmbBooleano
    {
        public string mostrar = "";
        public int valor = 0;

        public override string ToString()
        {
            return this.mostrar;
        }
    }
}
