/*
 * DropDownList that fills itself with the distinct text and value columns of DataTable, optionally
 * headed by a header row with value -1 and an ALL row with value 0. DataBind validates the
 * required properties and builds one UNION query in which the header and custom ALL text travel as
 * parameters. It then binds the DataSet and moves the fixed rows back to the top with MoveToTop.
 * Binding runs on an explicit DataBind or through EnsureDataBound when the base control requires
 * it, and it connects with PhoenixUtils.MyConnectionString.
 */
namespace Sam3_Controls
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections.Generic;

    /// <summary>
    /// ===================================================================
    ///  Description: (Dropdown list)
    ///  เป็น control แบบ dropdown สำหรับ auto databind (DataValueFiled, DataTextField) จาก DataTable ที่กำหนด
    ///  
    ///  DataTable : ชื่อ ตารางที่ใช้ใน server 
    ///  ShowAllSelectionEnabled : แสดง ALL หรือ ไม่
    ///  ShowAllText : ชื่อของ ALL
    /// 
    /// ===================================================================
    /// </summary>

    [ToolboxData("<{0}:DataDropDownList runat=server></{0}:DataDropDownList>")]
    [DefaultProperty("DataTable")]
    public class DataDropDownList : DropDownList 
    {
        private string samConnectionString;
        private string samDataTable;
        private bool samShowAllSelectionEnabled;
        private string samShowAllText;
        private string samHeaderText;
        private string samExtraCondition;

        [Bindable(true)]
        [Category("Data")]
        [DefaultValue("")]
        public string DataTable
        {
            get
            {
                return samDataTable;
            }
            set
            {
                samDataTable = value;
            }
        }

        [Category("Data")] 
        [DefaultValue("")]
        [Bindable(true)]
        public string ConnectionString
        {
            get
            {
                return samConnectionString;
            }
            set
            {
                samConnectionString = value;
            }
        }

        [Category("Data")] 
        [DefaultValue("false")]
        [Bindable(true)]
        public bool ShowAllSelectionEnabled
        {
            get
            {
                return samShowAllSelectionEnabled;
            }
            set
            {
                samShowAllSelectionEnabled = value;
            }
        }

        [Category("Data")] 
        [DefaultValue("")]
        [Bindable(true)]
        public string ShowAllText
        {
            get
            {
                return samShowAllText;
            }
            set
            {
                samShowAllText = value;
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Bindable(true)]
        public string HeaderText
        {
            get
            {
                return samHeaderText;
            }
            set
            {
                samHeaderText = value;
            }
        }

        [Bindable(true)]
        [Category("Data")]
        [DefaultValue("")]
        public string ExtraCondition
        {
            get
            {
                return samExtraCondition;
            }
            set
            {
                samExtraCondition = value;
            }
        }

        protected override void Render(HtmlTextWriter output)
        {
            base.Render(output);
        }

        /// <summary>
        /// Calls this class's DataBind whenever RequiresDataBinding is set, with or without a
        /// DataSourceID.
        /// </summary>
        protected override void EnsureDataBound()
        {
            try
            {
                if (this.RequiresDataBinding)
                {
                    DataBind();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void DataBind()
        {
            string mySQL = "";
            List<SqlParameter> parameters = new List<SqlParameter>();

            try
            {
                Check();

                // Any ConnectionString set on the control is replaced here before the query runs.
                samConnectionString = PhoenixUtils.MyConnectionString;
                // Worked example: HeaderText "Choose", ShowAllSelectionEnabled true with no
                // ShowAllText, fields Name and Id, and DataTable T give SELECT @HeaderText As
                // Name, '-1' As Id UNION SELECT '-- ALL --' As Name, '0' As Id UNION SELECT
                // distinct Name, Id FROM T.
                if (samHeaderText != "" && samHeaderText != null)
                {
                    mySQL = "SELECT @HeaderText As " + this.DataTextField + ", '-1' As " + this.DataValueField + " UNION ";
                    parameters.Add(new SqlParameter("@HeaderText", samHeaderText));
                }

                // With the ALL row enabled, an empty or null ShowAllText uses the literal '-- ALL
                // --'; otherwise the text goes in as @ShowAllText. Exactly one ALL row is added
                // either way.
                if (samShowAllSelectionEnabled)
                {
                    if (samShowAllText == null || samShowAllText == "")
                    {
                        mySQL += "SELECT '-- ALL --' As " + this.DataTextField + ", '0' As " + this.DataValueField + " UNION ";
                    }
                }

                if (samShowAllSelectionEnabled && samShowAllText != null && samShowAllText != "")
                {
                    mySQL += "SELECT @ShowAllText As " + this.DataTextField + ", '0' As " + this.DataValueField + " UNION ";
                    parameters.Add(new SqlParameter("@ShowAllText", ShowAllText));
                }

                // When text and value name the same column only one column is selected, unless
                // fixed rows are present, in which case the column is selected twice to match
                // their two columns.
                if (this.DataTextField == this.DataValueField)
                {
                    mySQL += "SELECT distinct " + base.DataTextField + (mySQL == "" ? "" : ", " + base.DataValueField) + " FROM " + samDataTable;
                }
                else
                {
                    mySQL += "SELECT distinct " + base.DataTextField + ", " + base.DataValueField + " FROM " + samDataTable;
                }
                // ExtraCondition comes after FROM in the last SELECT, so a WHERE clause in it
                // filters only the table rows, not the UNIONed fixed rows.
                if (samExtraCondition != "" && samExtraCondition != null)
                {
                    mySQL += " " + samExtraCondition + " ";
                }
                // initialize components
                DataSet lookup = GetDataSet(mySQL, samConnectionString, parameters.ToArray());

                // Build DropDownList
                // Set DataSource
                base.DataSource = lookup;
                // UNION also drops duplicate rows, so a table row identical to a fixed row appears
                // only once.
                base.DataBind();

                // Keep the fixed rows at the top whatever order the UNION returned.
                if (samShowAllSelectionEnabled)
                {
                    // The ALL row is moved first and the header second, so the final order is
                    // header, ALL, then the table rows.
                    MoveToTop(samShowAllText == null || samShowAllText == "" ? "-- ALL --" : samShowAllText, "0");
                }
                if (samHeaderText != "" && samHeaderText != null)
                {
                    MoveToTop(samHeaderText, "-1");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private DataSet GetDataSet(string SQL, string ConnectionString, params SqlParameter[] parameters)
        {
            try
            {
                DataSet ds = new DataSet();

                SqlDataAdapter myAdapter = new SqlDataAdapter(SQL, ConnectionString);
                myAdapter.SelectCommand.Parameters.AddRange(parameters);

                myAdapter.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves to index 0 the first item whose Text matches and whose Value equals either the
        /// given value or the text itself. The second case covers DataTextField equal to
        /// DataValueField: the fill renames the duplicated fixed-row column, so binding reads the
        /// text as the value. The method returns right after the move because changing Items during
        /// the foreach would break the enumeration; when nothing matches, the list is left as it
        /// is.
        /// </summary>
        private void MoveToTop(string text, string value)
        {
            foreach (ListItem item in Items)
            {
                if (item.Text == text && (item.Value == value || item.Value == text))
                {
                    Items.Remove(item);
                    Items.Insert(0, item);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds one message naming each missing property; a DataTable that was never set is null
        /// and throws NullReferenceException at Trim instead.
        /// </summary>
        private void Check()
        {
            string strMessage = "";
            if (this.DataTextField.Trim() == "")
            {
                strMessage += "DataTextField";
            }

            if (this.DataValueField.Trim() == "")
            {
                strMessage += ", DataValueField";
            }

            if (samDataTable.Trim() == "")
            {
                strMessage += ", DataTable";
            }

            if (strMessage != "")
            {
                strMessage = "These properties are required: " + strMessage;
                throw new System.ApplicationException(strMessage);
            }
        }
    }
}
