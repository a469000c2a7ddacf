/*
 * Defines an Entity named "docf_Permiso" with two reference fields: IUserGroup targets UserGroup
 * and IStatus targets docf_Status, both keyed on sys_pk. Each property looks up its field by name
 * through the base indexer and casts the stored value to the matching class, and the clone methods
 * hand the copying to the base class.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
    public class docf_Permiso : Entity
    {
        public docf_Permiso()
        {
            base.name = "docf_Permiso";

            // The target entity names set here must match the classes that the accessors cast to.
            base.addField(fieldTypes.VEntity, "IUserGroup", true);
            ((entityFieldDef)(entityField)base["IUserGroup"]).entity = "UserGroup";
            ((entityFieldDef)(entityField)base["IUserGroup"]).keyfield = "sys_pk";
            base.addField(fieldTypes.VEntity, "IStatus", true);
            ((entityFieldDef)(entityField)base["IStatus"]).entity = "docf_Status";
            ((entityFieldDef)(entityField)base["IStatus"]).keyfield = "sys_pk";
        }

        public UserGroup IUserGroup
        {
            get { return (UserGroup)((entityField)base["IUserGroup"]).value; }
            set { ((entityField)base["IUserGroup"]).value = value; }
        }

        public docf_Status IStatus
        {
            get { return (docf_Status)((entityField)base["IStatus"]).value; }
            set { ((entityField)base["IStatus"]).value = value; }
        }

        public override object clone()
        {
            return base.clone(new docf_Permiso());
        }

        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
