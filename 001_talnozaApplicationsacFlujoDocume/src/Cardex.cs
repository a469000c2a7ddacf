/*
 * Defines the Cardex entity. It holds a date, two strings (Referencia, size 250, and Descripcion,
 * size 8192), an int, a bool, and two entity references: DocCompra to Compra and DocVenta to
 * Venta, both joined on sys_pk. The properties read and write the stored field objects by name.
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class Cardex : Entity
	{
		public Cardex()
		{
			this.name = "Cardex";
			this.addField(fieldTypes.eDateTime, "Fecha", false, false);
			this.addField(fieldTypes.eString, "Referencia", true, true);
			((stringFieldDef)this["Referencia"]).size = 250;
			this.addField(fieldTypes.eString, "Descripcion", false, false);
			((stringFieldDef)this["Descripcion"]).size = 8192;
			this.addField(fieldTypes.eInt, "ICategoria", true, false);
			// entity and keyfield give the target entity and its key. "Compra" matches a name the
			// driver registers and its factory can build.
			this.addField(fieldTypes.eEntity, "DocCompra", false, false);
			((entityFieldDef)this["DocCompra"]).entity = "Compra";
			((entityFieldDef)this["DocCompra"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eEntity, "DocVenta", false, false);
			((entityFieldDef)this["DocVenta"]).entity = "Venta";
			((entityFieldDef)this["DocVenta"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eBool, "Aplicado", false, false);
		} 
		
		public System.Nullable<System.DateTime> Fecha
		{
			get { return ((datetimeField)this["Fecha"]).value; } 
			set { ((datetimeField)this["Fecha"]).value = value; } 
		} 
		
		public string Referencia
		{
			get { return ((stringField)this["Referencia"]).value; } 
			set { ((stringField)this["Referencia"]).value = value; } 
		} 
		
		public string Descripcion
		{
			get { return ((stringField)this["Descripcion"]).value; } 
			set { ((stringField)this["Descripcion"]).value = value; } 
		} 
		
		public System.Nullable<int> ICategoria
		{
			get { return ((intField)this["ICategoria"]).value; } 
			set { ((intField)this["ICategoria"]).value = value; } 
		} 
		
		/// <summary>
		/// The getter casts the stored value to Compra, so if a value of another type is placed
		/// directly in the field object, this getter throws InvalidCastException. DocVenta works
		/// the same way with Venta.
		/// </summary>
		public Compra DocCompra
		{
			get { return (Compra) ((entityField)this["DocCompra"]).value; } 
			set { ((entityField)this["DocCompra"]).value = value; } 
		} 
		
		public Venta DocVenta
		{
			get { return (Venta) ((entityField)this["DocVenta"]).value; } 
			set { ((entityField)this["DocVenta"]).value = value; } 
		} 
		
		public System.Nullable<bool> Aplicado
		{
			get { return ((boolField)this["Aplicado"]).value; } 
			set { ((boolField)this["Aplicado"]).value = value; } 
		} 

		/// <summary>
		/// Passes a new Cardex so the copy keeps this type and both reference field definitions.
		/// </summary>
		public override object clone()
		{
			return base.clone(new Cardex());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
