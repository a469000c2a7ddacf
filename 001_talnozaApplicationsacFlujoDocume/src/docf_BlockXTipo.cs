/*
 * Defines a link entity that pairs a BlockDocumentos (IBlock) with a docf_Tipo (ITipo), both
 * referenced through sys_pk. Its properties cast the stored values back to those types.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_BlockXTipo : Entity
	{
		public docf_BlockXTipo()
		{
			this.name = "docf_BlockXTipo";
			this.addField(fieldTypes.eEntity, "IBlock", true, false);
			((entityFieldDef)this["IBlock"]).entity = "BlockDocumentos";
			((entityFieldDef)this["IBlock"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eEntity, "ITipo", true, false);
			((entityFieldDef)this["ITipo"]).entity = "docf_Tipo";
			((entityFieldDef)this["ITipo"]).keyfield = "sys_pk";
		} 
		
		public BlockDocumentos IBlock
		{
			get { return (BlockDocumentos) ((entityField)this["IBlock"]).value; } 
			set { ((entityField)this["IBlock"]).value = value; } 
		} 
		
		public docf_Tipo ITipo
		{
			get { return (docf_Tipo) ((entityField)this["ITipo"]).value; } 
			set { ((entityField)this["ITipo"]).value = value; } 
		} 

		/// <summary>
		/// Hands a new docf_BlockXTipo to the base clone so the copy keeps this type and both
		/// reference fields.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_BlockXTipo());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
