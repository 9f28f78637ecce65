/*
 * Holds the path of the query XML file and parses text to a number, giving 0 when parsing fails.
 */
namespace CALLAZA.Base.Form
{
    public class CALLAZA_Form
    {
        public string CALLAZA_p_SqlSourceFileName { get; set; }

        public long CALLAZA_m_ParseInt(string callaza_a_sText)
        {
            return long.TryParse(callaza_a_sText, out long callaza_l_iValue) ? callaza_l_iValue : 0;
        }
    }
}
