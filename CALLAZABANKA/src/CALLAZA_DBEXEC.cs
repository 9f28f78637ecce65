/*
 * Reads the stored database version through a query loaded from the parent form's SQL source file,
 * then walks numbered version steps in order. Each step runs only when the current version equals
 * its index, and it advances the version by one, so a database moves forward from wherever it
 * stands.
 */
using System;
using System.Data.SqlClient;
using SAPbobsCOM;

namespace CALLAZA.BANKA
{
    public class CALLAZA_DBEXEC
    {
        /// <summary>
        /// Set on each call so the shared add-on and form stay available to the whole class.
        /// </summary>
        private static CALLAZA_AddOn callaza_i_clsAddOn;
        private static CALLAZA.Base.Form.CALLAZA_Form callaza_i_clsParentForm = null;

        public static bool CALLAZA_m_ExecBatch(CALLAZA_AddOn callaza_a_clsAddOn, CALLAZA.Base.Form.CALLAZA_Form callaza_a_ParentObject, out string callaza_a_sErrorMessage)
        {
            bool callaza_l_bDBBatch = true;
            int i;
            int j;
            int callaza_l_iSequence;
            string callaza_l_sSql;
            string callaza_l_sResult;

            callaza_a_sErrorMessage = "";
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_clsParentForm = callaza_a_ParentObject;

            callaza_l_sSql = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 100);

            if (callaza_l_sSql != "")
            {
                // The namespace falls back to PrefixNamespace when PrefixNamespace2 is empty.
                callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter0", callaza_a_clsAddOn.CALLAZA_p_PrefixNamespace2 != "" ? callaza_a_clsAddOn.CALLAZA_p_PrefixNamespace2 : callaza_a_clsAddOn.CALLAZA_p_PrefixNamespace);
                callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter1", callaza_a_clsAddOn.CALLAZA_p_TablePrefix == 2 ? callaza_a_clsAddOn.CALLAZA_p_AddOnCode : callaza_a_clsAddOn.CALLAZA_p_AddOnPrefix);

                callaza_l_sResult = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSql);

                // An empty result counts as version 0.
                j = callaza_l_sResult == "" ? 0 : (int)callaza_i_clsParentForm.CALLAZA_m_ParseInt(callaza_l_sResult);

                i = 0;
                callaza_l_iSequence = i + 1;

                // Update database for version step 0
                if (callaza_l_bDBBatch && j == i)
                {
                    j = callaza_l_iSequence;
                }
                i++;
                callaza_l_iSequence++;

                // Update database for version step 1
                if (callaza_l_bDBBatch && j == i)
                {
                    j = callaza_l_iSequence;
                }
                i++;
                callaza_l_iSequence++;
            }
            // Never reassigned above, so this returns true.
            return callaza_l_bDBBatch;
        }
    }
}
