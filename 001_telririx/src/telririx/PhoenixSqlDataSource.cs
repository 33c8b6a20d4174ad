/*
 * A SqlDataSource that turns any failed select, insert, update or delete into a
 * PhoenixSqlException. The message names the command kind, the control ID, the command text and
 * each parameter with its DefaultValue. The four status handlers are attached in OnInit, so they
 * only act on an instance that goes through the page's init stage.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace telririx
{
    [ToolboxData("<{0}:PhoenixSqlDataSource runat=server></{0}:PhoenixSqlDataSource>")]
    public class PhoenixSqlDataSource : SqlDataSource
    {
        /// <summary>
        /// Runs after each select. Throwing here replaces the original error, which is kept as the
        /// inner exception, or becomes null when it isn't a SqlException.
        /// </summary>
        private void SqlDataSource_Selected(object sender, SqlDataSourceStatusEventArgs e)
        {
            if (e.Exception != null)
            {
                string errorMessage = "\r\nCommand: Select\r\nID: " + this.ID + "\r\nStored Procedure: " + this.SelectCommand + "\r\n";
                for (int i = 0; i < this.SelectParameters.Count; i++)
                {
                    // Lists DefaultValue, which for parameters bound to controls or query strings
                    // may differ from the value actually sent.
                    errorMessage += "Parameter " + (i + 1) + ": @" + this.SelectParameters[i].Name + " = " + this.SelectParameters[i].DefaultValue + "\r\n";
                }
                throw new PhoenixSqlException(errorMessage, e.Exception as SqlException);
            }
        }

        private void SqlDataSource_Inserted(object sender, SqlDataSourceStatusEventArgs e)
        {
            if (e.Exception != null)
            {
                string errorMessage = "\r\nCommand: Insert\r\nID: " + this.ID + "\r\nStored Procedure: " + this.InsertCommand + "\r\n";
                for (int i = 0; i < this.InsertParameters.Count; i++)
                {
                    errorMessage += "Parameter " + (i + 1) + ": @" + this.InsertParameters[i].Name + " = " + this.InsertParameters[i].DefaultValue + "\r\n";
                }
                throw new PhoenixSqlException(errorMessage, e.Exception as SqlException);
            }
        }

        private void SqlDataSource_Updated(object sender, SqlDataSourceStatusEventArgs e)
        {
            if (e.Exception != null)
            {
                string errorMessage = "\r\nCommand: Update\r\nID: " + this.ID + "\r\nStored Procedure: " + this.UpdateCommand + "\r\n";
                for (int i = 0; i < this.UpdateParameters.Count; i++)
                {
                    errorMessage += "Parameter " + (i + 1) + ": @" + this.UpdateParameters[i].Name + " = " + this.UpdateParameters[i].DefaultValue + "\r\n";
                }
                throw new PhoenixSqlException(errorMessage, e.Exception as SqlException);
            }
        }

        private void SqlDataSource_Deleted(object sender, SqlDataSourceStatusEventArgs e)
        {
            if (e.Exception != null)
            {
                string errorMessage = "\r\nCommand: Delete\r\nID: " + this.ID + "\r\nStored Procedure: " + this.DeleteCommand + "\r\n";
                for (int i = 0; i < this.DeleteParameters.Count; i++)
                {
                    // Delete lines are labelled DeleteParameters instead of Parameter.
                    errorMessage += "DeleteParameters " + (i + 1) + ": @" + this.DeleteParameters[i].Name + " = " + this.DeleteParameters[i].DefaultValue + "\r\n";
                }
                throw new PhoenixSqlException(errorMessage, e.Exception as SqlException);
            }
        }

        /// <summary>
        /// Subscribes once per instance. Each handler throws rather than setting ExceptionHandled,
        /// so on an initialized instance a failed command surfaces as PhoenixSqlException.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.Selected += new SqlDataSourceStatusEventHandler(SqlDataSource_Selected);
            this.Inserted += new SqlDataSourceStatusEventHandler(SqlDataSource_Inserted);
            this.Updated += new SqlDataSourceStatusEventHandler(SqlDataSource_Updated);
            this.Deleted += new SqlDataSourceStatusEventHandler(SqlDataSource_Deleted);
            base.OnInit(e);
        }
    }

    /// <summary>
    /// Carries the formatted command description as its message and the SqlException as its inner
    /// exception; the two-argument constructor accepts only a SqlException as the inner one.
    /// </summary>
    public class PhoenixSqlException : Exception
    {
        public PhoenixSqlException()
            : base()
        {
        }

        public PhoenixSqlException(string message, SqlException innerException)
            : base(message, innerException)
        {
        }
    }
}
