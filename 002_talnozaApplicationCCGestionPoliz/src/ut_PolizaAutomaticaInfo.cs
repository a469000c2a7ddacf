using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataBase;

namespace talnoza.Application.CCGestionPoliza.Data
{
    /// <summary>
    /// Describes an automatic voucher by code and description and links it to one ledger account.
    /// </summary>
    public class ut_PolizaAutomaticaInfo : Entity
    {
        public ut_PolizaAutomaticaInfo()
        {
            name = "ut_PolizaAutomaticaInfo";
            // The code is limited to 20 characters and the description to 250. Field names here
            // are lower case, so keys and property names must keep that case.
            addField(fieldTypes.AString, "codigo", true, true);
            ((stringField)base["codigo"]).size = 20;
            addField(fieldTypes.AString, "descripcion", true, false);
            ((stringField)base["descripcion"]).size = 250;
            // FK_CContable points to the ccontable entity by sys_pk. It is read back through the
            // ccontable cast in the property below.
            addField(fieldTypes.AEntity, "FK_CContable", true, false);
            ((entityField)base["FK_CContable"]).entity = "ccontable";
            ((entityField)base["FK_CContable"]).keyfield = "sys_pk";
        }

        public System.String codigo
        {
            get { return ((stringField)base["codigo"]).value; }
            set { ((stringField)base["codigo"]).value = value; }
        }
        public System.String descripcion
        {
            get { return ((stringField)base["descripcion"]).value; }
            set { ((stringField)base["descripcion"]).value = value; }
        }
        public ccontable FK_CContable
        {
            get { return (ccontable)((entityField)base["FK_CContable"]).value; }
            set { ((entityField)base["FK_CContable"]).value = value; }
        }

        //metodos
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando el propio objeto
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone()
        {
            // A new instance runs the constructor so the field definitions exist before the values
            // are copied.
            return this.clone(new ut_PolizaAutomaticaInfo());
        }
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando en newobject
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone(Object newobject)
        {
            return base.clone(newobject);
        }
    }
}
