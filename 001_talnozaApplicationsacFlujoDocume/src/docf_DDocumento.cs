/*
 * Defines a record type tied to a docf_Documento and a Producto, both referenced through sys_pk,
 * plus a Unidad string of up to 10 characters and seven decimal values. The constructor registers
 * every field by name and sets its precision, scale, size or target entity. The typed properties
 * then read and write those fields by the same names, so a name changed in one place must be
 * changed in both. clone() gives the base clone a newly built docf_DDocumento as its target.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data {
	public class docf_DDocumento : Entity {
		public docf_DDocumento() {
			name = "docf_DDocumento";
			// Unlike DCompra, every field here passes true as the third addField argument.
			addField(fieldTypes.T_ENTITY, "IProducto", true, false);
				((entityFieldDef)this["IProducto"]).entity = "Producto";
				((entityFieldDef)this["IProducto"]).keyfield = "sys_pk";
			// All seven decimal fields use precision 19 and scale 8. Taken as SQL-style total and
			// fractional digits, that allows 11 digits before the point, so 12345678901.12345678
			// fits but a 12-digit integer part does not.
			addField(fieldTypes.T_DECIMAL, "Exist_Almacen", true, false);
				((decimalFieldDef)this["Exist_Almacen"]).precision = 19;
				((decimalFieldDef)this["Exist_Almacen"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Exist_Global", true, false);
				((decimalFieldDef)this["Exist_Global"]).precision = 19;
				((decimalFieldDef)this["Exist_Global"]).scale = 8;
			addField(fieldTypes.T_STRING, "Unidad", true, false);
				((stringFieldDef)this["Unidad"]).size = 10;
			addField(fieldTypes.T_DECIMAL, "Factor", true, false);
				((decimalFieldDef)this["Factor"]).precision = 19;
				((decimalFieldDef)this["Factor"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Costo", true, false);
				((decimalFieldDef)this["Costo"]).precision = 19;
				((decimalFieldDef)this["Costo"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Precio", true, false);
				((decimalFieldDef)this["Precio"]).precision = 19;
				((decimalFieldDef)this["Precio"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Cantidad", true, false);
				((decimalFieldDef)this["Cantidad"]).precision = 19;
				((decimalFieldDef)this["Cantidad"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Ejercido", true, false);
				((decimalFieldDef)this["Ejercido"]).precision = 19;
				((decimalFieldDef)this["Ejercido"]).scale = 8;
			addField(fieldTypes.T_ENTITY, "IDocumento", true, false);
				((entityFieldDef)this["IDocumento"]).entity = "docf_Documento";
				((entityFieldDef)this["IDocumento"]).keyfield = "sys_pk";
		}
		public Producto IProducto {
			get { return (Producto)((entityField)this["IProducto"]).value; }
			set { ((entityField)this["IProducto"]).value = value; }
		}
		/// <summary>
		/// Decimal properties are Decimal?, so callers must handle null before doing arithmetic
		/// with them.
		/// </summary>
		public Decimal? Exist_Almacen {
			get { return ((decimalField)this["Exist_Almacen"]).value; }
			set { ((decimalField)this["Exist_Almacen"]).value = value; }
		}
		public Decimal? Exist_Global {
			get { return ((decimalField)this["Exist_Global"]).value; }
			set { ((decimalField)this["Exist_Global"]).value = value; }
		}
		public String Unidad {
			get { return ((stringField)this["Unidad"]).value; }
			set { ((stringField)this["Unidad"]).value = value; }
		}
		public Decimal? Factor {
			get { return ((decimalField)this["Factor"]).value; }
			set { ((decimalField)this["Factor"]).value = value; }
		}
		public Decimal? Costo {
			get { return ((decimalField)this["Costo"]).value; }
			set { ((decimalField)this["Costo"]).value = value; }
		}
		public Decimal? Precio {
			get { return ((decimalField)this["Precio"]).value; }
			set { ((decimalField)this["Precio"]).value = value; }
		}
		public Decimal? Cantidad {
			get { return ((decimalField)this["Cantidad"]).value; }
			set { ((decimalField)this["Cantidad"]).value = value; }
		}
		public Decimal? Ejercido {
			get { return ((decimalField)this["Ejercido"]).value; }
			set { ((decimalField)this["Ejercido"]).value = value; }
		}
		/// <summary>
		/// The getter casts to docf_Documento: null passes through, and any other stored type
		/// throws InvalidCastException.
		/// </summary>
		public docf_Documento IDocumento {
			get { return (docf_Documento)((entityField)this["IDocumento"]).value; }
			set { ((entityField)this["IDocumento"]).value = value; }
		}
		public override object clone() { return base.clone(new docf_DDocumento()); }
		public override object clone(object newobject) { return base.clone(newobject); }
	}
}
