/*
 * These tests build a temporary SQLite file from given SQL and use it as the company database.
 * They then run the batch either through Main or directly. One test covers a version table with a
 * row, the same table empty, and a database with no tables. The other sets the prefix properties
 * and runs against an XML file with no select elements.
 */
using System.IO;
using CALLAZA.BANKA;
using CALLAZA.Base.Form;
using Microsoft.Data.Sqlite;
using SAPbobsCOM;
using Xunit;

public class CALLAZA_Tests
{
    private static string CALLAZA_m_Company(string callaza_a_sSql)
    {
        // GetTempFileName creates an empty file, which SQLite opens as a new database.
        string callaza_l_sFile = Path.GetTempFileName();
        using SqliteConnection callaza_l_oConnection = new SqliteConnection("Data Source=" + callaza_l_sFile);
        callaza_l_oConnection.Open();
        // Microsoft.Data.Sqlite runs every statement in the text, so one string can both create a
        // table and insert into it.
        new SqliteCommand(callaza_a_sSql, callaza_l_oConnection).ExecuteNonQuery();
        return callaza_l_sFile;
    }

    private static int CALLAZA_m_Start(string callaza_a_sSql) => CALLAZA_AddOn.Main(new[] { CALLAZA_m_Company(callaza_a_sSql) });

    [Fact]
    public void Start_RunsBatchOnCompanyDatabase()
    {
        string callaza_l_sTable = "CREATE TABLE \"@CALLAZA_VERSION\" (\"U_CALLAZA_Step\");";
        Assert.Equal(0, CALLAZA_m_Start(callaza_l_sTable + "INSERT INTO \"@CALLAZA_VERSION\" VALUES (1);"));
        Assert.Equal(0, CALLAZA_m_Start(callaza_l_sTable));
        // With no tables, the SqliteException raised inside the batch reaches the caller instead
        // of an exit code.
        Assert.Throws<SqliteException>(() => CALLAZA_m_Start(""));
    }

    [Fact]
    public void Batch_TakesPrefixesAndSkipsMissingQuery()
    {
        CALLAZA_AddOn callaza_l_clsAddOn = new CALLAZA_AddOn(new Company { CompanyDB = CALLAZA_m_Company("CREATE TABLE \"@BANKA_VERSION\" (\"U_X_Step\");") });
        callaza_l_clsAddOn.CALLAZA_p_PrefixNamespace2 = "X";
        callaza_l_clsAddOn.CALLAZA_p_TablePrefix = 2;
        // This relative path resolves against the working directory, not against
        // AppContext.BaseDirectory as Main does.
        Assert.True(CALLAZA_DBEXEC.CALLAZA_m_ExecBatch(callaza_l_clsAddOn, new CALLAZA_Form { CALLAZA_p_SqlSourceFileName = "CALLAZA_DBEXEC.xml" }, out _));
        // A root element with no select children gives every lookup by id an empty result.
        File.WriteAllText("empty.xml", "<selects/>");
        Assert.True(CALLAZA_DBEXEC.CALLAZA_m_ExecBatch(new CALLAZA_AddOn(new Company { CompanyDB = CALLAZA_m_Company("") }), new CALLAZA_Form { CALLAZA_p_SqlSourceFileName = "empty.xml" }, out _));
    }
}
