namespace DradaTro.Interactive.Multimedia
{
    /// <summary>
    /// CDictionary::CMediaCriteriaInfo:
    /// 비디오, 오디오 및 다양한 대체 자료가 작업중인 환경의 특성(예를 들어 언어, 모니터 크기 등을)를 기술함
    /// </summary>
    public class CMediaCriteriaInfo
    {
        /// <summary>
        /// Purely managed data holder with no native pointer. Every field starts unset: false, 0,
        /// null strings and a 0x0 monitor size.
        /// </summary>
        public CMediaCriteriaInfo()
        {

        }

        /// <summary>
        /// 사용자가 [비디오 설명]을 audio로 얻을 수 있는 능력을 가지고 있다면 true
        /// </summary>
        public bool m_bHearAudioDesc = false;

        /// <summary>
        /// 사용자가 [비디오자막]을 text 형식의 [고의적 이해(captioning)]로 얻을 수 있는 능력을 가지고 있다면 true
        /// </summary>
        public bool m_bSeeTxtCaption = false;

        /// <summary>
        /// 사용자가 [대체 언어 소리]를 audio로 얻을 수 있는 능력을 가지고 있다면 true
        /// </summary>
        public bool m_bHearAudioOverdub = false;

        /// <summary>
        /// 사용자가 [대체 언어 text]가 덮어쓰기 된[대사 혹은 비디오에서 들리는 음성의 부연설명]을 text 형식으로 얻을 수 있는 능력이 있다면 true
        /// </summary>
        public bool m_bSeeSubtitle = false;

        /// <summary>
        /// 바이트/초 단위로된 시스템의 대역폭(비디오 및 오디오)
        /// </summary>
        public int m_nSysBandWidth = 0;

        /// <summary>
        /// 비트로된 모니터의 색 깊이
        /// </summary>
        public int m_nMonitorDepth = 0;

        /// <summary>
        /// 모니터에 표시되는 시스템 그래픽의 색상(0: 흑백, 1: 그레이 스케일, 2: 컬러)
        /// </summary>
        public int m_nMonitorSpecifier1 = 0;

        /// <summary>
        /// 모니터 픽셀의 size
        /// </summary>
        public System.Drawing.Size m_sizeMonitor;

        /// <summary>
        /// 비디오 모니터 픽셀 size당 인치(0:알려지지 않음, 1:인치, 2:cm)
        /// </summary>
        public int m_nMonitorSpecifier2 = 0;

        /// <summary>
        /// PDF 문서를 다운로드하는 시스템의 소프트웨어 이름
        /// </summary>
        public string m_strSWName = null;

        /// <summary>
        /// PDF 문서를 다운로드하는 소프트웨어의 버전
        /// </summary>
        public string m_strVersion = null;

        /// <summary>
        /// PDF 문서가 사용될 시스템의 운영체제의 이름
        /// </summary>
        public string m_strOS = null;

        /// <summary>
        /// 사용될 최소한의 버전의 PDF
        /// </summary>
        public string m_strMinPDFVer = null;

        /// <summary>
        /// 사용할 PDF의 최대 버전
        /// </summary>
        public string m_strMaxPDFVer = null;

        /// <summary>
        /// 사용할 언어
        /// </summary>
        public string m_strLangID = null;
    }
}
