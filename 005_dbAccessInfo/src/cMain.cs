/*
 * Manages stored database access entries through modal WinForms dialogs, using an ADODB connection
 * that setADODBConnection must supply before any edit, delete or query call. Adding opens a blank
 * dialog and returns the entered entry only when the user confirms with OK. Editing and deleting
 * first load the entry by ID, and a failed load copies the entry's error text into
 * lastErrorDescription. Dialogs and the list form receive this instance through their main field.
 * openRecordset runs raw SQL on the same shared connection.
 */
using System;
using System.Windows.Forms;
using ADODB;

namespace dbAccessInfo
{
    public class cMain
    {
        /// <summary>
        /// Shared connection passed to every load and delete; it stays null until
        /// setADODBConnection runs.
        /// </summary>
        public ADODB.Connection oADODBConn;
        /// <summary>
        /// Holds the last load failure text and is never cleared on success, so read it only after
        /// a false return.
        /// </summary>
        public string lastErrorDescription = "";


        public void setADODBConnection(System.Object objADODBCnn)
        {
            // The argument is typed object, so a value that is not a Connection fails here with an
            // InvalidCastException rather than later.
            oADODBConn = (ADODB.Connection)objADODBCnn;
        }




        public void showDBAccessInfo()
        {
            frmCnnList o = new frmCnnList();
            // Lets the form reach this instance and its connection.
            o.main = this;
            o.ShowDialog();
        }


        /// <summary>
        /// Returns null when the dialog closes with anything other than OK, such as Cancel;
        /// pMSAccess picks which dialog class is used.
        /// </summary>
        public cDBAccessInfo addDBAccessInfo(bool pMSAccess = false)
        {
            cDBAccessInfo oDBInfo = null;

            if (pMSAccess == true)
            {
                dlgAccessInfoMSAccess oDlgAdd = new dlgAccessInfoMSAccess();
                oDlgAdd.main = this;
                oDlgAdd.addnew();
                oDlgAdd.ShowDialog();
                // getDBInfo is read only after OK, so a cancelled entry never leaves the dialog.
                if (oDlgAdd.DialogResult == DialogResult.OK)
                {
                    oDBInfo = oDlgAdd.getDBInfo();
                }
                oDlgAdd.Close();
                oDlgAdd = null;
                return oDBInfo;
            }
            else
            {
                dlgAccessInfo oDlgAdd = new dlgAccessInfo();
                oDlgAdd.main = this;
                oDlgAdd.addnew();
                oDlgAdd.ShowDialog();
                if (oDlgAdd.DialogResult == DialogResult.OK)
                {
                    oDBInfo = oDlgAdd.getDBInfo();
                }
                oDlgAdd.Close();
                oDlgAdd = null;
                return oDBInfo;
            }
        }


        /// <summary>
        /// Returns true only when the user confirms with OK; the edited entry itself is not
        /// returned.
        /// </summary>
        public bool editDBAccessInfo(string stID, bool pMSAccess = false)
        {
            cDBAccessInfo oDBInfo = new cDBAccessInfo();
            bool blChange = false;

            if (pMSAccess == true)
            {
                if (oDBInfo.load(stID, oADODBConn) == true)
                {
                    dlgAccessInfoMSAccess oDlgEdit = new dlgAccessInfoMSAccess();
                    oDlgEdit.main = this;
                    oDlgEdit.edit(oDBInfo);
                    oDlgEdit.ShowDialog();
                    if (oDlgEdit.DialogResult == DialogResult.OK)
                        blChange = true;
                    oDlgEdit.Close();
                    oDlgEdit = null;
                    return blChange;
                }
                else
                {
                    // In MS Access mode an ID that fails to load opens an add dialog instead, so
                    // true may mean a new entry was made; lastErrorDescription is not set on this
                    // path.
                    dlgAccessInfoMSAccess oDlgAdd = new dlgAccessInfoMSAccess();
                    oDlgAdd.main = this;
                    oDlgAdd.addnew();
                    oDlgAdd.ShowDialog();
                    if (oDlgAdd.DialogResult == DialogResult.OK)
                        blChange = true;
                    oDlgAdd.Close();
                    oDlgAdd = null;
                    return blChange;
                }
            }
            else
            {
                if (oDBInfo.load(stID, oADODBConn) == true)
                {
                    dlgAccessInfo oDlgEdit = new dlgAccessInfo();
                    oDlgEdit.main = this;
                    oDlgEdit.edit(oDBInfo);
                    oDlgEdit.ShowDialog();
                    if (oDlgEdit.DialogResult == DialogResult.OK)
                        blChange = true;
                    oDlgEdit.Close();
                    oDlgEdit = null;
                    return blChange;
                }
                else
                {
                    // Unlike the MS Access branch, a load failure here ends without showing any
                    // dialog.
                    this.lastErrorDescription = oDBInfo.lastErrorDescription;
                    return false;
                }
            }
        }

        public bool deleteDBAccessInfo(string stID)
        {
            cDBAccessInfo oDBInfo = new cDBAccessInfo();
            bool blDelete = false;

            // Loading first confirms the ID exists; delete runs only on a loaded entry, and a
            // failed delete returns false without updating lastErrorDescription.
            if (oDBInfo.load(stID, oADODBConn) == false)
            {
                this.lastErrorDescription = oDBInfo.lastErrorDescription;
                return false;
            }
            else
            {
                if (oDBInfo.delete(oADODBConn) == true)
                    blDelete = true;
                oDBInfo = null;
                return blDelete;
            }
        }



        public Recordset openRecordset(string stSQL)
        {
            object    r;
            // r receives the records-affected count from Execute, which is then discarded; only
            // the recordset goes back to the caller.
            Recordset oRecordset = this.oADODBConn.Execute(stSQL, out r, -1);

            return oRecordset;
        }
    }
}
