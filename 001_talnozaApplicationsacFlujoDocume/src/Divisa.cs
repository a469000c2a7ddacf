/*
 * Defines a record type with a 5-character Codigo, a 30-character Descripcion and a decimal
 * TCambio with precision 19 and scale 8. All three are registered by name in the constructor and
 * read back through typed properties over the same names.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data {
	public class Divisa : Entity {
		public Divisa() {
			name = "Divisa";
			addField(fieldTypes.T_STRING, "Codigo", true, false);
				((stringFieldDef)this["Codigo"]).size = 5;
			addField(fieldTypes.T_STRING, "Descripcion", true, false);
				((stringFieldDef)this["Descripcion"]).size = 30;
			addField(fieldTypes.T_DECIMAL, "TCambio", true, false);
				((decimalFieldDef)this["TCambio"]).precision = 19;
				((decimalFieldDef)this["TCambio"]).scale = 8;
		}
		public String Codigo {
			get { return ((stringField)this["Codigo"]).value; }
			set { ((stringField)this["Codigo"]).value = value; }
		}
		public String Descripcion {
			get { return ((stringField)this["Descripcion"]).value; }
			set { ((stringField)this["Descripcion"]).value = value; }
		}
		public Decimal? TCambio {
			get { return ((decimalField)this["TCambio"]).value; }
			set { ((decimalField)this["TCambio"]).value = value; }
		}
		/// <summary>
		/// clone() passes a newly built Divisa, already carrying these three fields, to the base
		/// clone as its target.
		/// </summary>
		public override object clone() { return base.clone(new Divisa()); }
		public override object clone(object newobject) { return base.clone(newobject); }
	}
}
