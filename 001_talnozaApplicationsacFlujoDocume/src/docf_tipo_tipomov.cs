/*
 * Links a docf_Tipo to a docf_tipomovimiento through two reference fields, each keyed on the
 * target's sys_pk. Each row records one pairing, so a type may be paired with several movement
 * types, and a movement type with several document types. Its only other members are the typed
 * properties and the clone overrides.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_tipo_tipomov: Entity
	{
		public docf_tipo_tipomov ()
		{ 
			base.name					= "docf_tipo_tipomov";
			// Both references must keep their entity names in step with the classes cast in the
			// properties below.
			addField(fieldTypes.entitytype, "ITipo_Mov", true, false); ((entityFieldDef)this["ITipo_Mov"]).entity = "docf_tipomovimiento";
			((entityFieldDef)this["ITipo_Mov"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "ITipo", true, false); ((entityFieldDef)this["ITipo"]).entity = "docf_Tipo";
			((entityFieldDef)this["ITipo"]).keyfield = "sys_pk";
		}

		public docf_tipomovimiento ITipo_Mov{get{ return (docf_tipomovimiento)((entityField)this["ITipo_Mov"]).value;} set {((entityField)this["ITipo_Mov"]).value = value;}}
		public docf_Tipo ITipo{get{ return (docf_Tipo)((entityField)this["ITipo"]).value;} set {((entityField)this["ITipo"]).value = value;}}
		public override object clone()
		{
			return base.clone(new docf_tipo_tipomov());
		}
		
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
