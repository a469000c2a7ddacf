/*
 * Opens the sales comparison window with a driver supplied beforehand: setObjects stores the
 * driver, and desplegarBI passes it to the ComparativaVentas form.
 */
using ComVentasBI.Talnoza.UI.WinForms;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;
using System;

namespace ComVentasBI
{
    public class cMain
    {
        private talnoza.Data.SQLSvrAdapter.SQLSvrAccess oAccess;
        public String lastexception = "";
        Driver oDriver = null;

        public cMain()
        {

        }

        public void setObjects(Driver oDriver)
        {
            this.oDriver = oDriver;
        }

        /// <summary>
        /// Shows the form modally and returns only after it closes. Any exception makes it return
        /// false, with the message left in lastexception.
        /// </summary>
        public Boolean desplegarBI()
        {
            try
            {
                ComparativaVentas comparativaVentas = new ComparativaVentas(oDriver);
                comparativaVentas.ShowDialog();
            }
            catch (Exception e)
            {
                lastexception = e.Message;
                return false;
            }
            return true;
        }
    }
}
