/*
 * Defines the UserGroup entity with four string fields, each given a maximum size right after it
 * is added. Properties read and write these fields by name through the Entity indexer. Cloning
 * starts from a fresh UserGroup and then defers to the base clone.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;

    public class UserGroup : Entity
    {
        public UserGroup()
        {
            this.name = "UserGroup";
            this.addField(fieldTypes.String, "Description", false, false);
            ((stringField)this["Description"]).size = 80;
            this.addField(fieldTypes.String, "GroupID", false, false);
            ((stringField)this["GroupID"]).size = 10;
            this.addField(fieldTypes.String, "Notes", true, false);
            ((stringField)this["Notes"]).size = 32000;
            // Uf_hidetoolbar is sized 1, so it holds at most a single character.
            this.addField(fieldTypes.String, "Uf_hidetoolbar", true, false);
            ((stringField)this["Uf_hidetoolbar"]).size = 1;
        }
        
        public String Description
        {
            get
            {
                return ((stringField)this["Description"]).value;
            }
            set
            {
                ((stringField)this["Description"]).value = value;
            }
        }
        
        /// <summary>
        /// The name strings used in these properties must match those passed to addField, because
        /// the indexer finds each field by that name.
        /// </summary>
        public String GroupID
        {
            get
            {
                return ((stringField)this["GroupID"]).value;
            }
            set
            {
                ((stringField)this["GroupID"]).value = value;
            }
        }
        
        public String Notes
        {
            get
            {
                return ((stringField)this["Notes"]).value;
            }
            set
            {
                ((stringField)this["Notes"]).value = value;
            }
        }
        
        public String Uf_hidetoolbar
        {
            get
            {
                return ((stringField)this["Uf_hidetoolbar"]).value;
            }
            set
            {
                ((stringField)this["Uf_hidetoolbar"]).value = value;
            }
        }
        
        /// <summary>
        /// new UserGroup() supplies a target whose constructor has already registered all four
        /// fields.
        /// </summary>
        public override Object clone()
        {
            return (this.clone(new UserGroup()));
        }
        public override Object clone(Object newobject)
        {
            return (base.clone(newobject));
        }
    }
}
