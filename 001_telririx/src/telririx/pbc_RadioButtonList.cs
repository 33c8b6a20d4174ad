/*
 * RadioButtonList that binds to the employees of office 1. DataBind opens a connection from the
 * ConnectionString property, reads EmployeeNo and FullName from Employee through a data reader
 * into a DataTable, and binds that table. The text is drawn in blue on every render.
 */
namespace telririx
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    [ToolboxData("<{0}:pbc_RadioButtonList runat=server></{0}:pbc_RadioButtonList>")]
    [DefaultProperty("Text")]
    public class pbc_RadioButtonList : RadioButtonList
    {
        private string pbc_ConnectionString;
        private string pbc_CategoryValue;
        private string pbc_ExtraCondition;

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Data")]
        public string CategoryValue
        {
            get
            {
                return pbc_CategoryValue;
            }
            set
            {
                pbc_CategoryValue = value;
            }
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Data")]
        public string ConnectionString
        {
            get
            {
                return pbc_ConnectionString;
            }
            set
            {
                pbc_ConnectionString = value;
            }
        }

        [DefaultValue("")]
        [Bindable(true)]
        [Category("Data")]
        public string ExtraCondition
        {
            get
            {
                return pbc_ExtraCondition;
            }
            set
            {
                pbc_ExtraCondition = value;
            }
        }

        protected override void Render(HtmlTextWriter output)
        {
            // ForeColor is reset to blue on each render, overriding any value set before.
            this.ForeColor = Color.Blue;
            base.Render(output);
        }

        /// <summary>
        /// Binds whenever RequiresDataBinding is set, independent of any DataSourceID.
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
            try
            {
                // ConnectionString must be set before binding; if it is null or empty, Open throws
                // InvalidOperationException. The using block closes the connection even if the
                // query or the load fails.
                using (SqlConnection myConnection = new SqlConnection(this.pbc_ConnectionString))
                {
                    myConnection.Open();
                    string Query;
                    // The query is fixed text with no parameters, so DataTextField and
                    // DataValueField must name EmployeeNo or FullName for binding to find the
                    // columns.
                    Query = "Select EmployeeNo, FullName from Employee where officeNo =1";

                    SqlCommand myCommand = new SqlCommand(Query, myConnection);
                    myCommand.CommandType = CommandType.Text;

                    SqlDataReader myDataReader = myCommand.ExecuteReader();
                    DataTable myDataTable =new DataTable();
                    // Load reads the reader to its end, so the reader can be closed straight after
                    // while the table still holds every row.
                    myDataTable.Load(myDataReader);
                    myDataReader.Close();


                    // The DataTable is bound directly, giving one radio item per employee row.
                    base.DataSource = myDataTable;
                    base.DataBind();



                }
                               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private DataSet Sub_GetDataSet(string SQL, string ConnectionString)
        {
            try
            {
                DataSet ds = new DataSet();

                SqlDataAdapter myAdapter = new SqlDataAdapter(SQL, ConnectionString);

                myAdapter.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Sub_Check()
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

            if (pbc_CategoryValue.Trim() == "")
            {
                strMessage += ", CategoryValue";
            }

            if (strMessage != "")
            {
                strMessage = "These properties are required: " + strMessage;
                throw new System.ApplicationException(strMessage);
            }
        }
    }
}
