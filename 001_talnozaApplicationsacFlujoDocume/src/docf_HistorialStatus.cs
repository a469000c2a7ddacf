/*
 * Defines an Entity named "docf_HistorialStatus" whose fields are nearly all references: three to
 * TUser, two to docf_Status and one to docf_Documento, plus a Notas string of up to 255
 * characters. The constructor registers each field, then sets its target entity and key field
 * sys_pk on the field's definition. Each property fetches its field by name through the base
 * indexer and casts the stored value to the class of that target entity. The constructor must run
 * before any property is used.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
    public class docf_HistorialStatus : Entity
    {
        public docf_HistorialStatus()
        {
            base.name = "docf_HistorialStatus";

            // Three separate fields point to TUser: IUsuarioanterior, IUsuarionuevo and Usuario;
            // each stores its own reference, so setting one leaves the others unchanged.
            base.addField(fieldTypes.VEntity, "IUsuarioanterior", true);
            ((entityFieldDef)(entityField)base["IUsuarioanterior"]).entity = "TUser";
            ((entityFieldDef)(entityField)base["IUsuarioanterior"]).keyfield = "sys_pk";
            base.addField(fieldTypes.VEntity, "IUsuarionuevo", true);
            ((entityFieldDef)(entityField)base["IUsuarionuevo"]).entity = "TUser";
            ((entityFieldDef)(entityField)base["IUsuarionuevo"]).keyfield = "sys_pk";
            // Notas is the only field that is not a reference.
            base.addField(fieldTypes.VString, "Notas");
            ((stringFieldDef)(stringField)base["Notas"]).size = 255;
            // IStatusanterior and IStatusnuevo both target docf_Status; the entity name set here
            // must agree with the docf_Status cast in their accessors.
            base.addField(fieldTypes.VEntity, "IStatusanterior", true);
            ((entityFieldDef)(entityField)base["IStatusanterior"]).entity = "docf_Status";
            ((entityFieldDef)(entityField)base["IStatusanterior"]).keyfield = "sys_pk";
            base.addField(fieldTypes.VEntity, "IStatusnuevo", true);
            ((entityFieldDef)(entityField)base["IStatusnuevo"]).entity = "docf_Status";
            ((entityFieldDef)(entityField)base["IStatusnuevo"]).keyfield = "sys_pk";
            // IDocumento links the record to a docf_Documento through its sys_pk key field.
            base.addField(fieldTypes.VEntity, "IDocumento", true);
            ((entityFieldDef)(entityField)base["IDocumento"]).entity = "docf_Documento";
            ((entityFieldDef)(entityField)base["IDocumento"]).keyfield = "sys_pk";
            base.addField(fieldTypes.VEntity, "Usuario", true);
            ((entityFieldDef)(entityField)base["Usuario"]).entity = "TUser";
            ((entityFieldDef)(entityField)base["Usuario"]).keyfield = "sys_pk";
        }

        /// <summary>
        /// The getter casts the stored value to TUser, so a stored value of any other type would
        /// make the cast fail.
        /// </summary>
        public TUser IUsuarioanterior
        {
            get { return (TUser)((entityField)base["IUsuarioanterior"]).value; }
            set { ((entityField)base["IUsuarioanterior"]).value = value; }
        }

        public TUser IUsuarionuevo
        {
            get { return (TUser)((entityField)base["IUsuarionuevo"]).value; }
            set { ((entityField)base["IUsuarionuevo"]).value = value; }
        }

        public string Notas
        {
            get { return ((stringField)base["Notas"]).value; }
            set { ((stringField)base["Notas"]).value = value; }
        }

        /// <summary>
        /// Returns the docf_Status stored under IStatusanterior; IStatusnuevo below reads a
        /// separate field with the same target type.
        /// </summary>
        public docf_Status IStatusanterior
        {
            get { return (docf_Status)((entityField)base["IStatusanterior"]).value; }
            set { ((entityField)base["IStatusanterior"]).value = value; }
        }

        public docf_Status IStatusnuevo
        {
            get { return (docf_Status)((entityField)base["IStatusnuevo"]).value; }
            set { ((entityField)base["IStatusnuevo"]).value = value; }
        }

        public docf_Documento IDocumento
        {
            get { return (docf_Documento)((entityField)base["IDocumento"]).value; }
            set { ((entityField)base["IDocumento"]).value = value; }
        }

        public TUser Usuario
        {
            get { return (TUser)((entityField)base["Usuario"]).value; }
            set { ((entityField)base["Usuario"]).value = value; }
        }

        /// <summary>
        /// Gives the base overload a newly built instance as the copy target; its constructor has
        /// already registered every field.
        /// </summary>
        public override object clone()
        {
            return base.clone(new docf_HistorialStatus());
        }

        /// <summary>
        /// Delegates unchanged to the base implementation.
        /// </summary>
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
