/*
 * A RadioButtonList that fills itself with the Status 1 rows of one category in
 * Sam_System_CodeList, taking its text and value columns from DataTextField and DataValueField.
 * DataBind validates the required properties, formats the query with any extra condition, loads it
 * through GetDataSet and binds the DataSet. EnsureDataBound routes automatic binding through the
 * same path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


namespace Sam3_Controls
{
    [DefaultProperty("Text"),
    ToolboxData("<{0}:CodeListRadioButtonList runat=server></{0}:CodeListRadioButtonList>")]
    public class CodeListRadioButtonList : RadioButtonList
    {


        /// <summary>
        /// Defaults to the application's audit connection string. Unlike the list box control,
        /// DataBind keeps whatever ConnectionString sets.
        /// </summary>
        private string samConnectionString = PhoenixUtils.MyConnectionString;

        private string samCategoryValue;

        private string samExtraCondition;



        [
        Bindable(true),
        Category("Data"),
        DefaultValue("")
        ]
        public string CategoryValue
        {
            get { return samCategoryValue; }
            set { samCategoryValue = value; }
        }



        [
        Bindable(true),
        Category("Data"),
        DefaultValue("")
        ]
        public string ConnectionString
        {
            get { return samConnectionString; }
            set { samConnectionString = value; }
        }


        [
        Bindable(true),
        Category("Data"),
        DefaultValue("")
        ]
        public string ExtraCondition
        {
            get { return samExtraCondition; }
            set { samExtraCondition = value; }
        }



        /// <summary>
        /// Forces blue text on every render, overriding any ForeColor set elsewhere.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            this.ForeColor = System.Drawing.Color.Blue;
            base.Render(output);
        }


        protected override void EnsureDataBound()
        {
            try
            {
                if (RequiresDataBinding)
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
                // Column names and ExtraCondition go into the SQL as raw text, so ExtraCondition
                // must start with a connector such as AND; only the category value is a parameter.
                mySQL = string.Format(@"SELECT {0}, {1} FROM [smart].[Sam_System_CodeList] where LookUpCategory = @CategoryValue and Status = 1 {2} ",
                     this.DataTextField, this.DataValueField, samExtraCondition);


                base.DataSource = (DataSet)GetDataSet(mySQL, samConnectionString);
                base.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fill opens and closes the connection itself. A null CategoryValue would be sent as
        /// DBNull, though Check rejects it earlier by failing on Trim.
        /// </summary>
        private DataSet GetDataSet(string SQL, string ConnectionString)
        {
            try
            {
                DataSet dataSet = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(SQL, ConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@CategoryValue", (object)samCategoryValue ?? DBNull.Value);
                da.Fill(dataSet);
                return dataSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// All missing properties are reported at once. With DataTextField and DataValueField
        /// blank, the message is These properties are required: DataTextField, DataValueField.
        /// </summary>
        private void Check()
        {
            string errorMessage = "";

            if (this.DataTextField.Trim() == "")
            {
                errorMessage += "DataTextField";
            }
            if (this.DataValueField.Trim() == "")
            {
                errorMessage += ", DataValueField";
            }
            if (samCategoryValue.Trim() == "")
            {
                errorMessage += ", CategoryValue";
            }
            if (errorMessage != "")
            {
                errorMessage = "These properties are required: " + errorMessage;
                throw new ApplicationException(errorMessage);
            }
        }
    }
}
