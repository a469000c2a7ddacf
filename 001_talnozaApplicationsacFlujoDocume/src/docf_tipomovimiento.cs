/*
 * Describes a movement type made of an integer ID and a description of up to 100 characters. Both
 * are registered by name, and docf_tipo_tipomov points to it through ITipo_Mov.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_tipomovimiento: Entity
	{
		public docf_tipomovimiento ()
		{ 
			base.name					= "docf_tipomovimiento";
			addField(fieldTypes.integertype, "ID", true, false); 
			// This 100-character limit is wider than those for the type and status descriptions.
			addField(fieldTypes.stringtype, "Descripcion", true, false); ((stringFieldDef)this["Descripcion"]).size = 100;
		}

		public int? ID{get{ return ((intField)this["ID"]).value;} set {((intField)this["ID"]).value = value;}}
		public string Descripcion{get{ return ((stringField)this["Descripcion"]).value;} set {((stringField)this["Descripcion"]).value = value;}}
		public override object clone()
		{
			return base.clone(new docf_tipomovimiento());
		}
		
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
