/*
 * Reads query text from an XML file and runs SQL against the company's database. It returns an
 * empty string when nothing is found: no matching select element, or a query that yields no rows.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using SAPbobsCOM;

namespace CALLAZA.Base
{
    public class CALLAZA_Bussiness(Company callaza_a_oCompany)
    {
        public string CALLAZA_m_GetSelectFromXml(string callaza_a_sFileName, int callaza_a_iId)
        {
            // The XPath matches the first select element anywhere in the file whose id attribute
            // equals the number. Casting a missing element to string gives null, which becomes "".
            return (string)XDocument.Load(callaza_a_sFileName).XPathSelectElement("//select[@id=" + callaza_a_iId + "]") ?? "";
        }

        public string CALLAZA_m_GetFirstValueFromRecord(string callaza_a_sSql)
        {
            Recordset callaza_l_oRecordset = (Recordset)callaza_a_oCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
            callaza_l_oRecordset.DoQuery(callaza_a_sSql);
            return callaza_l_oRecordset.RecordCount == 0 ? "" : callaza_l_oRecordset.Fields.Item(0).Value.ToString();
        }
    }
}
