/*
 * Defines a data record type on the Entity base. The constructor registers each column by name,
 * along with its type and either a decimal precision and scale, a string size or a referenced
 * entity. The typed properties then read and write those same named fields through the indexer, so
 * a name must be spelled identically in both places. Two fields point to other records, a Producto
 * and a Compra, each through its sys_pk field. The clone overrides hand the base clone logic a
 * freshly built DCompra as the target.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data {
	public class DCompra : Entity {
		/// <summary>
		/// Each type-specific setting comes right after its addField call because it looks the new
		/// field up by the same name string.
		/// </summary>
		public DCompra() {
			name = "DCompra";
			// Every decimal field here uses precision 19 and scale 8. Read as total and fractional
			// digits, as in a SQL decimal, that leaves 11 integer digits, so the largest value is
			// 99,999,999,999.99999999.
			addField(fieldTypes.T_DECIMAL, "Cantidad", true, false);
				((decimalFieldDef)this["Cantidad"]).precision = 19;
				((decimalFieldDef)this["Cantidad"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "CostoTotal", false, false);
				((decimalFieldDef)this["CostoTotal"]).precision = 19;
				((decimalFieldDef)this["CostoTotal"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Descuento1", false, false);
				((decimalFieldDef)this["Descuento1"]).precision = 19;
				((decimalFieldDef)this["Descuento1"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Descuento2", false, false);
				((decimalFieldDef)this["Descuento2"]).precision = 19;
				((decimalFieldDef)this["Descuento2"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Factor", false, false);
				((decimalFieldDef)this["Factor"]).precision = 19;
				((decimalFieldDef)this["Factor"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Impuesto1", false, false);
				((decimalFieldDef)this["Impuesto1"]).precision = 19;
				((decimalFieldDef)this["Impuesto1"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Impuesto2", false, false);
				((decimalFieldDef)this["Impuesto2"]).precision = 19;
				((decimalFieldDef)this["Impuesto2"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Impuesto3", false, false);
				((decimalFieldDef)this["Impuesto3"]).precision = 19;
				((decimalFieldDef)this["Impuesto3"]).scale = 8;
			addField(fieldTypes.T_DECIMAL, "Impuesto4", false, false);
				((decimalFieldDef)this["Impuesto4"]).precision = 19;
				((decimalFieldDef)this["Impuesto4"]).scale = 8;
			// The size records the string length for the field: 255 for Notas, 10 for Unidad.
			addField(fieldTypes.T_STRING, "Notas", false, false);
				((stringFieldDef)this["Notas"]).size = 255;
			addField(fieldTypes.T_DECIMAL, "Precio", false, false);
				((decimalFieldDef)this["Precio"]).precision = 19;
				((decimalFieldDef)this["Precio"]).scale = 8;
			addField(fieldTypes.T_INT, "Status", true, false);
			addField(fieldTypes.T_DECIMAL, "TipoCambio", true, false);
				((decimalFieldDef)this["TipoCambio"]).precision = 19;
				((decimalFieldDef)this["TipoCambio"]).scale = 8;
			addField(fieldTypes.T_STRING, "Unidad", true, false);
				((stringFieldDef)this["Unidad"]).size = 10;
			addField(fieldTypes.T_DECIMAL, "XFacturar", false, false);
				((decimalFieldDef)this["XFacturar"]).precision = 19;
				((decimalFieldDef)this["XFacturar"]).scale = 8;
			addField(fieldTypes.T_INT, "Documento", false, false);
			// IProducto refers to the Producto entity by its sys_pk field, and FK_Compra_Detalle
			// below does the same for Compra.
			addField(fieldTypes.T_ENTITY, "IProducto", true, false);
				((entityFieldDef)this["IProducto"]).entity = "Producto";
				((entityFieldDef)this["IProducto"]).keyfield = "sys_pk";
			addField(fieldTypes.T_ENTITY, "FK_Compra_Detalle", true, false);
				((entityFieldDef)this["FK_Compra_Detalle"]).entity = "Compra";
				((entityFieldDef)this["FK_Compra_Detalle"]).keyfield = "sys_pk";
		}
		/// <summary>
		/// Each property finds its field by name and casts it to the matching field class. The
		/// decimal and int values are nullable, so callers must handle null before using them.
		/// </summary>
		public Decimal? Cantidad {
			get { return ((decimalField)this["Cantidad"]).value; }
			set { ((decimalField)this["Cantidad"]).value = value; }
		}
		public Decimal? CostoTotal {
			get { return ((decimalField)this["CostoTotal"]).value; }
			set { ((decimalField)this["CostoTotal"]).value = value; }
		}
		public Decimal? Descuento1 {
			get { return ((decimalField)this["Descuento1"]).value; }
			set { ((decimalField)this["Descuento1"]).value = value; }
		}
		public Decimal? Descuento2 {
			get { return ((decimalField)this["Descuento2"]).value; }
			set { ((decimalField)this["Descuento2"]).value = value; }
		}
		public Decimal? Factor {
			get { return ((decimalField)this["Factor"]).value; }
			set { ((decimalField)this["Factor"]).value = value; }
		}
		public Decimal? Impuesto1 {
			get { return ((decimalField)this["Impuesto1"]).value; }
			set { ((decimalField)this["Impuesto1"]).value = value; }
		}
		public Decimal? Impuesto2 {
			get { return ((decimalField)this["Impuesto2"]).value; }
			set { ((decimalField)this["Impuesto2"]).value = value; }
		}
		public Decimal? Impuesto3 {
			get { return ((decimalField)this["Impuesto3"]).value; }
			set { ((decimalField)this["Impuesto3"]).value = value; }
		}
		public Decimal? Impuesto4 {
			get { return ((decimalField)this["Impuesto4"]).value; }
			set { ((decimalField)this["Impuesto4"]).value = value; }
		}
		public String Notas {
			get { return ((stringField)this["Notas"]).value; }
			set { ((stringField)this["Notas"]).value = value; }
		}
		public Decimal? Precio {
			get { return ((decimalField)this["Precio"]).value; }
			set { ((decimalField)this["Precio"]).value = value; }
		}
		public Int32? Status {
			get { return ((intField)this["Status"]).value; }
			set { ((intField)this["Status"]).value = value; }
		}
		public Decimal? TipoCambio {
			get { return ((decimalField)this["TipoCambio"]).value; }
			set { ((decimalField)this["TipoCambio"]).value = value; }
		}
		public String Unidad {
			get { return ((stringField)this["Unidad"]).value; }
			set { ((stringField)this["Unidad"]).value = value; }
		}
		public Decimal? XFacturar {
			get { return ((decimalField)this["XFacturar"]).value; }
			set { ((decimalField)this["XFacturar"]).value = value; }
		}
		public Int32? Documento {
			get { return ((intField)this["Documento"]).value; }
			set { ((intField)this["Documento"]).value = value; }
		}
		/// <summary>
		/// The getter casts the stored value to Producto: null comes back as null, but an object of
		/// any other type would throw InvalidCastException.
		/// </summary>
		public Producto IProducto {
			get { return (Producto)((entityField)this["IProducto"]).value; }
			set { ((entityField)this["IProducto"]).value = value; }
		}
		public Compra FK_Compra_Detalle {
			get { return (Compra)((entityField)this["FK_Compra_Detalle"]).value; }
			set { ((entityField)this["FK_Compra_Detalle"]).value = value; }
		}
		/// <summary>
		/// clone() builds a new DCompra, whose constructor defines the full field set, and passes
		/// it to the base clone. clone(object) lets a caller supply its own target and only
		/// forwards it.
		/// </summary>
		public override object clone() { return base.clone(new DCompra()); }
		public override object clone(object newobject) { return base.clone(newobject); }
	}
}
