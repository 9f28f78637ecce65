// Stand-in for SAP Business One's DI API: the company database is the SQLite file CompanyDB.
using System.Data;
using Microsoft.Data.Sqlite;

namespace SAPbobsCOM
{
    public enum BoObjectTypes
    {
        BoRecordset
    }

    public class Company
    {
        public string CompanyDB { get; set; }

        /// <summary>
        /// This stub ignores the type argument and needs no Connect call, unlike the DI API, which
        /// hands out objects only from a connected company.
        /// </summary>
        public object GetBusinessObject(BoObjectTypes callaza_a_eType)
        {
            return new Recordset { callaza_i_sDatabase = CompanyDB };
        }
    }

    public class Field
    {
        public object Value { get; set; }
    }

    public class Recordset
    {
        public string callaza_i_sDatabase;
        private DataTable callaza_i_oTable;

        public int RecordCount => callaza_i_oTable.Rows.Count;

        public Recordset Fields => this;

        public Field Item(int callaza_a_iIndex)
        {
            return new Field { Value = callaza_i_oTable.Rows[0][callaza_a_iIndex] };
        }

        public void DoQuery(string callaza_a_sSql)
        {
            using SqliteConnection callaza_l_oConnection = new SqliteConnection("Data Source=" + callaza_i_sDatabase);
            callaza_l_oConnection.Open();
            (callaza_i_oTable = new DataTable()).Load(new SqliteCommand(callaza_a_sSql, callaza_l_oConnection).ExecuteReader());
        }
    }
}
