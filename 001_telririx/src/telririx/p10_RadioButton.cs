/*
 * RadioButtonList that fills itself from DataTable. DataBind selects the DataTextField and
 * DataValueField columns for rows whose LookUpCategory matches CategoryValue, appends
 * ExtraCondition and binds the resulting DataSet. It connects through the MyConnectionString
 * field, which is initialised from PhoenixUtils.MyConnectionString and can be replaced per
 * instance through ConnectionString.
 */
namespace telririx
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

    [ToolboxData("<{0}:p10_RadioButton runat=server></{0}:p10_RadioButton>")]
    [DefaultProperty("DataTable")]
    public class p10_RadioButton : RadioButtonList
    {
        private string samCategoryValue;
        private string samExtraCondition;
        private string samDataTable;

        [Bindable(true)]
        [Description("test")]
        [Category("Data")]
        [DefaultValue("")]
        public string CategoryValue
        {
            get
            {
                return samCategoryValue;
            }
            set
            {
                samCategoryValue = value;
            }
        }

        [DefaultValue("")]
        [Bindable(true)]
        [Category("Data")]
        public string ConnectionString
        {
            get
            {
                return MyConnectionString;
            }
            set
            {
                MyConnectionString = value;
            }
        }

        [DefaultValue("")]
        [Bindable(true)]
        [Category("Data")]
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

        /// <summary>
        /// This property carries no designer attributes, so the property grid shows it under its
        /// default category.
        /// </summary>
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

        /// <summary>
        /// Runs DataBind whenever the base control flags RequiresDataBinding, whether or not
        /// DataSourceID is set.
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

        /// <summary>
        /// A null CategoryValue becomes an empty-string parameter, and a null ExtraCondition adds
        /// nothing to the interpolated text.
        /// </summary>
        public override void DataBind()
        {
            string mySQL = "";

            try
            {
                // The value column keeps its own name, so binding finds it through DataValueField.
                // Only rows with CurrentStatus = 1 are returned and ExtraCondition is appended raw.
                mySQL = $"SELECT {this.DataTextField}, {this.DataValueField} FROM {samDataTable} Where LookUpCategory = @CategoryValue and CurrentStatus = 1 {samExtraCondition}";
                
                
                // initialize components
                DataSet lookup = GetDataSet(mySQL, MyConnectionString, new SqlParameter("@CategoryValue", samCategoryValue ?? ""));

                // Build RadioButtonList
                // Set DataSource
                base.DataSource = lookup;
                base.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fill opens and closes the connection itself; the rows land in the first table, which the
        /// list binds to.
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
        /// Initialised at construction, so each instance starts with the shared string until
        /// ConnectionString replaces it.
        /// </summary>
        private string MyConnectionString = PhoenixUtils.MyConnectionString;
    }
}
