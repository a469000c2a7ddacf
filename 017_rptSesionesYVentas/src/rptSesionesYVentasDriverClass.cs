/*
 * Sets up a report component. crearDriver points a SQL Server Access at a named database and wraps
 * it in a CustomDriver that caches the access's data query. It also stores the output template
 * paths, user and debug flag, and records failures in a message read through ultimoError instead
 * of throwing.
 */
using System;
using talnoza.Data.SQLSvrAdapter;
using talnoza.Data.DBase;
using talnoza.Data.DBVista;
using talnoza.Data.DataAccess;
using IndusXML;
using Models ;
using System.Windows.Forms;
using System.Runtime;

namespace rptSesionesYVentas
{
    public class CustomDriver
    {
        public Access Access { get; set; }

        public Query Query
        {
            get
            {
                return _Query;
            }
        }

        private Query _Query;
        //Constructor creador del driver.
        public CustomDriver(Access acc)
        {
            Access = acc;
            // The query is fetched once here, so the Query property returns this cached object
            // each time.
            _Query = (Query)acc.getDataQuery();
        }
    }

    public class cRpt
    {
        /// <summary>
        /// Empty until a crearDriver failure and never cleared by a later success.
        /// </summary>
        private string lastError = "";

        public CustomDriver Driver;

        internal string PathXSLTPDF = "";
        internal string PathXSLTExcel = "";
        internal string User="";
        internal bool Debug=false;


        public string ultimoError
        {
            get
            {
                return lastError;
            }
        }

        /// <summary>
        /// Método para crear el Driver
        /// </summary>
        /// <param name="acc">Acceso para el Driver</param>
        /// <param name="NombreDB">Base de datos a la cual va a apuntar el Driver</param>
        public bool crearDriver(Access acc, string NombreDB,string PathXSLTPDF,string PathXSLTExcel,string User,bool Debug)
        {
            try
            {
                this.Debug = Debug;
                ((SQLSvrAccess)acc).DBEngine.StringParameters = "Database=" + NombreDB;

                Driver = new CustomDriver(acc);
                this.PathXSLTExcel = PathXSLTExcel;
                this.PathXSLTPDF = PathXSLTPDF;
                this.User = User;
                return true;
            }
            catch (Exception ex)
            {
                // By now Debug is already updated, while Driver, the paths and User keep their
                // earlier values.
                lastError = "Error al crear driver, mensaje del servidor: " + ex.Message;
                return false;
            }
        }

        public void ShowOptions()
        {
            uiOptions frm = new uiOptions(this);
            // Blocks until the form closes.
            frm.ShowDialog();
        }

    }

    public enum Output
    {
        PDF,
        Excel,
    }
}
