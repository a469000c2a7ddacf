/*
 * Defines a record type that links two docf_Status records, IActual and INuevo, each referenced
 * through its sys_pk field. The constructor registers both references by name, and the properties
 * cast the stored values back to docf_Status.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data {
	public class docf_CambioEstado : Entity {
		public docf_CambioEstado() {
			name = "docf_CambioEstado";
			addField(fieldTypes.T_ENTITY, "IActual", true, false);
				((entityFieldDef)this["IActual"]).entity = "docf_Status";
				((entityFieldDef)this["IActual"]).keyfield = "sys_pk";
			addField(fieldTypes.T_ENTITY, "INuevo", true, false);
				((entityFieldDef)this["INuevo"]).entity = "docf_Status";
				((entityFieldDef)this["INuevo"]).keyfield = "sys_pk";
		}
		/// <summary>
		/// A stored value that is not a docf_Status makes either getter throw InvalidCastException,
		/// while null comes back as null.
		/// </summary>
		public docf_Status IActual {
			get { return (docf_Status)((entityField)this["IActual"]).value; }
			set { ((entityField)this["IActual"]).value = value; }
		}
		public docf_Status INuevo {
			get { return (docf_Status)((entityField)this["INuevo"]).value; }
			set { ((entityField)this["INuevo"]).value = value; }
		}
		public override object clone() { return base.clone(new docf_CambioEstado()); }
		public override object clone(object newobject) { return base.clone(newobject); }
	}
}
