/*
 * Wraps the court-indexing database's stored procedures in one class. Most methods build a
 * SqlParameter array, run one named procedure through SqlHelper with CommandType.StoredProcedure,
 * and turn the result into a bool, a DataSet or an int. Existence checks read a VarChar output
 * parameter and compare it with the text "Exists". Loaders hand back the procedure's DataSet as
 * is, while save and update methods send long lists of positional arguments and count "no
 * exception" as success. The class holds no fields; its only shared state is SQLConnector, which
 * supplies the connection for each call and, for two methods, the current login user.
 */
namespace Courts_Indexing.DataAccessLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Microsoft.ApplicationBlocks.Data;
    using SqlDataBaseClass;

    /// <summary>
    /// Stateless class, so instances can be created freely and discarded. Every method catches its
    /// own exceptions and returns false, null or -1 instead of rethrowing, so callers must check
    /// return values. Most of them also show the error text in a MessageBox first, which ties this
    /// layer to Windows Forms.
    /// </summary>
    public class DAL_Login
    {
        /// <summary>
        /// Credential check: sends the user name and password to DD_Validate_Login and treats a
        /// result set with exactly one row as a match. The outcome depends only on the row count,
        /// not on any column values.
        /// </summary>
        public bool validateuser(string str_Username, string str_Password)
        {
            try
            {
                // Both values go as NVarChar(4000), so Unicode user names and passwords reach the
                // procedure without conversion to a code page.
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@Username", SqlDbType.NVarChar, 4000);
                _Params[0].Value = str_Username;
                _Params[1] = new SqlParameter("@Password", SqlDbType.NVarChar, 4000);
                _Params[1].Value = str_Password;
                // ExecuteDataset fills a DataSet with every result set the procedure returns; only
                // the first table is inspected below.
                DataSet _ds = SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Validate_Login", _Params);
                // The checks run outer to inner (DataSet present, at least one table, row count)
                // so that Tables[0] is never indexed on an empty collection.
                if (_ds != null)
                {
                    if (_ds.Tables.Count > 0)
                    {
                        // Exactly one row is required. For example, 1 row gives true, while 0 rows
                        // (no match) and 2 rows (duplicate accounts) both give false, so a
                        // duplicated login cannot sign in.
                        if (_ds.Tables[0].Rows.Count == 1)
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception err)
            {
                // A connection or procedure error is reported to the user and then treated like a
                // failed login. Callers therefore cannot tell a bad password from a database
                // outage by the return value alone.
                MessageBox.Show(err.Message);
                return false;
            }
        }

        public bool IsFileBarcodeExists(string strFileBarcode)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 4000);
                _Params[0].Value = strFileBarcode;

                // Output parameters need a declared size for variable-length types; 500 characters
                // is the most text the procedure can send back here.
                _Params[1] = new SqlParameter("@ResultOut", SqlDbType.VarChar, 500);
                _Params[1].Direction = ParameterDirection.Output;

                // After ExecuteNonQuery returns, SqlClient has written the procedure's output
                // value into _Params[1].Value. That is why it is read only after this call.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "IsfileBarcodeExists", _Params);
                // Exact, case-sensitive match. "Exists" gives true, while "exists" or "Exists "
                // gives false. A SQL NULL output arrives as DBNull, whose ToString is an empty
                // string, so it also gives false.
                if (_Params[1].Value.ToString() == "Exists")
                    return true;
                else
                    return false;
            }
            catch (Exception err)
            {
                // Any error gives false, the same answer as "not found", so a caller using this to
                // block duplicates will let a save go ahead after the message box closes.
                MessageBox.Show(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Same output-parameter pattern as IsFileBarcodeExists, but the check is scoped by a form
        /// name as well as the case number. The output is at index 2 here because the two inputs
        /// come first.
        /// </summary>
        public bool IsCaseNoExists(string strcaseno,string formname)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[3];
                _Params[0] = new SqlParameter("@CaseNo", SqlDbType.VarChar, 4000);
                _Params[0].Value = strcaseno;
                _Params[1] = new SqlParameter("@Formname", SqlDbType.VarChar, 4000);
                _Params[1].Value = formname;

                _Params[2] = new SqlParameter("@ResultOut", SqlDbType.VarChar, 500);
                _Params[2].Direction = ParameterDirection.Output;

                // Stored-procedure parameters are matched by name, not by array position. Only the
                // index used to read @ResultOut back must follow the array layout.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "IscaseNoExists", _Params);
                // Same rule as the barcode check: only the exact text "Exists" counts as true.
                if (_Params[2].Value.ToString() == "Exists")
                    return true;
                else
                    return false;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }




        /// <summary>
        /// Barcode existence check for the edit path. Besides the barcode it sends the form name
        /// and the record id being edited, and IsfileBarcodeExistsUpdate decides how they narrow
        /// the search.
        /// </summary>
        public bool IsFileBarcodeExistsduringUpdate(string strFileBarcode,string _frm,int recid)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[4];
                _Params[0] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 4000);
                _Params[0].Value = strFileBarcode;

                _Params[1] = new SqlParameter("@ResultOut", SqlDbType.VarChar, 500);
                _Params[1].Direction = ParameterDirection.Output;

                _Params[2] = new SqlParameter("@Form", SqlDbType.VarChar, 500);
                _Params[2].Value = _frm;

                // SqlDbType.Int needs no size; recid goes as a 32-bit integer.
                _Params[3] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[3].Value = recid;


                // The answer comes back only through @ResultOut, so the rows-affected count that
                // ExecuteNonQuery returns is not used.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "IsfileBarcodeExistsUpdate", _Params);
                if (_Params[1].Value.ToString() == "Exists")
                    return true;
                else
                    return false;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        public bool IsCaseNoExistsduringUpdate(string strcaseno, string _frm, int recid)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[4];
                _Params[0] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 4000);
                _Params[0].Value = strcaseno;

                _Params[1] = new SqlParameter("@ResultOut", SqlDbType.VarChar, 500);
                _Params[1].Direction = ParameterDirection.Output;

                _Params[2] = new SqlParameter("@Form", SqlDbType.VarChar, 500);
                _Params[2].Value = _frm;

                _Params[3] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[3].Value = recid;


                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "IsCaseNoExistsUpdate", _Params);
                // Returns true only for the literal output "Exists"; an error path returns false
                // after showing the message.
                if (_Params[1].Value.ToString() == "Exists")
                    return true;
                else
                    return false;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        public DataSet GetInheritanceDate(string _type, string FileBarcode, string fbcto)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[3];
                _Params[0] = new SqlParameter("@Type", SqlDbType.VarChar, 500);
                _Params[0].Value = _type;
                _Params[1] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 500);
                _Params[1].Value = FileBarcode;
                _Params[2] = new SqlParameter("@FileBarcodeRange", SqlDbType.VarChar, 500);
                _Params[2].Value = fbcto;


                // The DataSet is returned as the procedure produced it, with no table or row
                // checks. Callers must handle both an empty DataSet and the null returned on
                // error.
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetAllInheritance", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                // Null here means an exception was caught and shown, not "no rows"; an empty
                // result still comes back as a DataSet.
                return null;
            }
        }

        /// <summary>
        /// Loads the last record saved on the given form for the user held in
        /// SQLConnector.Currentloginuser. The result depends on that shared value at the moment of
        /// the call.
        /// </summary>
        public DataSet LastRecordSaved(string frm)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@frm", SqlDbType.VarChar, 50);
                _Params[0].Value = frm;
                _Params[1] = new SqlParameter("@CurrentUser", SqlDbType.VarChar, 50);
                // Read from the shared static-like SQLConnector member, not passed in by the
                // caller. Whatever that member holds when this runs is the user filtered on.
                _Params[1].Value = SQLConnector.Currentloginuser;

                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetLastRecord", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads one inheritance-style record by form name and record id through
        /// DD_GetAllInheritanceByRecId, returning the DataSet or null on error.
        /// </summary>
        public DataSet GetInheritanceDataByrecID(string frm,int recid)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@frm", SqlDbType.VarChar, 500);
                _Params[0].Value = frm;
                _Params[1] = new SqlParameter("@Recid", SqlDbType.Int);
                _Params[1].Value = recid;
                
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetAllInheritanceByRecId", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }
        public DataSet GetAuthDate(string _type, string FileBarcode, string fbcto)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[3];
                _Params[0] = new SqlParameter("@Type", SqlDbType.VarChar, 500);
                _Params[0].Value = _type;
                _Params[1] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 500);
                _Params[1].Value = FileBarcode;
                _Params[2] = new SqlParameter("@FileBarcodeRange", SqlDbType.VarChar, 500);
                _Params[2].Value = fbcto;


                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetAuth", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }
        public DataSet GetFamilyGuidanceDate(string _type,string  FileBarcode,string fbcto)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[3];
                _Params[0] = new SqlParameter("@Type", SqlDbType.VarChar, 500);
                _Params[0].Value = _type;
                _Params[1] = new SqlParameter("@FileBarcode", SqlDbType.VarChar, 500);
                _Params[1].Value = FileBarcode;
                _Params[2] = new SqlParameter("@FileBarcodeRange", SqlDbType.VarChar, 500);
                _Params[2].Value =fbcto;
                

                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetFamilyGuidance", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Inserts one inheritance file through DD_Save_Inheritance. Apart from the DateTime, every
        /// argument is a string, so swapping two of them still compiles and saves data into the
        /// wrong columns; callers must keep the exact argument order. Returns true when the
        /// procedure runs without an exception.
        /// </summary>
        public bool Save_Inheritance(string FileBarcode, string caseno, string name, string heirname, string createduser, string qc,string status, DateTime fileopeningdate,string NameofParty2,string NameofParty3,string NameofParty4,string NameofParty5,string NameofParty6,string NameofParty7,string NameofParty8,string NameofParty9,string NameofParty10,string HeirName2,string HeirName3,string HeirName4,string HeirName5,string HeirName6,string HeirName7,string HeirName8,string HeirName9,string HeirName10)
        {
            try
            {
                // 27 slots: 9 core fields, then party names 2 to 10 at indices 9 to 17, then heir
                // names 2 to 10 at indices 18 to 26. The array size must match the highest index
                // plus one or the assignments throw IndexOutOfRangeException.
                SqlParameter[] _Params = new SqlParameter[27];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                // Sent as a typed DateTime, so the value reaches SQL Server as a date rather than
                // as text that must be parsed.
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = fileopeningdate;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = name;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = heirname;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                // The creation time comes from the client machine's local clock at the moment of
                // the call, not from the database server.
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;

                // Extra party names use the @Name_Of_The_Party<n> pattern, while extra heirs below
                // use @HeirName<n>. Each must match the procedure's declared names exactly because
                // binding is by name.
                _Params[9] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[9].Value = NameofParty2;
                _Params[10] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[10].Value = NameofParty3;
                _Params[11] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty4;
                _Params[12] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty5;
                _Params[13] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty6;
                _Params[14] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty7;
                _Params[15] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty8;
                _Params[16] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty9;
                _Params[17] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty10;

                _Params[18] = new SqlParameter("@HeirName2", SqlDbType.NVarChar, 4000);
                _Params[18].Value = HeirName2;
                _Params[19] = new SqlParameter("@HeirName3", SqlDbType.NVarChar, 4000);
                _Params[19].Value = HeirName3;
                _Params[20] = new SqlParameter("@HeirName4", SqlDbType.NVarChar, 4000);
                _Params[20].Value = HeirName4;
                _Params[21] = new SqlParameter("@HeirName5", SqlDbType.NVarChar, 4000);
                _Params[21].Value = HeirName5;
                _Params[22] = new SqlParameter("@HeirName6", SqlDbType.NVarChar, 4000);
                _Params[22].Value = HeirName6;
                _Params[23] = new SqlParameter("@HeirName7", SqlDbType.NVarChar, 4000);
                _Params[23].Value = HeirName7;
                _Params[24] = new SqlParameter("@HeirName8", SqlDbType.NVarChar, 4000);
                _Params[24].Value = HeirName8;
                _Params[25] = new SqlParameter("@HeirName9", SqlDbType.NVarChar, 4000);
                _Params[25].Value = HeirName9;
                _Params[26] = new SqlParameter("@HeirName10", SqlDbType.NVarChar, 4000);
                _Params[26].Value = HeirName10;
                

                // ExecuteNonQuery's rows-affected count is not checked, so a procedure that runs
                // but changes nothing still yields true.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Save_Inheritance", _Params);
                return true;
            }
            catch (Exception err)
            {
                // The error text is shown to the user and false is returned, so the caller should
                // keep the form data for another attempt.
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }
        /// <summary>
        /// Update counterpart of Save_Inheritance that sends the same fields plus RecId to
        /// DD_Update_Inheritance. RecId comes right after fileopeningdate in the signature, so the
        /// argument order differs from the save method even though the field set is the same.
        /// </summary>
        public bool Update_Inheritance(string FileBarcode, string caseno, string name, string heirname, string createduser, string qc, string status, DateTime fileopeningdate,int RecId, string NameofParty2, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10, string HeirName2, string HeirName3, string HeirName4, string HeirName5, string HeirName6, string HeirName7, string HeirName8, string HeirName9, string HeirName10)
        {
            try
            {
                // 28 slots, one more than the save, because @RecId is inserted at index 9. This
                // shifts every party and heir index up by one compared with Save_Inheritance.
                SqlParameter[] _Params = new SqlParameter[28];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = fileopeningdate;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = name;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = heirname;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                // The current client time is also sent on update under the created-date parameter.
                // Whether it overwrites the stored creation time is decided by
                // DD_Update_Inheritance.
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;
                // The record id tells the procedure which row to change. The value is sent as
                // given, with no check that it is positive.
                _Params[9] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[9].Value = RecId;

                _Params[10] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[10].Value = NameofParty2;
                _Params[11] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty3;
                _Params[12] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty4;
                _Params[13] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty5;
                _Params[14] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty6;
                _Params[15] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty7;
                _Params[16] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty8;
                _Params[17] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty9;
                _Params[18] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[18].Value = NameofParty10;

                _Params[19] = new SqlParameter("@HeirName2", SqlDbType.NVarChar, 4000);
                _Params[19].Value = HeirName2;
                _Params[20] = new SqlParameter("@HeirName3", SqlDbType.NVarChar, 4000);
                _Params[20].Value = HeirName3;
                _Params[21] = new SqlParameter("@HeirName4", SqlDbType.NVarChar, 4000);
                _Params[21].Value = HeirName4;
                _Params[22] = new SqlParameter("@HeirName5", SqlDbType.NVarChar, 4000);
                _Params[22].Value = HeirName5;
                _Params[23] = new SqlParameter("@HeirName6", SqlDbType.NVarChar, 4000);
                _Params[23].Value = HeirName6;
                _Params[24] = new SqlParameter("@HeirName7", SqlDbType.NVarChar, 4000);
                _Params[24].Value = HeirName7;
                _Params[25] = new SqlParameter("@HeirName8", SqlDbType.NVarChar, 4000);
                _Params[25].Value = HeirName8;
                _Params[26] = new SqlParameter("@HeirName9", SqlDbType.NVarChar, 4000);
                _Params[26].Value = HeirName9;
                _Params[27] = new SqlParameter("@HeirName10", SqlDbType.NVarChar, 4000);
                _Params[27].Value = HeirName10;
                
                // True means only that the procedure finished without error; it says nothing about
                // whether a row with RecId existed.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Update_Inheritance", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }

        public bool Save_Authentication(string FileBarcode, string caseno, string nameofparty1, string Nameofparty2, string createduser, string qc, string status, DateTime fileopeningdate, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10,string boxbarcode)
        {
            try
            {
                // 19 slots: the nine core fields, party names 2 to 10 at indices 9 to 17, and the
                // box barcode last at 18.
                SqlParameter[] _Params = new SqlParameter[19];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = fileopeningdate;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = nameofparty1;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = Nameofparty2;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;

                _Params[9] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[9].Value = Nameofparty2;
                _Params[10] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[10].Value = NameofParty3;
                _Params[11] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty4;
                _Params[12] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty5;
                _Params[13] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty6;
                _Params[14] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty7;
                _Params[15] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty8;
                _Params[16] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty9;
                _Params[17] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty10;
                // Box barcode is sent as VarChar(4000), non-Unicode, unlike the NVarChar party
                // names.
                _Params[18] = new SqlParameter("@Boxbarcode", SqlDbType.VarChar, 4000);
                _Params[18].Value = boxbarcode;

                // No output parameters are declared here, so success is judged only by the absence
                // of an exception.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Save_Authentication", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }

        public bool Save_PrimaryCivilCourt(int BatchrefId, string FileBarcode, string caseno, string nameofparty1, string Nameofparty2, string createduser, string qc, string status, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10,string boxbarcode,string CaseOPeningDate,string caseClosingDate,string BarcodeNumber,string mode,int RecId,string Stage,string Department,string PoliceCaseno,string PoliceProclamationNo,string Courtype,string casetype)
        {

            try
            {
                SqlParameter[] _Params = new SqlParameter[30];
                // Batch reference is sent as an Int, so it goes to the server as a number, not as
                // text.
                _Params[0] = new SqlParameter("@BatchrefId", SqlDbType.Int);
                _Params[0].Value = BatchrefId;

                _Params[1] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[1].Value = FileBarcode;
                _Params[2] = new SqlParameter("@PrimaryCaseNo", SqlDbType.NVarChar, 500);
                _Params[2].Value = caseno;
                _Params[3] = new SqlParameter("@NameofParty1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = nameofparty1;
                // An output parameter placed among the inputs at index 4. Its position in the
                // array is irrelevant to SQL Server because stored-procedure parameters bind by
                // name.
                _Params[4] = new SqlParameter("@RES_OUT", SqlDbType.Int);
                _Params[4].Direction = ParameterDirection.Output;

                _Params[5] = new SqlParameter("@CreatedUser", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                _Params[6] = new SqlParameter("@CreatedDate", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@IsVerified", SqlDbType.VarChar, 50);
                // The qc argument is sent as @IsVerified here, whereas the other save methods send
                // the same kind of value as @Is_Quality_Checked.
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;

                _Params[9] = new SqlParameter("@NameofParty2", SqlDbType.NVarChar, 4000);
                _Params[9].Value = Nameofparty2;
                _Params[10] = new SqlParameter("@NameofParty3", SqlDbType.NVarChar, 4000);
                _Params[10].Value = NameofParty3;
                _Params[11] = new SqlParameter("@NameofParty4", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty4;
                _Params[12] = new SqlParameter("@NameofParty5", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty5;
                _Params[13] = new SqlParameter("@NameofParty6", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty6;
                _Params[14] = new SqlParameter("@NameofParty7", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty7;
                _Params[15] = new SqlParameter("@NameofParty8", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty8;
                _Params[16] = new SqlParameter("@NameofParty9", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty9;
                _Params[17] = new SqlParameter("@NameofParty10", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty10;
                _Params[18] = new SqlParameter("@Boxbarcode", SqlDbType.VarChar, 4000);
                _Params[18].Value = boxbarcode;
                // Opening and closing dates are sent as VarChar text exactly as the caller
                // formatted them, so any conversion to a date and its format rules happen inside
                // the procedure.
                _Params[19] = new SqlParameter("@CaseOpeningDate", SqlDbType.VarChar, 4000);
                _Params[19].Value =CaseOPeningDate;
                _Params[20] = new SqlParameter("@CaseClosingDate", SqlDbType.VarChar, 4000);
                _Params[20].Value = caseClosingDate;
                _Params[21] = new SqlParameter("@barcodenumber", SqlDbType.VarChar, 4000);
                _Params[21].Value = BarcodeNumber;
                // Mode and RecId travel together; the method does not validate either, leaving the
                // procedure to decide what each mode value does with the record id.
                _Params[22] = new SqlParameter("@Mode", SqlDbType.VarChar, 4000);
                _Params[22].Value = mode;
                _Params[23] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[23].Value = RecId;
                _Params[24] = new SqlParameter("@Stage", SqlDbType.VarChar, 4000);
                _Params[24].Value = Stage;
                _Params[25] = new SqlParameter("@Department", SqlDbType.VarChar, 4000);
                _Params[25].Value = Department;
                // Police case and proclamation numbers, court type and case type are NVarChar, so
                // non-ASCII text reaches the database without conversion.
                _Params[26] = new SqlParameter("@PoliceCaseNo", SqlDbType.NVarChar, 4000);
                _Params[26].Value = PoliceCaseno;
                _Params[27] = new SqlParameter("@PoliceProclamationNo", SqlDbType.NVarChar, 4000);
                _Params[27].Value = PoliceProclamationNo;
                _Params[28] = new SqlParameter("@CourtType", SqlDbType.NVarChar, 4000);
                _Params[28].Value = Courtype;
                _Params[29] = new SqlParameter("@CaseType", SqlDbType.NVarChar, 4000);
                _Params[29].Value = casetype;

                // True is returned once ExecuteNonQuery completes without throwing, regardless of
                // any value the procedure writes to @RES_OUT.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_INSERT_PRIMARY_COURT", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }

        }


        public bool Update_Authentication(string FileBarcode, string caseno, string nameofparty1, string Nameofparty2, string createduser, string qc, string status, DateTime fileopeningdate, int RecId, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10)
        {
            try
            {
                // 19 slots: @RecId at index 9 pushes party names 2 to 10 to indices 10 to 18, and
                // no box barcode slot exists.
                SqlParameter[] _Params = new SqlParameter[19];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = fileopeningdate;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = nameofparty1;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = Nameofparty2;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                // The current client time is sent under the created-date parameter on update as
                // well; the procedure decides whether it is stored.
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;
                _Params[9] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[9].Value = RecId;

                _Params[10] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[10].Value = Nameofparty2;
                _Params[11] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty3;
                _Params[12] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty4;
                _Params[13] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty5;
                _Params[14] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty6;
                _Params[15] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty7;
                _Params[16] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty8;
                _Params[17] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty9;
                _Params[18] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[18].Value = NameofParty10;

                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Update_Authentication", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts a family guidance file through DD_Save_FamilyGuidance. Unlike the inheritance
        /// and authentication saves, it takes no opening-date argument.
        /// </summary>
        public bool Save_FamilyGuidance(string FileBarcode, string caseno, string nameofparty1, string Nameofparty2, string createduser, string qc, string status, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[18];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                // With no opening date passed in, the current client time is sent as the file
                // opening date. @File_Opening_Date and @Created_date_Time therefore get values
                // taken from the clock within the same call.
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = DateTime.Now;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = nameofparty1;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = Nameofparty2;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;

                _Params[9] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[9].Value = Nameofparty2;
                _Params[10] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[10].Value = NameofParty3;
                _Params[11] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty4;
                _Params[12] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty5;
                _Params[13] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty6;
                _Params[14] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty7;
                _Params[15] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty8;
                _Params[16] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty9;
                _Params[17] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty10;
                

                // Rows affected are not inspected; completion without an exception is reported as
                // success.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Save_FamilyGuidance", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Update counterpart of Save_FamilyGuidance that adds RecId and again sends no
        /// caller-supplied opening date.
        /// </summary>
        public bool Update_FamilyGuidance(string FileBarcode, string caseno, string nameofparty1, string Nameofparty2, string createduser, string qc, string status, int RecId, string NameofParty3, string NameofParty4, string NameofParty5, string NameofParty6, string NameofParty7, string NameofParty8, string NameofParty9, string NameofParty10)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[19];
                _Params[0] = new SqlParameter("@Filebarcode", SqlDbType.VarChar, 50);
                _Params[0].Value = FileBarcode;
                _Params[1] = new SqlParameter("@Case_No", SqlDbType.NVarChar, 500);
                _Params[1].Value = caseno;
                // The current client time is sent as the opening date on every update, so whatever
                // date the procedure writes comes from the time of the edit.
                _Params[2] = new SqlParameter("@File_Opening_Date", SqlDbType.DateTime);
                _Params[2].Value = DateTime.Now;
                _Params[3] = new SqlParameter("@Name_Of_The_Party1", SqlDbType.NVarChar, 4000);
                _Params[3].Value = nameofparty1;
                _Params[4] = new SqlParameter("@Heir_Name", SqlDbType.NVarChar, 4000);
                _Params[4].Value = Nameofparty2;
                _Params[5] = new SqlParameter("@Created_User", SqlDbType.NVarChar, 50);
                _Params[5].Value = createduser;
                _Params[6] = new SqlParameter("@Created_date_Time", SqlDbType.DateTime);
                _Params[6].Value = DateTime.Now;
                _Params[7] = new SqlParameter("@Is_Quality_Checked", SqlDbType.VarChar, 50);
                _Params[7].Value = qc;
                _Params[8] = new SqlParameter("@Status", SqlDbType.VarChar, 50);
                _Params[8].Value = status;
                _Params[9] = new SqlParameter("@RecId", SqlDbType.Int);
                _Params[9].Value = RecId;

                _Params[10] = new SqlParameter("@Name_Of_The_Party2", SqlDbType.NVarChar, 4000);
                _Params[10].Value = Nameofparty2;
                _Params[11] = new SqlParameter("@Name_Of_The_Party3", SqlDbType.NVarChar, 4000);
                _Params[11].Value = NameofParty3;
                _Params[12] = new SqlParameter("@Name_Of_The_Party4", SqlDbType.NVarChar, 4000);
                _Params[12].Value = NameofParty4;
                _Params[13] = new SqlParameter("@Name_Of_The_Party5", SqlDbType.NVarChar, 4000);
                _Params[13].Value = NameofParty5;
                _Params[14] = new SqlParameter("@Name_Of_The_Party6", SqlDbType.NVarChar, 4000);
                _Params[14].Value = NameofParty6;
                _Params[15] = new SqlParameter("@Name_Of_The_Party7", SqlDbType.NVarChar, 4000);
                _Params[15].Value = NameofParty7;
                _Params[16] = new SqlParameter("@Name_Of_The_Party8", SqlDbType.NVarChar, 4000);
                _Params[16].Value = NameofParty8;
                _Params[17] = new SqlParameter("@Name_Of_The_Party9", SqlDbType.NVarChar, 4000);
                _Params[17].Value = NameofParty9;
                _Params[18] = new SqlParameter("@Name_Of_The_Party10", SqlDbType.NVarChar, 4000);
                _Params[18].Value = NameofParty10;
                

                // True only signals that DD_Update_FamilyGuidance ran without an exception, not
                // that a row matching RecId was found.
                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_Update_FamilyGuidance", _Params);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error While saving" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists all users through DD_GetAllUsers. It uses the SqlHelper overload that takes no
        /// parameters and returns null after showing the error message if the call fails.
        /// </summary>
        public DataSet GetUsers()
        {
            try
            {
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetAllUsers");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Gathers report rows from Dd_Report_FileCount filtered by stage, a date range, a user and
        /// a date-type selector. All five values are forwarded as strings, and the procedure
        /// interprets them.
        /// </summary>
        public DataSet getReportData(string Stage, string dtfrom, string dateto, string User, string datetype)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[5];
                _Params[0] = new SqlParameter("@Stage", SqlDbType.VarChar, 50);
                _Params[0].Value = Stage;
                // The range bounds are sent as VarChar text, not DateTime. The caller's string
                // format must be one the procedure can convert, for example a consistent
                // yyyy-MM-dd for both ends.
                _Params[1] = new SqlParameter("@Datefrom1", SqlDbType.VarChar, 500);
                _Params[1].Value = dtfrom;
                _Params[2] = new SqlParameter("@dateTo1", SqlDbType.VarChar, 500);
                _Params[2].Value = dateto;
                _Params[3] = new SqlParameter("@User", SqlDbType.VarChar, 50);
                _Params[3].Value = User;
                _Params[4] = new SqlParameter("@datetype", SqlDbType.VarChar, 50);
                _Params[4].Value = datetype;


                // The DataSet is returned untouched; null means an error was caught and shown.
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "Dd_Report_FileCount", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }

        }



        /// <summary>
        /// Lists every civil court batch through DD_GETALLBATCHES_CIVILCOURT with no filters,
        /// returning null after an error message if it fails.
        /// </summary>
        public DataSet Getbatches_CivilCourt()
        {
            try
            {
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GETALLBATCHES_CIVILCOURT");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Searches civil court batches by a search type, a search value and a department. The
        /// value and department are sent as NVarChar(500), so the procedure receives Unicode text.
        /// </summary>
        public DataSet Getbatches_CivilCourtBySearch(string searchtype,string srchvalue, string department)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[5];
                _Params[0] = new SqlParameter("@Searchtype", SqlDbType.VarChar, 50);
                _Params[0].Value = searchtype;
                _Params[1] = new SqlParameter("@SearchValue", SqlDbType.NVarChar, 500);
                _Params[1].Value = srchvalue;
                _Params[2] = new SqlParameter("@department", SqlDbType.NVarChar, 500);
                _Params[2].Value = department;
                // The search runs entirely in DD_GETALLBATCHES_CIVILCOURT_SearchValue; this method
                // neither trims nor validates the inputs.
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GETALLBATCHES_CIVILCOURT_SearchValue",_Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up case types via DD_GetCasetypes, passing the given case type string as the
        /// filter and returning the DataSet or null.
        /// </summary>
        public DataSet GetCasetype(string casetype)
        {
            try
            {
                
                SqlParameter[] _Params = new SqlParameter[1];
                _Params[0] = new SqlParameter("@caseType", SqlDbType.VarChar, 50);
                _Params[0].Value = casetype;
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetCasetypes", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads references for a batch identified by court type, integer reference id and
        /// department through DD_GETReferences.
        /// </summary>
        public DataSet GetReferencesByBatchRefid(string CourtType, int refId,string Department)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[3];
                _Params[0] = new SqlParameter("@COURT_TYPE", SqlDbType.VarChar, 500);
                _Params[0].Value = CourtType;
                _Params[1] = new SqlParameter("@REFID", SqlDbType.Int);
                _Params[1].Value = refId;
                _Params[2] = new SqlParameter("@Department", SqlDbType.VarChar, 500);
                _Params[2].Value = Department;
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GETReferences", _Params);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads civil court files for a batch by court type and reference id through
        /// DD_GETCIVILCOURTFILES_BYREFID.
        /// </summary>
        public DataSet GetCivilCourtFilesByBatchRef(string CourtType, int refId)
        {
            try
            {
                
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@COURT_TYPE", SqlDbType.VarChar, 500);
                _Params[0].Value = CourtType;
                _Params[1] = new SqlParameter("@REFID", SqlDbType.Int);
                _Params[1].Value = refId;
                
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GETCIVILCOURTFILES_BYREFID", _Params);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches one primary court record by its integer record id through
        /// DD_GetPrimaryCourtDateByRecID. On failure it shows the error and returns null.
        /// </summary>
        public DataSet GetPrimarycourtDataByRecId(int RecID)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[1];
                _Params[0] = new SqlParameter("@RecID", SqlDbType.Int);
                _Params[0].Value = RecID;
                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_GetPrimaryCourtDateByRecID", _Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }

        }

        /// <summary>
        /// Runs the LookUp_Primary_Court procedure with a case number and case type, both as
        /// VarChar(500). Non-ASCII characters in either are converted to the database's code page
        /// before sending.
        /// </summary>
        public DataSet GetLookupPrimaryCourtsFiles(string caseno,string casetype)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[2];
                _Params[0] = new SqlParameter("@CaseNo", SqlDbType.VarChar, 500);
                _Params[0].Value = caseno;
                _Params[1] = new SqlParameter("@Casetype", SqlDbType.VarChar,500);
                _Params[1].Value = casetype;

                return SqlHelper.ExecuteDataset(SQLConnector.GetConnection(), CommandType.StoredProcedure, "LookUp_Primary_Court",_Params);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }



        public int Save_BatchRegistration_Civilcourt(string Mode, int RecID, string CourtType)
        {
            try
            {
                SqlParameter[] _Params = new SqlParameter[5];
                _Params[0] = new SqlParameter("@MODE", SqlDbType.VarChar, 50);
                _Params[0].Value = Mode;
                _Params[1] = new SqlParameter("@RECID", SqlDbType.Int);
                _Params[1].Value = RecID;
                _Params[2] = new SqlParameter("@COURTTYPE", SqlDbType.VarChar, 500);
                _Params[2].Value = CourtType;
                _Params[3] = new SqlParameter("@CREATEDUSER", SqlDbType.VarChar, 500);
                // The creating user is read from SQLConnector.Currentloginuser rather than passed
                // in, so the value in that shared member at call time is what gets recorded.
                _Params[3].Value = SQLConnector.Currentloginuser;
                _Params[4] = new SqlParameter("@BATCHREFID", SqlDbType.Int);
                // The Int output is declared with no size; after execution it holds the
                // procedure's batch id or DBNull if the procedure left it unset.
                _Params[4].Direction = ParameterDirection.Output;

                SqlHelper.ExecuteNonQuery(SQLConnector.GetConnection(), CommandType.StoredProcedure, "DD_SAVE_CIVILCOURTREGISTRATION", _Params);
                // Round-trips the output through ToString and int.Parse. For example, an output of
                // 42 gives "42" and returns 42. A DBNull output gives "", which makes int.Parse
                // throw FormatException, and the catch below turns that into -1.
                return int.Parse(_Params[4].Value.ToString());
            }
            catch (Exception err)
            {
                // Reports the failure with a batch-specific prefix and returns -1, a value the
                // caller can test before using the result as a batch id.
                MessageBox.Show("Error while saving Batch Info: " + err.Message);
                return -1;
            }
        }
    }
}
