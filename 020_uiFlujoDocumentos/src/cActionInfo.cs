/*
 * Pairs an integer record key with an integer action code, both read-write properties that start
 * at zero.
 */
using System;

namespace uiFlujoDocumentos
{
    public class cActionInfo
    {
        private int pSys_pk = 0;
        private int pAction = 0;
        public int Sys_pk
        {
            set { pSys_pk = value; }
            get { return pSys_pk; }
        }
        public int Action
        {
            set { pAction = value; }
            get { return pAction; }
        }

    }
}
