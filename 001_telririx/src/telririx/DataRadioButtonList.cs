/*
 * A RadioButtonList that fills its items from SQL Server. When binding is due, DataBind checks
 * that DataTextField and DataValueField are set. It then builds a SELECT distinct query on those
 * two fields from DataTable, appends ExtraCondition word for word, and binds the resulting
 * DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace telririx
{
    [DefaultProperty("Text"), ToolboxData("<{0}:DataRadioButtonList runat=server></{0}:DataRadioButtonList>")]
    public class DataRadioButtonList : RadioButtonList
    {
        /*
         * Database connection properties
         */

        private string samDataTable;
        /// <summary>
        /// Each new instance starts with PhoenixUtils.MyConnectionString; the ConnectionString
        /// property can replace it.
        /// </summary>
        private string samConnectionString = PhoenixUtils.MyConnectionString;
        private string samExtraCondition;

        [Bindable(true), DefaultValue(""), Category("Data")]
        public string DataTable
        {
            get { return samDataTable; }
            set { samDataTable = value; }
        }

        [Bindable(true), DefaultValue(""), Category("Data")]
        public string ConnectionString
        {
            get { return samConnectionString; }
            set { samConnectionString = value; }
        }
        [Bindable(true), DefaultValue(""), Category("Data")]
        public string ExtraCondition
        {
            get { return samExtraCondition; }
            set { samExtraCondition = value; }
        }

        protected override void Render(HtmlTextWriter output)
        {
            // The colour and font are forced to black 8pt Verdana on every render, overriding any
            // style set in markup.
            ForeColor = Color.Black;
            Font.Name = "Verdana";
            Font.Size = 8;
            base.Render(output);
        }

        protected override void EnsureDataBound()
        {
            try
            {
                // The list queries the database only when the framework marks its binding as due.
                if (RequiresDataBinding == true)
                    DataBind();
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        public override void DataBind()
        {
            string SQLQuery = "";
            try
            {
                Check();

                // With text "Name", value "Id" and table "Regions", the query is "SELECT distinct
                // Name, Id FROM Regions".
                SQLQuery = String.Format("SELECT distinct {0}, {1} FROM {2}",
                    DataTextField, DataValueField, samDataTable);
                if ((samExtraCondition != "") && (samExtraCondition != null))
                {
                    // The condition is appended word for word with spaces around it, so it must be
                    // a full clause such as "WHERE Active = 1" or "ORDER BY Name".
                    SQLQuery += String.Format(" {0} ", samExtraCondition);

                }

                // The first table of the DataSet supplies the items.
                DataSource = GetDataSet(SQLQuery, samConnectionString);
                base.DataBind();
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        /// <summary>
        /// Function to return a dataset object after executing a SQL query string
        /// </summary>
        /// <param name="SQL"></param>
        private DataSet GetDataSet(string SQL, string ConnectionString)
        {
            try
            {
                DataSet ds = new DataSet();
                SqlDataAdapter dataadapter = new SqlDataAdapter(SQL, ConnectionString);
                // Fill opens and closes the connection itself.
                dataadapter.Fill(ds);
                return ds;
            }
            catch (Exception exception)
            {
                throw (exception);
            }
        }

        private void Check()
        {
            string strMissing = "";

            if (this.DataTextField.Trim() == "") strMissing += "DataTextField";
            // With only the value field missing, the message reads "These properties are required:
            // , DataValueField".
            if (this.DataValueField.Trim() == "") strMissing += ", DataValueField";
            if (strMissing != "")
            {
                strMissing = "These properties are required: " + strMissing;
                throw (new ApplicationException(strMissing));
            }
        }
    }
}
