/*
 * Describes a document type: an integer ID, a description of up to 35 characters, a default
 * currency reference, an Activo flag and a set of boolean flags. The flags are named Rel_, Incl_
 * and Omitir_, and each of their names matches a field or group on docf_Documento. The constructor
 * registers every field by name, and each typed property reads or writes the field with the same
 * name. The clone overrides let the base Entity build copies on this concrete class.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_Tipo: Entity
	{
		public docf_Tipo ()
		{ 
			base.name					= "docf_Tipo";
			// ID is the only field in this file registered with the second addField flag set to
			// true. Its ID counterparts in docf_Status and docf_tipomovimiento pass false.
			addField(fieldTypes.integertype, "ID", true, true); 
			addField(fieldTypes.stringtype, "Descripcion", true, false); ((stringFieldDef)this["Descripcion"]).size = 35;
			// Every flag is stored as a nullable bool, so callers reading one must handle a null
			// value as well as true and false.
			addField(fieldTypes.booleantype, "Rel_Cliente", true, false); 
			addField(fieldTypes.booleantype, "Rel_Proveedor", true, false); 
			addField(fieldTypes.booleantype, "Incl_DProductos", true, false); 
			addField(fieldTypes.booleantype, "Incl_Exis_Almacen", true, false); 
			addField(fieldTypes.booleantype, "Incl_CostoUltimo", true, false); 
			addField(fieldTypes.booleantype, "Incl_PrecioVenta", true, false); 
			addField(fieldTypes.booleantype, "Incl_ExistGlobal", true, false); 
			addField(fieldTypes.booleantype, "Rel_Compra", true, false); 
			addField(fieldTypes.booleantype, "Rel_Cardex", true, false); 
			addField(fieldTypes.booleantype, "Rel_Venta", true, false); 
			addField(fieldTypes.booleantype, "Rel_Poliza", true, false); 
			addField(fieldTypes.booleantype, "Incl_Limite_Dias_EstadoFinal", true, false); 
			addField(fieldTypes.booleantype, "Incl_Campo1", true, false); 
			addField(fieldTypes.booleantype, "Incl_Campo2", true, false); 
			addField(fieldTypes.booleantype, "Incl_Campo3", true, false); 
			addField(fieldTypes.booleantype, "Omitir_Asunto", true, false); 
			addField(fieldTypes.booleantype, "Omitir_Notas", true, false); 
			// The default currency is linked by the sys_pk key of Divisa, the same target as
			// IDivisa on docf_Documento.
			addField(fieldTypes.entitytype, "IDivisa_Predeterminada", true, false); ((entityFieldDef)this["IDivisa_Predeterminada"]).entity = "Divisa";
			((entityFieldDef)this["IDivisa_Predeterminada"]).keyfield = "sys_pk";
			addField(fieldTypes.booleantype, "Activo", true, false); 
		}

		/// <summary>
		/// The property names, the string keys and the casts must match the addField calls above; a
		/// mismatch in any of them fails only at run time.
		/// </summary>
		public int? ID{get{ return ((intField)this["ID"]).value;} set {((intField)this["ID"]).value = value;}}
		public string Descripcion{get{ return ((stringField)this["Descripcion"]).value;} set {((stringField)this["Descripcion"]).value = value;}}
		public bool? Rel_Cliente{get{ return ((boolField)this["Rel_Cliente"]).value;} set {((boolField)this["Rel_Cliente"]).value = value;}}
		public bool? Rel_Proveedor{get{ return ((boolField)this["Rel_Proveedor"]).value;} set {((boolField)this["Rel_Proveedor"]).value = value;}}
		public bool? Incl_DProductos{get{ return ((boolField)this["Incl_DProductos"]).value;} set {((boolField)this["Incl_DProductos"]).value = value;}}
		public bool? Incl_Exis_Almacen{get{ return ((boolField)this["Incl_Exis_Almacen"]).value;} set {((boolField)this["Incl_Exis_Almacen"]).value = value;}}
		public bool? Incl_CostoUltimo{get{ return ((boolField)this["Incl_CostoUltimo"]).value;} set {((boolField)this["Incl_CostoUltimo"]).value = value;}}
		public bool? Incl_PrecioVenta{get{ return ((boolField)this["Incl_PrecioVenta"]).value;} set {((boolField)this["Incl_PrecioVenta"]).value = value;}}
		public bool? Incl_ExistGlobal{get{ return ((boolField)this["Incl_ExistGlobal"]).value;} set {((boolField)this["Incl_ExistGlobal"]).value = value;}}
		public bool? Rel_Compra{get{ return ((boolField)this["Rel_Compra"]).value;} set {((boolField)this["Rel_Compra"]).value = value;}}
		public bool? Rel_Cardex{get{ return ((boolField)this["Rel_Cardex"]).value;} set {((boolField)this["Rel_Cardex"]).value = value;}}
		public bool? Rel_Venta{get{ return ((boolField)this["Rel_Venta"]).value;} set {((boolField)this["Rel_Venta"]).value = value;}}
		public bool? Rel_Poliza{get{ return ((boolField)this["Rel_Poliza"]).value;} set {((boolField)this["Rel_Poliza"]).value = value;}}
		public bool? Incl_Limite_Dias_EstadoFinal{get{ return ((boolField)this["Incl_Limite_Dias_EstadoFinal"]).value;} set {((boolField)this["Incl_Limite_Dias_EstadoFinal"]).value = value;}}
		public bool? Incl_Campo1{get{ return ((boolField)this["Incl_Campo1"]).value;} set {((boolField)this["Incl_Campo1"]).value = value;}}
		public bool? Incl_Campo2{get{ return ((boolField)this["Incl_Campo2"]).value;} set {((boolField)this["Incl_Campo2"]).value = value;}}
		public bool? Incl_Campo3{get{ return ((boolField)this["Incl_Campo3"]).value;} set {((boolField)this["Incl_Campo3"]).value = value;}}
		public bool? Omitir_Asunto{get{ return ((boolField)this["Omitir_Asunto"]).value;} set {((boolField)this["Omitir_Asunto"]).value = value;}}
		public bool? Omitir_Notas{get{ return ((boolField)this["Omitir_Notas"]).value;} set {((boolField)this["Omitir_Notas"]).value = value;}}
		public Divisa IDivisa_Predeterminada{get{ return (Divisa)((entityField)this["IDivisa_Predeterminada"]).value;} set {((entityField)this["IDivisa_Predeterminada"]).value = value;}}
		public bool? Activo{get{ return ((boolField)this["Activo"]).value;} set {((boolField)this["Activo"]).value = value;}}
		/// <summary>
		/// Passing a fresh docf_Tipo gives the base clone a target of this class. The overload
		/// below simply forwards a target that the caller supplies.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_Tipo());
		}
		
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
