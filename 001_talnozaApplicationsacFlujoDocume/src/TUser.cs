/*
 * Defines the TUser entity. The constructor registers seven named fields with the base Entity: one
 * boolean and six strings with fixed sizes. Each property reads or writes its field by name
 * through the indexer, cast to the matching field class. clone() makes a fresh TUser, which its
 * constructor fills with fields, and passes it to the base Entity clone.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;

    public class TUser : Entity
    {
        public TUser()
        {
            this.name = "TUser";
            this.addField(fieldTypes.Boolean, "Locked", false, false);
            this.addField(fieldTypes.String, "Message", false, false);
            ((stringField)this["Message"]).size = 255;
            // Notes has a size of 32000, far above the other strings; Message is capped at 255,
            // and PWD and UserID at 32.
            this.addField(fieldTypes.String, "Notes", false, false);
            ((stringField)this["Notes"]).size = 32000;
            this.addField(fieldTypes.String, "PWD", false, false);
            ((stringField)this["PWD"]).size = 32;
            this.addField(fieldTypes.String, "UserID", true, false);
            ((stringField)this["UserID"]).size = 32;
            this.addField(fieldTypes.String, "UserName", true, true);
            ((stringField)this["UserName"]).size = 100;
            // pwdmd5 is sized 35 and is separate from PWD at 32; neither property reads or writes
            // the other field.
            this.addField(fieldTypes.String, "pwdmd5", false, false);
            ((stringField)this["pwdmd5"]).size = 35;
        }
        
        public Nullable<bool> Locked
        {
            get
            {
                // Locked is the only boolean field, so it is the only property cast to boolField,
                // and its getter returns the value as Nullable<bool>.
                return ((boolField)this["Locked"]).value;
            }
            set
            {
                ((boolField)this["Locked"]).value = value;
            }
        }
        
        public String Message
        {
            get
            {
                return ((stringField)this["Message"]).value;
            }
            set
            {
                ((stringField)this["Message"]).value = value;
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
        
        public String PWD
        {
            get
            {
                return ((stringField)this["PWD"]).value;
            }
            set
            {
                ((stringField)this["PWD"]).value = value;
            }
        }
        
        public String UserID
        {
            get
            {
                return ((stringField)this["UserID"]).value;
            }
            set
            {
                ((stringField)this["UserID"]).value = value;
            }
        }
        
        public String UserName
        {
            get
            {
                return ((stringField)this["UserName"]).value;
            }
            set
            {
                ((stringField)this["UserName"]).value = value;
            }
        }
        
        public String pwdmd5
        {
            get
            {
                return ((stringField)this["pwdmd5"]).value;
            }
            set
            {
                ((stringField)this["pwdmd5"]).value = value;
            }
        }
        
        /// <summary>
        /// Building the target with new TUser() runs the constructor first, so the copy has every
        /// named field before base.clone works on it.
        /// </summary>
        public override Object clone()
        {
            return (this.clone(new TUser()));
        }
        public override Object clone(Object newobject)
        {
            return (base.clone(newobject));
        }
    }
}
