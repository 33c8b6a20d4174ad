/*
 * DropDownList that lists the auditors of one sample. DataBind validates the required properties,
 * then queries [smart].[sem_qry_SammpleAuditor] for UserNo and FullName where SampleNo equals the
 * SampleNo property, and binds the DataSet. It carries the same header, ALL, table and condition
 * properties as DataDropDownList. Binding runs on an explicit DataBind or through EnsureDataBound
 * when the base control requires it, and it connects with PhoenixUtils.MyConnectionString.
 */
namespace telririx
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
    ///  Description: (Sample Auditor)
    ///  เป็น control แบบ dropdown สำหรับ auto databind 
    ///  จาก View SEM_qry_sampleauditor show Auditors in system
    ///  
    ///  DataTable : ชื่อ ตารางที่ใช้ใน server 
    /// 
    /// ===================================================================
    /// </summary>

    [ToolboxData("<{0}:SampleAuditor runat=server></{0}:SampleAuditor>")]
    [DefaultProperty("DataTable")]
    public class SampleAuditor : DropDownList
    {
        private string samConnectionString;
        private string samDataTable;
        private bool samShowAllSelectionEnabled;
        private string samShowAllText;
        private string samHeaderText;
        private string samExtraCondition;
        /// <summary>
        /// Holds the sample number that filters the auditor query; a null value is sent as an empty
        /// string.
        /// </summary>
        private string samSampleNo;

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

        [Category("Data")]
        [DefaultValue("")]
        [Bindable(true)]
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

        [Category("Data")]
        [DefaultValue("")]
        [Bindable(true)]
        public string SampleNo
        {
            get
            {
                return samSampleNo;
            }
            set
            {
                samSampleNo = value;
            }
        }

        protected override void Render(HtmlTextWriter output)
        {
            base.Render(output);
        }

        /// <summary>
        /// Triggers this class's DataBind whenever the base control reports RequiresDataBinding,
        /// with or without a DataSourceID.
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

            try
            {
                Check();

                // The ConnectionString property is overwritten with the shared connection string
                // each time DataBind runs.
                samConnectionString = PhoenixUtils.MyConnectionString;
                if (samHeaderText != "" && samHeaderText != null)
                {
                    mySQL = "SELECT '" + samHeaderText + "' As " + this.DataTextField + ", '-1' As " + this.DataValueField + " UNION ";
                }

                if (samShowAllSelectionEnabled)
                {
                    if (samShowAllText == null || samShowAllText == "")
                    {
                        mySQL += "SELECT '-- ALL --' As " + this.DataTextField + ", '0' As " + this.DataValueField + " UNION ";
                    }
                }

                if (samShowAllSelectionEnabled && samShowAllText != null && samShowAllText != "")
                {
                    mySQL += "SELECT '" + ShowAllText + "' As " + this.DataTextField + ", '0' As " + this.DataValueField + " UNION ";
                }

                if (this.DataTextField == this.DataValueField)
                {
                    mySQL += "SELECT distinct " + base.DataTextField + " FROM " + samDataTable;
                }
                else
                {
                    mySQL += "SELECT distinct " + base.DataTextField + ", " + base.DataValueField + " FROM " + samDataTable;
                }
                if (samExtraCondition != "" && samExtraCondition != null)
                {
                    mySQL += " " + samExtraCondition + " ";
                }
                // This assignment sets the statement that is sent to the database, with SampleNo
                // as its only parameter. DataTextField and DataValueField must name UserNo or
                // FullName, or binding fails to find the column.
                mySQL = "Select UserNo, FullName from [smart].[sem_qry_SammpleAuditor] where SampleNo=@SampleNo ";
               
              
                // initialize components
                DataSet lookup = GetDataSet(mySQL, samConnectionString, new SqlParameter("@SampleNo", SampleNo ?? ""));

                // Build DropDownList
                // Set DataSource
                base.DataSource = lookup;
                // Binding to the DataSet reads its first table, giving one list item per auditor
                // row returned.
                base.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The adapter opens and closes the connection within Fill, so no connection stays open
        /// once this returns.
        /// </summary>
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
        /// Names every missing required property in one ApplicationException, e.g. "These
        /// properties are required: DataTextField, DataValueField, DataTable" when all three are
        /// unset. Here a null DataTable counts as missing rather than throwing.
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

            // Required even though it is not queried.
            if (samDataTable == null || samDataTable.Trim() == "")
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
