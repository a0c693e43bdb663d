/*
 * Plain holder of five integer values and a message string, with public fields and no behavior.
 */
using System;




namespace DradaTro.Interactive.DigitalSignature
{
    public class CDocURInfoWrap 
    {
        public int m_nDocWideUR;
        public int m_nAnnotUR;
        public int m_nFormUR;
        public int m_nSignUR;
        public int m_nEFUR;
        public String m_strMsg;
    }
}
