using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Data;

public partial class UpdateAudits : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //get menu title from querystring
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The title comes from the query string, so it is HTML-encoded before display.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Update Audits";
            }

            if (Session["SAMUserNo"] != null && Session["SAMUserNo"].ToString() != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
        }
    }

    //on Go button click event
    protected void btn_Go_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            //store input value in hidden field
            hf_UniqueClaimNo.Value = txt_UniqueClaimNo.Text;

            //re-bind grid
            lbl_ErrorMessage.Text = "";
            // Clearing the old message and rebinding shows the claim held in the hidden field,
            // which the data source reads.
            ddv_SearchResults.DataBind();
        }
    }

    //on cancel button click event
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // The second-to-last field is hidden outside editing and shown only while editing or after
        // a failed update.
        ddv_SearchResults.Fields[ddv_SearchResults.Fields.Count - 2].Visible = false;
        pnl_ErrorMessage.Visible = false;
    }

    //on edit button click event
    protected void btn_Edit_Click(object sender, EventArgs e)
    {
        ddv_SearchResults.Fields[ddv_SearchResults.Fields.Count - 2].Visible = true;
    }

    //data bind to set UI formatting while in edit mode
    protected void ddv_SearchResults_DataBound(object sender, EventArgs e)
    {
        DetailsView dv = (sender as DetailsView);
        Button btn_Edit = dv.FindControl("btn_Edit") as Button;
        Button btn_Update = dv.FindControl("btn_Update") as Button;
        Button btn_Cancel = dv.FindControl("btn_Cancel") as Button;

        if (dv.Rows.Count > 0)
        {
            //hide edit button while in edit mode and format windows while updating
            if (dv.CurrentMode == DetailsViewMode.Edit)
            {
                btn_Edit.Visible = false;

                //set primary key fields to uneditable
                string[] StoredProcedureParameters = new string[] { "Option" };
                string[] StoredProcedureValues = new string[] { "GetFields" };
                // The column list comes from the "GetFields" option and supplies column_name,
                // data_type, is_pk and character_maximum_length for every check on this page.
                DataTable dt_Columns = PhoenixUtils.sub_StoredProcedure_DataTable("sam_UpdateAudits",
                    StoredProcedureParameters, StoredProcedureValues);

                foreach (DetailsViewRow row in dv.Rows)
                {
                    // Only two-cell rows holding a control are edit rows; header, pager and button
                    // rows are passed over, so Controls[0] is never read on an empty cell.
                    if (row.Cells.Count.Equals(2) && row.Cells[1].HasControls())
                    {
                        Control ctl = row.Cells[1].Controls[0];

                        //matching row found + contains control
                        if (ctl is TextBox)
                        {
                            TextBox txtBox = ctl as TextBox;

                            //set default text box width
                            Unit unitPercentage = Unit.Percentage(dv.Width.Value);
                            txtBox.Width = unitPercentage;

                            //set text box to multiline
                            txtBox.TextMode = TextBoxMode.MultiLine;

                            //check if the column of the current row is a uniqueidentifier
                            foreach (DataRow c in dt_Columns.Rows)
                            {
                                //if the value is a uniqueidentifier, it's the used to identify the row, so don't allow it to be edited
                                if (row.Cells[0].Text.ToString() == c["column_name"].ToString() &&
                                    c["data_type"].ToString() == "uniqueidentifier")
                                {
                                    // The whole row is disabled, not only the text box, so a
                                    // uniqueidentifier column shown in the grid keeps its value
                                    // through the update.
                                    row.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            //hide cancel and update buttons in normal mode
            else if (ddv_SearchResults.CurrentMode == DetailsViewMode.ReadOnly)
            {
                btn_Cancel.Visible = false;
                btn_Update.Visible = false;
            }
        }
    }

    //on item updating event
    protected void ddv_SearchResults_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        //base sql update command
        string sqlCommand = "Update smart.sam_Audit_Open set ";

        //flag all fields valid
        bool error = true;

        //output description of errors found
        lbl_ErrorMessage.Text = "Errors were found in the following fields: ";

        //get column list to validate, compare old values
        string[] StoredProcedureParameters = new string[] { "Option" };
        string[] StoredProcedureValues = new string[] { "GetFields" };
        DataTable dt_Columns = PhoenixUtils.sub_StoredProcedure_DataTable("sam_UpdateAudits",
            StoredProcedureParameters, StoredProcedureValues);

        //validate each column type
        foreach (DataRow r in dt_Columns.Rows)
        {
            //skip primary key and uniqueidentifier columns
            if ((r["is_pk"] == DBNull.Value) && (r["data_type"].ToString() != "uniqueidentifier"))
            {
                //if valid, add to sqlUpdateCommand
                if (RowIsValid(r))
                {
                    // Only column names from the column list go into the SQL text; each value is
                    // sent as a parameter of the same name.
                    sqlCommand += r["column_name"] + "=@" + r["column_name"] + ", ";
                }
                //if invalid, take note
                else
                {
                    lbl_ErrorMessage.Text += r["column_name"] + "; ";
                    // The flag reads true while every field passes and turns false on the first
                    // bad column. Checking goes on, so the message lists every bad column, not
                    // just the first.
                    error = false;
                }
            }
        }

        //if valid, proceed
        if (error)
        {
            //update command checks for history
            foreach (DataRow r in dt_Columns.Rows)
            {
                if ((r["is_pk"] == DBNull.Value) && (r["data_type"].ToString() != "uniqueidentifier"))
                {
                    // History is written before the update runs, because the old value is read
                    // from the database and would be overwritten by the update.
                    CheckIfRowChanged(r);
                }
            }

            //update label + buttons
            pnl_ErrorMessage.Visible = false;

            //redisplay row
            ddv_SearchResults.Fields[ddv_SearchResults.Fields.Count - 2].Visible = false;

            //trim end of input
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 2);

            //fix end of string
            sqlCommand += " where UniqueClaimNo = @UniqueClaimNo;";

            //update sql data source update command
            sql_SearchResults.UpdateCommand += sqlCommand;
        }
        //if invalid, output error + cancel event
        else
        {
            pnl_ErrorMessage.Visible = true;
            ddv_SearchResults.Fields[ddv_SearchResults.Fields.Count - 2].Visible = true;
            // Cancelling keeps the view in edit mode, so the user's entries stay in place for
            // correction.
            e.Cancel = true;
        }
    }

    //validation methods

    protected bool RowIsValid(DataRow r)
    {
        //flag valid field
        bool validField = true;

        //temp var to hold input value
        string inputVal = "";

        //supported datetime formats - month before day
        string[] dateFormats = new string[] {"M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt",
            "MM/dd/yyyy hh:mm:ss", "M/d/yyyy h:mm:ss", "M/d/yyyy hh:mm tt", "M/d/yyyy hh tt",
            "M/d/yyyy h:mm", "M/d/yyyy h:mm", "MM/dd/yyyy hh:mm", "M/dd/yyyy hh:mm", "M/d/yyyy",
            "MM/dd/yyyy", "M/dd/yyyy", "MM/d/yyyy"};

        //decimal value must be a valid integer
        Regex isIntegerRegex = new Regex(@"^[-]?[0-9]+$");

        //check all the relevant detailsview rows
        try
        {
            //must loop
            for (int i = 0; i < ddv_SearchResults.Rows.Count; i++)
            {
                // Rows are matched to a column by the header text in the first cell, so a field's
                // header must equal its column name exactly.
                if (ddv_SearchResults.Rows[i].Cells[0].Text == r["column_name"].ToString() &&
                    IsTextType(r["data_type"].ToString()))
                {
                    TextBox txtbox = ddv_SearchResults.Rows[i].Cells[1].Controls[0] as TextBox;
                    // Values are trimmed before checking, and GetNewValue trims the same way, so
                    // what passes validation is what gets stored and compared.
                    inputVal = txtbox.Text.ToString().Trim();

                    //skip if text box is null
                    if (inputVal != "")
                    {
                        //valid smalldatetime or datetime format
                        if (r["data_type"].ToString() == "smalldatetime" ||
                            r["data_type"].ToString() == "datetime")
                        {
                            //populate validation object
                            DateTime testDate;

                            //validate against various datetime format
                            if (!DateTime.TryParseExact(inputVal, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out testDate))
                            {
                                validField = false;
                                break;
                            }
                        }
                        //valid int format; -2,147,483,648 and +2,147,483,647
                        else if (r["data_type"].ToString() == "int")
                        {
                            // Convert.ToInt32 throws OverflowException on a value outside the int
                            // range; the catch below then marks the field invalid.
                            if (!isIntegerRegex.IsMatch(inputVal) ||
                                Convert.ToInt32(inputVal) < Int32.MinValue ||
                                Convert.ToInt32(inputVal) > Int32.MaxValue)
                            {
                                validField = false;
                                break;
                            }
                        }
                        //valid smallint format; -32,768 and +32,767
                        else if (r["data_type"].ToString() == "smallint")
                        {
                            if (!isIntegerRegex.IsMatch(inputVal) ||
                                Convert.ToInt32(inputVal) < -32768 ||
                                Convert.ToInt32(inputVal) > 32767)
                            {
                                validField = false;
                                break;
                            }
                        }
                        //valid tinyint format; 0 and 255
                        else if (r["data_type"].ToString() == "tinyint")
                        {
                            if (!isIntegerRegex.IsMatch(inputVal) ||
                                Convert.ToInt32(inputVal) < 0 ||
                                Convert.ToInt32(inputVal) > 255)
                            {
                                validField = false;
                                break;
                            }
                        }
                        else if (r["data_type"].ToString() == "varchar") //varchar -1 is any length
                        {
                            // A varchar length of -1 means no length limit, so only the other
                            // lengths are checked.
                            if (r["character_maximum_length"].ToString() != "-1" &&
                                inputVal.Length > Convert.ToInt32(r["character_maximum_length"]))
                            {
                                validField = false;
                                break;
                            }
                        }
                        else if (r["data_type"].ToString() == "char" ||
                                    r["data_type"].ToString() == "nchar" ||
                                        r["data_type"].ToString() == "nvarchar")
                        {
                            if (r["character_maximum_length"].ToString() != "-1" &&
                                inputVal.Length > Convert.ToInt32(r["character_maximum_length"]))
                            {
                                validField = false;
                                break;
                            }
                        }
                        else if (r["data_type"].ToString() == "money")
                        {
                            decimal testCurrency;

                            // The invariant culture takes "." as the decimal point and "," as the
                            // thousands separator, so "-1,234.50" passes.
                            if (!Decimal.TryParse(inputVal.Trim(),
                                NumberStyles.AllowLeadingWhite |
                                    NumberStyles.AllowTrailingWhite |
                                        NumberStyles.AllowLeadingSign |
                                            NumberStyles.AllowTrailingSign |
                                                NumberStyles.AllowDecimalPoint |
                                                    NumberStyles.AllowThousands |
                                                        NumberStyles.AllowCurrencySymbol,
                                                            CultureInfo.InvariantCulture, out testCurrency))
                            {
                                validField = false;
                                break;
                            }
                        }
                    }
                }
            }
        }
        catch (OverflowException) { validField = false; }

        return validField;
    }

    //check if changed field, insert into history if changed
    protected void CheckIfRowChanged(DataRow r)
    {
        //get defect number
        TextBox txtNum = ddv_SearchResults.FindControl("txt_DefectNumber") as TextBox;

        //get old value
        string[] ssp_Parameters = new string[]{"Option", "Field", "UniqueClaimNo"};
        // Reads the stored value of this one column for the claim number saved in the hidden field
        // when Go was clicked.
        string[] ssp_Values = new string[]{"GetValue", r["column_name"].ToString(), hf_UniqueClaimNo.Value};

        string oldVal = PhoenixUtils.sub_StoredProcedure_Scalar("sam_UpdateAudits",
                ssp_Parameters, ssp_Values);

        //get new value
        string newVal = GetNewValue(r);

        //insert into history if changed
        if (oldVal != newVal)
        {
            // A bit column with an empty stored value is not written to history. The check box
            // always yields "True" or "False", so this case would otherwise always count as a
            // change.
            if (r["data_type"].ToString() == "bit" && oldVal == "")
            {
                return;
            }
            else
            {
                string[] ssp_Parameters2 = new string[] { "Option", "UniqueClaimNo", "Comments",
                    "UserNo", "ChangedField", "OldValue", "NewValue" };

                // The Comments value comes from the defect number text box in the view.
                string[] ssp_Values2 = new string[] { "AddToHistory", hf_UniqueClaimNo.Value, txtNum.Text.ToString(),
                    hf_SamUserNo.Value, r["column_name"].ToString(), oldVal, newVal };

                PhoenixUtils.sub_StoredProcedure_NonQuery("sam_UpdateAudits",
                    ssp_Parameters2, ssp_Values2);
            }
        }
    }

    //get current ddv value for checking if changed + if updating
    protected string GetNewValue(DataRow r)
    {
        string ret = "";

        for (int i = 0; i < ddv_SearchResults.Rows.Count; i++)
        {
            if (ddv_SearchResults.Rows[i].Cells[0].Text == r["column_name"].ToString())
            {
                if (IsTextType(r["data_type"].ToString()))
                {
                    TextBox txtbox = ddv_SearchResults.Rows[i].Cells[1].Controls[0] as TextBox;
                    ret = txtbox.Text.ToString().Trim();
                    break;
                }
                else if (r["data_type"].ToString() == "bit")
                {
                    CheckBox chkbox = ddv_SearchResults.Rows[i].Cells[1].Controls[0] as CheckBox;
                    // A bit value is the check box state as text, "True" or "False".
                    ret = chkbox.Checked.ToString();
                }
            }
        }

        return ret;
    }

    //helper - check if data type uses textbox ui
    protected bool IsTextType(string dataType)
    {
        // Only these SQL types are edited in a text box; any other type is left out of validation
        // and its new value is read as empty.
        if (dataType == "smalldatetime" ||
            dataType == "datetime" ||
            dataType == "int" ||
            dataType == "tinyint" ||
            dataType == "smallint" ||
            dataType == "varchar" ||
            dataType == "char" ||
            dataType == "nchar" ||
            dataType == "nvarchar" ||
            dataType == "money")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
