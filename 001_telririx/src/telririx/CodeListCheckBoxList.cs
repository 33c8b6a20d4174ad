/*
 * CheckBoxList that fills itself from smart.sam_System_CodeList. DataBind checks that
 * DataTextField, DataValueField and CategoryValue are set, queries those two columns for rows
 * whose LookUpCategory equals CategoryValue and whose Status is 1, appends ExtraCondition, and
 * binds the resulting DataSet. Binding runs when DataBind is called, or when the framework calls
 * EnsureDataBound while RequiresDataBinding is set. The query connects with
 * PhoenixUtils.MyConnectionString.
 */
namespace Sam3_Controls
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections.Generic;

    /// <summary>
    /// ===================================================================
    ///  Description: (Checkbox list)
    ///  เป็น control สำหรับ auto databind เพื้อ DataValueFiled = LookupNo DataTextField = LookupName จาก System_CodeList จาก CategoryValue ที่กำหนด 
    ///  และ สามารถกำหนด ExtraCondition การ Where query เพิ่มเติมได้
    ///  
    ///  CategoryValue : ชื่อ Category ที่ใช้ใน Code list
    ///  ExtraCondition : เงื่อนไข การ Where query
    /// 
    /// ===================================================================
    /// </summary>
    /// 
    [ToolboxData("<{0}:CodeListCheckBoxList.cs runat=server></{0}:CodeListCheckBoxList.cs>")]
    [DefaultProperty("Text")]
    public class CodeListCheckBoxList : CheckBoxList
    {
        private string samConnectionString;
        private string samCategoryValue;
        private string samExtraCondition;

        [Bindable(true)]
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

        [Bindable(true)]
        [DefaultValue("")]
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

        protected override void Render(HtmlTextWriter output)
        {
            // The text colour is forced to black on every render, overriding any ForeColor set in
            // markup or code.
            this.ForeColor = Color.Black;
            base.Render(output);
        }

        protected override void EnsureDataBound()
        {
            try
            {
                // Binds only when the base control flags data binding as needed, whatever
                // DataSourceID holds.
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

                // Field names are concatenated into the SQL and only CategoryValue travels as a
                // parameter. Example: fields Name and Code with ExtraCondition "and X = 1" give
                // SELECT Name, Code FROM smart.sam_System_CodeList Where LookUpCategory =
                // @CategoryValue and Status = 1 and X = 1.
                mySQL += "SELECT " + this.DataTextField + ", " + this.DataValueField;
                mySQL += " FROM smart.sam_System_CodeList ";
                mySQL += " Where LookUpCategory = @CategoryValue and Status = 1 ";
                // ExtraCondition follows Status = 1 directly, so it has to start with a connector
                // such as and or order by; a null value adds nothing.
                mySQL += samExtraCondition + " ";

                // initialize components
                DataSet lookup = GetDataSet(mySQL, PhoenixUtils.MyConnectionString, new SqlParameter("@CategoryValue", samCategoryValue));
                
                // Build CheckBoxList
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
        /// SqlDataAdapter opens and closes the connection itself during Fill, which puts the rows
        /// in the DataSet's first table; binding to the DataSet reads that table.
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
        /// Builds one message naming every missing property, e.g. all three missing gives "These
        /// properties are required: DataTextField, DataValueField, CategoryValue". If CategoryValue
        /// was never set, its null value throws NullReferenceException at Trim before any message
        /// is built.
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

            if (samCategoryValue.Trim() == "")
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
