/*
 * A DropDownList that fills itself from the sam_System_CodeList rows of one lookup category with
 * Status 1, optionally topped by a header item valued -1 or a show-all item valued 0. DataBind
 * validates the required properties and builds one SQL text that UNIONs the optional item with the
 * category rows. It fills a DataSet through GetDataSet, then moves the optional item back to the
 * first position. EnsureDataBound routes automatic binding through the same DataBind.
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
    [DefaultProperty("DataTable"),
    ToolboxData("<{0}:CodeListDropDown runat=server></{0}:CodeListDropDown>")]
    public class CodeListDropDown : DropDownList {

        /// <summary>
        /// Starts as the application's audit connection string; the ConnectionString property can
        /// replace it for each control.
        /// </summary>
        string MyConnectionString = PhoenixUtils.MyConnectionString;

        private string samCategoryValue;

        private bool samShowAllSelectionEnabled;

        private string samHeaderText;

        private string samShowAllText;

        private string samExtraCondition;


        [
        Category("Data"),
        DefaultValue(""),
        Description("test"),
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
            get { return MyConnectionString; }
            set { MyConnectionString = value; }
        }

        [
        Category("Data"),
        DefaultValue("false"),
        Bindable(true)
        ]
        public bool ShowAllSelectionEnabled {
            get { return samShowAllSelectionEnabled; }
            set { samShowAllSelectionEnabled = value; }
        }

        [
        Category("Data"),
        DefaultValue(""),
        Bindable(true)
        ]
        public string HeaderText {
            get { return samHeaderText; }
            set { samHeaderText = value; }
        }

        [
        Category("Data"),
        DefaultValue(""),
        Bindable(true)
        ]
        public string ShowAllText {
            get { return samShowAllText; }
            set { samShowAllText = value; }
        }

        [
        Category("Data"),
        DefaultValue(""),
        Bindable(true)
        ]
        public string ExtraCondition {
            get { return samExtraCondition; }
            set { samExtraCondition = value; }
        }


        protected override void Render(HtmlTextWriter output) {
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
            ListItem added = null;
            try {
                Check();

                //headertext
                if (!string.IsNullOrEmpty(samHeaderText)) {
                    // The header text is passed as a parameter, while the column names come from
                    // DataTextField and DataValueField as raw SQL text.
                    mySQL = string.Format("SELECT @HeaderText As {0}, '-1' As {1} UNION ", this.DataTextField, this.DataValueField);
                    added = new ListItem(samHeaderText, "-1");
                }

                //showallselection
                if (samShowAllSelectionEnabled == true) {
                    if (samShowAllText == null || samShowAllText == "") {
                        mySQL = string.Format("SELECT '-- Select All --' As {0}, '0' As {1} UNION ", this.DataTextField, this.DataValueField);
                        added = new ListItem("-- Select All --", "0");
                    }
                }

                //showalltext
                if (samShowAllSelectionEnabled == true && samShowAllText != null && samShowAllText != "") {
                    // Each of these branches assigns mySQL and added rather than appending, so
                    // with a header and show-all both enabled only the show-all row is added.
                    mySQL = string.Format("SELECT @ShowAllText As {0}, '0' As {1} UNION ", this.DataTextField, this.DataValueField);
                    added = new ListItem(samShowAllText, "0");
                }


                // ExtraCondition is pasted after Status = 1 as raw SQL, so a non-empty value has
                // to start with a connector such as AND.
                mySQL += string.Format("SELECT {0}, {1} FROM [smart].[sam_System_CodeList] Where LookUpCategory = @CategoryValue and Status = 1 {2} ",
                    this.DataTextField,
                    this.DataValueField,
                    samExtraCondition
               );


                base.DataSource = (DataSet)GetDataSet(mySQL, MyConnectionString);
                base.DataBind();

                // The UNION keeps no order, so the added item is put back at the top.
                if (added != null && Items.Contains(added)) {
                    // ListItem equality compares text and value, so Contains finds the bound copy
                    // of the added row and Remove takes it out before the reinsert.
                    Items.Remove(added);
                    Items.Insert(0, added);
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// All three parameters are added whatever the SQL uses, with null properties sent as
        /// DBNull; Fill opens and closes its own connection.
        /// </summary>
        private DataSet GetDataSet(string SQL, string ConnectionString) {
            try {
                DataSet dataSet = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(SQL, ConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@HeaderText", (object)samHeaderText ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@ShowAllText", (object)samShowAllText ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@CategoryValue", (object)samCategoryValue ?? DBNull.Value);
                da.Fill(dataSet);
                return dataSet;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Collects every missing property before throwing. With DataTextField and CategoryValue
        /// blank, the message is WARNING: DataTextField CategoryValue is (are) missing.
        /// CategoryValue must be set, because a null one fails on Trim before any message is built.
        /// </summary>
        private void Check() {
            string errorMessage = "";

            if (this.DataTextField.Trim() == "") {
                errorMessage += "DataTextField ";
            }
            if (this.DataValueField.Trim() == "") {
                errorMessage += "DataValueField ";
            }
            if (samCategoryValue.Trim() == "") {
                errorMessage += "CategoryValue";
            }

            if (errorMessage != "") {
                errorMessage = "WARNING: " + errorMessage + " is (are) missing.";
                throw new ApplicationException(errorMessage);
            }
        }


    }
}
