/*
 * Static helpers that run stored procedures in the smart schema and bind their results to Web
 * Forms list, grid and detail controls. Binding goes through sub_GetData, which wraps a procedure
 * and its string parameters in an unexecuted PhoenixSqlDataSource. sub_GetCommand instead runs a
 * command directly and hands it to a callback for non-query, scalar or table results. Every
 * procedure name gets the [smart]. prefix, so callers pass the bare name. A caught SqlException is
 * rethrown as PhoenixSqlException, with the procedure, each parameter and, where there is one, the
 * control ID in the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Xml.XPath;
using telririx;

public class PhoenixUtils
{
    /// <summary>
    /// These three strings are read once, when the type first loads. If a named entry is missing
    /// from configuration, reading ConnectionString on the null entry throws and the type can't be
    /// initialized.
    /// </summary>
    public static string MyConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SAMAudit"].ConnectionString;

    public static string ReportConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SAMReport"].ConnectionString;

    public static string ImportConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SAMImport"].ConnectionString;

    /// <summary>
    /// Builds a select-only data source for a parameterless procedure; the query runs later, when a
    /// bound control calls DataBind.
    /// </summary>
    public static PhoenixSqlDataSource sub_GetData(string mStoredProcedure)
    {
        mStoredProcedure = "[smart]." + mStoredProcedure;
        using (SqlConnection cn = new SqlConnection(MyConnectionString))
        {
            // If the server can't be reached, Open throws here, before any data source is
            // returned; the connection closes again when the using block exits.
            cn.Open();
            return new PhoenixSqlDataSource
            {
                ConnectionString = MyConnectionString,
                SelectCommand = mStoredProcedure,
                SelectCommandType = SqlDataSourceCommandType.StoredProcedure,
            };
        }
    }

    /// <summary>
    /// Works like the parameterless overload, plus one String-typed select parameter for each
    /// name/value pair, added through sub_AddSelectParameters.
    /// </summary>
    public static PhoenixSqlDataSource sub_GetData(string mStoredProcedure, string[] paramNames, string[] paramValues)
    {

        mStoredProcedure = "[smart]." + mStoredProcedure;

        using (SqlConnection cn = new SqlConnection(MyConnectionString))
        {
            cn.Open();
            PhoenixSqlDataSource MySource = new PhoenixSqlDataSource();
            MySource.ConnectionString = MyConnectionString;
            MySource.SelectCommand = mStoredProcedure;
            MySource.SelectCommandType = SqlDataSourceCommandType.StoredProcedure;

            MySource = sub_AddSelectParameters(MySource, paramNames, paramValues);


            return MySource;
        }
    }



    /// <summary>
    /// Runs functionToRun on an open stored-procedure command and returns its result after the
    /// connection is disposed. T must therefore not depend on the connection staying open; a
    /// reader, for example, has to be consumed inside the callback.
    /// </summary>
    public static T sub_GetCommand<T>(string mStoredProcedure, string[] paramNames, string[] paramValues, Func<SqlCommand, T> functionToRun)
    {
        try
        {
            mStoredProcedure = "[smart]." + mStoredProcedure;

             
            using (SqlConnection cn = new SqlConnection(MyConnectionString))
            {
                cn.Open();
                SqlCommand command;
                command = new SqlCommand(mStoredProcedure, cn);
                command.CommandType = CommandType.StoredProcedure;

                // Names and values pair by index. Unequal lengths throw ArgumentException, which
                // is not a SqlException and so passes through unwrapped.
                if (paramNames.Length == paramValues.Length)
                {
                    for (int i = 0; i < paramNames.Length; i++)
                    {
                        command.Parameters.AddWithValue(paramNames[i], paramValues[i]);
                    }
                }
                else
                {
                    throw new ArgumentException();
                }
                return functionToRun(command);
            }
        }
        catch (SqlException ex)
        {
            // For GetUsers with name UserNo and value 42, the message reads Stored Procedure:
            // [smart].GetUsers and then Parameter 1: @UserNo = 42, each on its own line.
            string errorMessage = "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            for (int i = 0; i < paramNames.Length; i++)
            {
                errorMessage += "Parameter " + (i + 1) + ": @" + paramNames[i] + " = " + paramValues[i] + "\r\n";
            }
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }


    public static void sub_DropDownWithCode(DropDownList mComboBox, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        sub_DropDown(mComboBox, mStoredProcedure, paramNames, paramValues, "LookupTitle", "LookupCode");
    }

    public static void sub_DropDownWithNumber(DropDownList mComboBox, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        sub_DropDown(mComboBox, mStoredProcedure, paramNames, paramValues, "LookupTitle", "LookupNo");
    }

    /// <summary>
    /// Binds the procedure's rows to the drop-down using the given text and value columns. The
    /// WithCode and WithNumber wrappers fix these to LookupTitle with LookupCode or LookupNo.
    /// </summary>
    public static void sub_DropDown(DropDownList mComboBox, string mStoredProcedure, string[] paramNames, string[] paramValues, string DataTextField, string DataValueField)
    {
        try
        {
            mComboBox.DataTextField = DataTextField;
            mComboBox.DataValueField = DataValueField;
            mComboBox.DataSource = sub_GetData(mStoredProcedure, paramNames, paramValues);
            mComboBox.DataBind();

            
        }
        catch (SqlException ex)
        {
            // Adds the control ID and both field names to the usual procedure and parameter
            // listing, so a failed bind can be traced to its control.
            string errorMessage = "\r\nID: " + mComboBox.ID + "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            for (int i = 0; i < paramNames.Length; i++)
            {
                errorMessage += "Parameter " + (i + 1) + ": @" + paramNames[i] + " = " + paramValues[i] + "\r\n";
            }
            errorMessage += "DataTextField: " + DataTextField + " DataValueField: " + DataValueField;
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }
    

    public static void sub_GridView(GridView mGridview, string mStoredProcedure)
    {
        
        // sub_GetData runs before the try, so a SqlException from its connection check reaches the
        // caller unwrapped. Only failures during DataBind get the ID and procedure text.
        mGridview.DataSource = sub_GetData(mStoredProcedure);
        try
        {
            mGridview.DataBind();
            
        }
        catch (SqlException ex)
        {
            string errorMessage = "\r\nID: " + mGridview.ID + "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }

    public static void sub_GridView(GridView mGridview, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        
        mGridview.DataSource = sub_GetData(mStoredProcedure, paramNames, paramValues);
        try
        {
            mGridview.DataBind();
            
        }
        catch (SqlException ex)
        {
            string errorMessage = "\r\nID: " + mGridview.ID + "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            for (int i = 0; i < paramNames.Length; i++)
            {
                errorMessage += "Parameter " + (i + 1) + ": @" + paramNames[i] + " = " + paramValues[i] + "\r\n";
            }
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }

    public static void sub_DetailView(DetailsView mDetailView, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        
        mDetailView.DataSource = sub_GetData(mStoredProcedure, paramNames, paramValues);
        try
        {
            mDetailView.DataBind();
            
        }
        catch (SqlException ex)
        {
            string errorMessage = "\r\nID: " + mDetailView.ID + "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            for (int i = 0; i < paramNames.Length; i++)
            {
                errorMessage += "Parameter " + (i + 1) + ": @" + paramNames[i] + " = " + paramValues[i] + "\r\n";
            }
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }

    /// <summary>
    /// The affected-row count is ignored; the returned true only satisfies the Func return type.
    /// </summary>
    public static void sub_StoredProcedure_NonQuery(string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        Func<SqlCommand, bool> functionToRun = command =>
        {
            command.ExecuteNonQuery();
            return true;
        };
        sub_GetCommand(mStoredProcedure, paramNames, paramValues, functionToRun);
    }

    public static string sub_StoredProcedure_Scalar(string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        // ExecuteScalar gives null when there is no row and DBNull when the first column is NULL;
        // both end up as an empty string.
        Func<SqlCommand, string> functionToRun = command =>
        (command.ExecuteScalar() ?? "").ToString();
        return sub_GetCommand(mStoredProcedure, paramNames, paramValues, functionToRun);
    }

    public static DataTable sub_StoredProcedure_DataTable(string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        // The reader is loaded into a DataTable inside the callback because sub_GetCommand closes
        // the connection as soon as the callback returns.
        Func<SqlCommand, DataTable> functionToRun = command =>
        {
            SqlDataReader dr = command.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
            dr.Close();
            return dt;
        };
        return sub_GetCommand(mStoredProcedure, paramNames, paramValues, functionToRun);
    }

    /// <summary>
    /// Each parameter is added as TypeCode.String with its value as the default, so the procedure
    /// receives every value as text. Unequal array lengths throw ArgumentException before any
    /// parameter is added.
    /// </summary>
    protected static PhoenixSqlDataSource sub_AddSelectParameters(PhoenixSqlDataSource MySource, string[] paramNames, string[] paramValues)
    {
        if (paramNames.Length == paramValues.Length)
        {
            for (int i = 0; i < paramNames.Length; i++)
            {
                MySource.SelectParameters.Add(paramNames[i], TypeCode.String, paramValues[i]);
            }
        }
        else
        {
            throw new ArgumentException();
        }
        return MySource;
    }

    public static void sub_ListBoxWithCode(ListBox mListBox, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        sub_ListBox(mListBox, mStoredProcedure, paramNames, paramValues, "LookupCode");
    }

    public static void sub_ListBoxWithNumber(ListBox mListBox, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        sub_ListBox(mListBox, mStoredProcedure, paramNames, paramValues, "LookupNo");
    }

    /// <summary>
    /// Text always comes from LookupTitle; only the value column varies, LookupCode or LookupNo
    /// through the two wrappers above.
    /// </summary>
    public static void sub_ListBox(ListBox mListBox, string mStoredProcedure, string[] paramNames, string[] paramValues,string dataValueField)
    {
        try
        {
            mListBox.DataTextField = "LookupTitle";
            mListBox.DataValueField = dataValueField;
            mListBox.DataSource = sub_GetData(mStoredProcedure, paramNames, paramValues);
            mListBox.DataBind();
        }
        catch (SqlException ex)
        {
            string errorMessage = "\r\nID: " + mListBox.ID + "\r\nStored Procedure: " + mStoredProcedure + "\r\n";
            for (int i = 0; i < paramNames.Length; i++)
            {
                errorMessage += "Parameter " + (i + 1) + ": @" + paramNames[i] + " = " + paramValues[i] + "\r\n";
            }
            errorMessage += "DataValueField: " + dataValueField;
            throw new PhoenixSqlException(errorMessage, ex);
        }
    }


    /// <summary>
    /// Hides, on the grid itself, every column whose item CSS class contains hidden or whose header
    /// text is empty, then passes the grid to UtilsForGridview.ExportToExcel. The columns stay
    /// hidden afterwards, and any exception is swallowed.
    /// </summary>
    public static void exportToExcel(GridView gv, string filename) {
        try {
            foreach (DataControlField column in gv.Columns) {
                if (column.ItemStyle.CssClass.Contains("hidden") || column.HeaderText == "") {
                    column.Visible = false;
                }
            }

            UtilsForGridview.ExportToExcel(gv, filename);
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Server-side handler for a CustomValidator. It finds the validated TextBox in the validator's
    /// parent and accepts the text only if it matches MM/dd/yyyy exactly under en-US rules.
    /// </summary>
    public static void ValidateDate(object source, ServerValidateEventArgs args)
    {
        string target = ((CustomValidator)source).ControlToValidate;
        TextBox txtDate = ((CustomValidator)source).Parent.FindControl(target) as TextBox;
        DateTime result;
        args.IsValid = DateTime.TryParseExact(txtDate.Text, "MM/dd/yyyy", new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out result);
    }

    /// <summary>
    /// Loads all rows first, then clears the list and fills it by hand. Each row needs LookupTitle
    /// and LookupCode columns, while IsDefault is optional.
    /// </summary>
    public static void sub_List(ListControl list, string mStoredProcedure, string[] paramNames, string[] paramValues)
    {
        DataTable dt = sub_StoredProcedure_DataTable(mStoredProcedure, paramNames, paramValues);
        list.Items.Clear();
        foreach (DataRow row in dt.Rows)
        {
            list.Items.Add(new ListItem(row["LookupTitle"].ToString(), row["LookupCode"].ToString()));
            // A row whose IsDefault is 1 selects the item just added; several such rows select
            // several items.
            if (dt.Columns.Contains("IsDefault") && row["IsDefault"].ToString() == "1")
            {
                list.Items[list.Items.Count - 1].Selected = true;
            }
        }
    }
}
