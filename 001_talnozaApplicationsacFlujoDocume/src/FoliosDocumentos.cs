/*
 * Describes a folio record with a cancelled flag, a date, an integer folio number and a reference
 * to a BlockDocumentos row. The constructor registers each field by name, and each typed property
 * reads or writes the field stored under that same name. The clone overrides let the base Entity
 * build the copy on this concrete class.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class FoliosDocumentos: Entity
	{
		public FoliosDocumentos ()
		{ 
			base.name					= "FoliosDocumentos";
			addField(fieldTypes.booleantype, "Cancelado", true, false); 
			addField(fieldTypes.datetimetype, "Fecha", true, false); 
			addField(fieldTypes.integertype, "Folio", true, false); 
			// Block is linked by the sys_pk key of BlockDocumentos. Its entity name and keyfield
			// are set on the definition that addField has just registered, so they must come after
			// that call.
			addField(fieldTypes.entitytype, "Block", true, false); ((entityFieldDef)this["Block"]).entity = "BlockDocumentos";
			((entityFieldDef)this["Block"]).keyfield = "sys_pk";
		}

		/// <summary>
		/// Each getter casts whatever is stored under the name, so the cast must match the
		/// fieldTypes value used above or it fails at run time.
		/// </summary>
		public bool? Cancelado{get{ return ((boolField)this["Cancelado"]).value;} set {((boolField)this["Cancelado"]).value = value;}}
		public DateTime? Fecha{get{ return ((datetimeField)this["Fecha"]).value;} set {((datetimeField)this["Fecha"]).value = value;}}
		public int? Folio{get{ return ((intField)this["Folio"]).value;} set {((intField)this["Folio"]).value = value;}}
		public BlockDocumentos Block{get{ return (BlockDocumentos)((entityField)this["Block"]).value;} set {((entityField)this["Block"]).value = value;}}
		public override object clone()
		{
			return base.clone(new FoliosDocumentos());
		}
		
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
