/*
 * A ListBox that binds itself to the Status 1 rows of one category in sam_System_CodeList, using
 * DataTextField and DataValueField as the selected column names. DataBind checks the required
 * properties, runs the query through GetDataSet and binds the resulting DataSet. EnsureDataBound
 * sends automatic binding through the same path.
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


namespace Sam3_Controls {
    [DefaultProperty("Text"),
    ToolboxData("<{0}:CodeListRadioButtonList runat=server></{0}:CodeListRadioButtonList>")]
    public class CodeListListBox : ListBox {


        private string samConnectionString;

        private string samCategoryValue;

        [
        Category("Data"),
        DefaultValue(""),
        Bindable(true)
        ]
        public string CategoryValue {
            get { return samCategoryValue; }
            set { samCategoryValue = value; }
        }



        [
        Category("Data"),
        DefaultValue(""),
        Bindable(true)
        ]
        public string ConnectionString {
            get { return samConnectionString; }
            set { samConnectionString = value; }
        }




        /// <summary>
        /// Forces black text on every render, overriding any ForeColor set in markup or code.
        /// </summary>
        protected override void Render(HtmlTextWriter output) {
            this.ForeColor = System.Drawing.Color.Black;
            base.Render(output);
        }


        protected override void EnsureDataBound() {
            try {
                if (RequiresDataBinding) {
                    DataBind();
                }
            } catch (Exception ex) {
                throw ex;
            }
        }


        public override void DataBind() {
            string mySQL = "";
            try {
                Check();
                // Each bind resets the connection string to PhoenixUtils.MyConnectionString, so
                // the query always runs against that database whatever ConnectionString held.
                samConnectionString = PhoenixUtils.MyConnectionString;

                mySQL += string.Format("SELECT {0}, {1} FROM smart.sam_System_CodeList  Where LookUpCategory = @CategoryValue and Status = 1",
                        this.DataTextField, this.DataValueField);

                base.DataSource = (DataSet)GetDataSet(mySQL, samConnectionString);
                base.DataBind();
            } catch (Exception ex) {
                throw ex;
            }
        }

        private DataSet GetDataSet(string SQL, string ConnectionString) {
            try {
                DataSet dataSet = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(SQL, ConnectionString);
                // A null CategoryValue would be sent as DBNull, though Check already fails on a
                // null value.
                da.SelectCommand.Parameters.AddWithValue("@CategoryValue", (object)samCategoryValue ?? DBNull.Value);
                da.Fill(dataSet);
                return dataSet;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Missing names are joined with commas. With DataTextField and CategoryValue blank, the
        /// message is These properties are required: DataTextField, CategoryValue.
        /// </summary>
        private void Check() {
            string errorMessage = "";

            if (this.DataTextField.Trim() == "") {
                errorMessage += "DataTextField";
            }
            if (this.DataValueField.Trim() == "") {
                errorMessage += ", DataValueField";
            }
            if (samCategoryValue.Trim() == "") {
                errorMessage += ", CategoryValue";
            }
            if (errorMessage != "") {
                errorMessage = "These properties are required: " + errorMessage;
                throw new ApplicationException(errorMessage);
            }
        }


    }
}
