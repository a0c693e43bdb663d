/*
 * Plain holder of signing inputs: output and certificate paths, a password, extra certificate
 * paths, and descriptive text such as reason and location.
 */
using System;


namespace DradaTro.Interactive.DigitalSignature
{
    public class CSigInfoWrap 
    {
        public string m_strDstPath;
        public string m_strCertPath;
        public String m_strPwd;
        public string[] m_extraCertPath;
        public String m_strSWName;
        public String m_strSWVer;
        public String m_strOS;
        public String m_strReason;
        public String m_strContact;
        public String m_strLocation;	
    }
}
