/*
 * Console entry point. It opens the company database named by the first argument and builds an
 * add-on with default prefixes. It also builds a form pointing at CALLAZA_DBEXEC.xml beside the
 * executable, then hands both to CALLAZA_DBEXEC.CALLAZA_m_ExecBatch.
 */
using System;
using CALLAZA.Base;
using CALLAZA.Base.Form;
using SAPbobsCOM;

namespace CALLAZA.BANKA
{
    public class CALLAZA_AddOn(Company callaza_a_oCompany)
    {
        /// <summary>
        /// The business helper shares the company passed to the constructor, so its queries run on
        /// the same database.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness { get; set; } = new CALLAZA_Bussiness(callaza_a_oCompany);
        public string CALLAZA_p_PrefixNamespace { get; set; } = "CALLAZA";
        public string CALLAZA_p_PrefixNamespace2 { get; set; } = "";
        public int CALLAZA_p_TablePrefix { get; set; }
        public string CALLAZA_p_AddOnCode { get; set; } = "BANKA";
        public string CALLAZA_p_AddOnPrefix { get; set; } = "CALLAZA";

        public static int Main(string[] callaza_a_sArgs)
        {
            // At least one argument is required, or indexing the array throws.
            bool callaza_l_bResult = CALLAZA_DBEXEC.CALLAZA_m_ExecBatch(new CALLAZA_AddOn(new Company { CompanyDB = callaza_a_sArgs[0] }), new CALLAZA_Form { CALLAZA_p_SqlSourceFileName = AppContext.BaseDirectory + "CALLAZA_DBEXEC.xml" }, out string callaza_l_sError);
            Console.WriteLine(callaza_l_bResult + " " + callaza_l_sError);
            // The exit code is 0 when the batch reports success and 1 otherwise.
            return callaza_l_bResult ? 0 : 1;
        }
    }
}
