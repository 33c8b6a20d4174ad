/*
 * Helpers for GridView pages that total numeric columns into the footer and send a grid to the
 * browser as an Excel download. CountTotal reads each data cell in a column range and adds the
 * numeric ones to the matching footer cell. ExportToExcel hides the cells of columns whose Visible
 * flag is off. It then runs PrepareControlForExport on the header, data and footer rows, which
 * swaps interactive controls for plain text. Finally it renders those rows as one HTML table into
 * the response.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Sam3_Controls;
using System.Collections.Generic;

public class UtilsForGridview
{
    string _ErrrorMessage;
    public virtual string ErrrorMessage
    {
        set { _ErrrorMessage = value;}
        get { return _ErrrorMessage; }

    }
	
    //For total work in footer
    public static void CountTotal(GridView gv, int startColumn, int endColumn)
    {
        // Any exception is swallowed, including the one raised when the grid has no footer row, so
        // the footer is then left untouched.
        try
        {
            // Clear control in gv footer row
            for (int i = startColumn; i <= endColumn; i++)
            {
                // The range is inclusive, so startColumn 2 and endColumn 4 reset and sum cells 2,
                // 3 and 4.
                gv.FooterRow.Cells[i].Text = "0";
            }


            string strValue;
            foreach (GridViewRow gvr in gv.Rows)
            {
                for (int i = startColumn; i <= endColumn; i++)
                {

                    // A bound column keeps its value in the cell text, while a template column
                    // with a LinkButton keeps it in the button text, which replaces strValue
                    // below.
                    strValue = gvr.Cells[i].Text;
                    // The inner catch covers cells with no child controls, where Controls[0]
                    // throws; the cell text read above is then used as the value.
                    try
                    {
                        if (strValue == "0")
                        {
                            gvr.Cells[i].Text = "0";
                        }
                        if (gvr.Cells[i].Controls[0] is LinkButton)
                        {
                            strValue = ((LinkButton)(gvr.Cells[i].Controls[0])).Text;
                            // A link showing zero is disabled.
                            if (strValue == "0")
                            {
                                ((LinkButton)(gvr.Cells[i].Controls[0])).Enabled = false;
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        //No coding needed
                    }


                    // Values must parse under NumberStyles.Float in the current culture, which
                    // allows a sign, a decimal point and an exponent but no thousands separator.
                    // For example, cells "3", "4.5" and "abc" make the footer "7.5", and "abc" is
                    // skipped.
                    if (isNumeric(strValue, System.Globalization.NumberStyles.Float))
                        gv.FooterRow.Cells[i].Text = Convert.ToString(Convert.ToDecimal(gv.FooterRow.Cells[i].Text) + Convert.ToDecimal(strValue));




                }




            }

        }
        catch (Exception ex)
        {
            // No coding needed ....

        }
    }

    // To verify whether decimal input
    private static bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
    {
        Double result;
        // Only success matters; the parsed double is discarded, and the sum itself is done in
        // decimal.
        return Double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
    }

    /// For Export To Excel function
    /// Using HttpContext, HtmlTextWriter and HtmlTextWriter classes
    public static void ExportToExcel(GridView gv, string FileName)
    {
        // Skip invisible columns
        for (int i = gv.Columns.Count - 1; i >= 0; i--)
        {

            // A hidden column's cells are hidden in the header, footer and every data row, so the
            // exported table keeps the same columns as the page.
            if (!gv.Columns[i].Visible)
            {
                if (gv.HeaderRow != null)
                    gv.HeaderRow.Cells[i].Visible = false;
                if (gv.FooterRow != null)
                    gv.FooterRow.Cells[i].Visible = false;
                foreach (GridViewRow gvr in gv.Rows)
                {
                    gvr.Cells[i].Visible = false;
                }

            }


        }

        HttpContext.Current.Response.Clear();
        // A FileName of "Report" makes the browser save the download as "Report.xls".
        HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment; filename={0}.xls", FileName));
        // The body is an HTML table served with the Excel content type.
        HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";

        using (StringWriter sw = new StringWriter())
        {
            using (HtmlTextWriter htw = new HtmlTextWriter(sw))
            {
                // Only the header, data and footer rows are copied into this new table, so nothing
                // else in the grid is rendered.
                Table table = new Table();
                table.GridLines = gv.GridLines;
                if (gv.HeaderRow != null)
                {
                    PrepareControlForExport(gv.HeaderRow);
                    table.Rows.Add(gv.HeaderRow);
                }

                foreach (GridViewRow gvr in gv.Rows)
                {
                    PrepareControlForExport(gvr);
                    table.Rows.Add(gvr);
                }

                if (gv.FooterRow != null)
                {
                    PrepareControlForExport(gv.FooterRow);
                    table.Rows.Add(gv.FooterRow);
                }

                table.RenderControl(htw);
                HttpContext.Current.Response.Write(sw.ToString());
                // Response.End ends the request here, so no page markup is added after the table.
                HttpContext.Current.Response.End();
            }
        }
    }

    //Option for overiding control search
    private static void PrepareControlForExport(Control control)
    {
        // The loop indexes the collection directly because it changes it while walking it.
        for (int i = 0; i < control.Controls.Count; i++)
        {
            Control current = control.Controls[i];

            // Invisible controls are left as they are, but their children are still visited below.
            if (current.Visible)
            {
                // If it is custand validator control, removes it
                if (current is CustomValidator)
                {
                    control.Controls.Remove(current);
                    // Stepping i back makes the control that slides into this slot get checked on
                    // the next pass.
                    i--;
                }

                // In each branch below, the control is removed and a LiteralControl with its
                // display text is inserted at the same index, so the order of cell contents stays
                // the same.
                if (current is LinkButton)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((LinkButton)current).Text));
                }
                else if (current is ImageButton)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((ImageButton)current).AlternateText));
                }
                else if (current is HyperLink)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((HyperLink)current).Text));
                }
                else if (current is DropDownList)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((DropDownList)current).SelectedItem.Text));
                }
                else if (current is Image)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((Image)current).AlternateText));
                }
                else if (current is CheckBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((CheckBox)current).Checked.ToString()));
                }
                else if (current is TextBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((TextBox)current).Text));
                }
                else if (current is CodeListDropDown)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((CodeListDropDown)current).SelectedItem.Text));
                }
            }

            // The method recurses so that controls nested inside containers such as panels are
            // also converted.
            if (current.HasControls())
            {
                PrepareControlForExport(current);
            }
        }
    }
}
