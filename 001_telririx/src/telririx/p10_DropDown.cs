/*
 * DropDownList that fills itself from a configurable table. DataBind selects the DataTextField and
 * DataValueField columns of DataTable where LookUpCategory matches CategoryValue, appends
 * ExtraCondition and, for two known tables, an ORDER BY, then binds the DataSet. The connection
 * comes from the MyConnectionString field, which starts as PhoenixUtils.MyConnectionString and can
 * be replaced through the ConnectionString property.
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

    [ToolboxData("<{0}:p10_DropDown runat=server></{0}:p10_DropDown>")]
    [DefaultProperty("DataTable")]
    public class p10_DropDown : DropDownList
    {
        private string samCategoryValue;
        private string samExtraCondition;
        private string samDataTable;

        [Bindable(true)]
        [DefaultValue("")]
        [Category("Data")]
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

        [Bindable(true)]
        [DefaultValue("")]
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

        [DefaultValue("")]
        [Bindable(true)]
        [Category("Data")]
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
        /// Binds as soon as RequiresDataBinding is set, with or without a DataSourceID.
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
        /// A null CategoryValue is sent as an empty string, which matches only rows with an empty
        /// LookUpCategory. ExtraCondition follows that parameter directly, so it has to start with
        /// a connector such as and.
        /// </summary>
        public override void DataBind()
        {
            string mySQL = "";

            try
            {
                // The value column keeps its DataValueField name; unlike the radio list this query has no
                // status filter, so inactive rows appear unless ExtraCondition excludes them.
                mySQL = $"SELECT {this.DataTextField}, {this.DataValueField} FROM {samDataTable} Where LookUpCategory = @CategoryValue {samExtraCondition}";

                // Set order By
                if(string.Equals(samDataTable, "smart.p10_CodeList", StringComparison.OrdinalIgnoreCase)&& !mySQL.Contains("order by")) {
                // The table-name match ignores case, but the order by check is case-sensitive, so
                // only a lower-case order by in ExtraCondition stops SortOrder from being added.
                // E.g. DataTable SMART.P10_CODELIST with ExtraCondition "and X = 1" ends in "=
                // @CategoryValue and X = 1 order by SortOrder".
                mySQL += " order by SortOrder" ;
                };
                if (string.Equals(samDataTable, "smart.p10_qry_ProcessorName", StringComparison.OrdinalIgnoreCase) && !mySQL.Contains("order by"))
                {
                    // Processor-name rows are sorted by LookUpTitle under the same rule.
                    mySQL += " order by LookUpTitle";
                };
                // initialize components
                DataSet lookup = GetDataSet(mySQL, MyConnectionString, new SqlParameter("@CategoryValue", samCategoryValue ?? ""));

                // Build DropDownList
                // Set DataSource
                base.DataSource = lookup;
                base.DataBind();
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
        /// Field initialisers run at construction wherever they are declared, so each instance
        /// starts with the shared string, and the ConnectionString setter changes only that
        /// instance.
        /// </summary>
        private string MyConnectionString = PhoenixUtils.MyConnectionString;
    }
}
