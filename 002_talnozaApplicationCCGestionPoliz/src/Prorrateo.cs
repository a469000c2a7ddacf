/*
 * Declares a prorrateo entity stored in table ut_Prorrateo, with a description, a Categoria
 * reference and a child collection of DProrrateo rows. Typed properties read and write the field
 * objects that the constructor registers by name. Both clone overloads go through Entity's clone.
 */
using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataBase;

namespace talnoza.Application.CCGestionPoliza.Data
{
    public class Prorrateo : Entity
    {
        public Prorrateo()
        {
            name = "Prorrateo";
            table = "ut_Prorrateo";
            // Each cast on base[...] below looks up the field that the preceding addField
            // registered under the same name, so a field must be added before its size or link is
            // set.
            addField(fieldTypes.AString, "Descripcion", true, true);
            ((stringField)base["Descripcion"]).size = 50;
            addField(fieldTypes.AEntity, "ICategoria", true, false);
            ((entityField)base["ICategoria"]).entity = "Categoria";
            ((entityField)base["ICategoria"]).keyfield = "sys_pk";
            // Detalle is a child collection. Parent ties it to this instance, its rows are
            // DProrrateo entities joined through FK_Prorrateo, and NewItem gives it new_DProrrateo
            // to build each new row.
            addField(fieldTypes.AChild, "Detalle", false, false);
            ((Childs)base["Detalle"]).parent = this;
            ((Childs)base["Detalle"]).childsEntityType = "DProrrateo";
            ((Childs)base["Detalle"]).childsEntityFKey = "FK_Prorrateo";
            ((Childs)base["Detalle"]).NewItem = new_DProrrateo;
        }


        public string Descripcion
        {
            get { return ((stringField)base["Descripcion"]).value; }
            set { ((stringField)base["Descripcion"]).value = value; }
        }
        public Categoria ICategoria
        {
            get { return (Categoria)((entityField)base["ICategoria"]).value; }
            set { ((entityField)base["ICategoria"]).value = value; }
        }
        /// <summary>
        /// Builds a row by type name through NewObjectByType and casts it to DProrrateo. The
        /// Detalle collection uses this method as its NewItem delegate.
        /// </summary>
        public DProrrateo new_DProrrateo()
        {
            return (DProrrateo)base.NewObjectByType("DProrrateo");
        }
        public Childs Detalle
        {
            get { return (Childs)base["Detalle"]; }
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
            return this.clone(new Prorrateo());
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
