/*
 * Defines a link entity with three references, each joined on sys_pk: IGrupo to UserGroup, IBlock
 * to BlockDocumentos and ITipo to docf_Tipo. The properties cast the stored values back to those
 * types.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_BlockXGrupoUsuarios : Entity
	{
		public docf_BlockXGrupoUsuarios()
		{
			this.name = "docf_BlockXGrupoUsuarios";
			// Each target name here matches an entity registered by the driver, which its factory
			// can build by that name.
			this.addField(fieldTypes.eEntity, "IGrupo", true, false);
			((entityFieldDef)this["IGrupo"]).entity = "UserGroup";
			((entityFieldDef)this["IGrupo"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eEntity, "IBlock", true, false);
			((entityFieldDef)this["IBlock"]).entity = "BlockDocumentos";
			((entityFieldDef)this["IBlock"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eEntity, "ITipo", true, false);
			((entityFieldDef)this["ITipo"]).entity = "docf_Tipo";
			((entityFieldDef)this["ITipo"]).keyfield = "sys_pk";
		} 
		
		public UserGroup IGrupo
		{
			get { return (UserGroup) ((entityField)this["IGrupo"]).value; } 
			set { ((entityField)this["IGrupo"]).value = value; } 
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
		/// Passes a new instance so the clone keeps this type and its three reference fields.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_BlockXGrupoUsuarios());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
