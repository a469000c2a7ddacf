/*
 * Bundles an integer key, a description and an arbitrary tag object.
 */
namespace uiFlujoDocumentos
{
    public class cFieldValue
    {
        public int sys_pk;
        public string description;
        public object tag;
        public cFieldValue() { }
        public cFieldValue(int pk, string desc, object otag)
        {
            sys_pk = pk;
            description = desc;
            tag = otag;
        }
        /// <summary>
        /// String conversion shows only the description, never the key or tag.
        /// </summary>
        override public string ToString()
        {
            return description;
        }
    }

}
