/*
 * Turns a rendered control tree into a downloadable Excel or Word file. Both public methods clear
 * the current response, set an attachment header and content type, pass the control through
 * PrepareControlForExport, render it to HTML in memory and write that HTML out.
 * PrepareControlForExport walks the tree recursively and swaps interactive controls for plain
 * LiteralControl text, or drops them, so the exported document holds values instead of inputs. The
 * control tree is edited in place, and both methods end the response, so nothing the caller writes
 * afterwards is sent.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class UtilsForPages
{
    public UtilsForPages()
    {
    }

    /// <summary>
    /// Sends the control's HTML as an .xls attachment; FileName "Report" gives the header value
    /// "attachment; filename=Report.xls".
    /// </summary>
    public static void PageToExcel(Control control, string FileName)
    {
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AddHeader("content-disposition", String.Format("attachment; filename={0}.xls",FileName));
        HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";

        System.IO.StringWriter stringWriter = new System.IO.StringWriter();
        HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWriter);
        // Preparation must run before RenderControl because it edits the child collections that
        // rendering walks.
        PrepareControlForExport(control);
        control.RenderControl(htmlWrite);
        HttpContext.Current.Response.Write(stringWriter.ToString());
        // Response.End stops the request here, so caller code placed after an export call does not
        // run.
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Works like PageToExcel but sends a .doc attachment wrapped in a Word page section. The
    /// control is rendered into the StringWriter first, yet the wrapper is written to the response
    /// before that HTML, so the output order is opening wrapper, control HTML, closing tags.
    /// </summary>
    public static void PageToWordwithLandscape(Control control, string FileName)
    {
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AddHeader("content-disposition", String.Format("attachment; filename={0}.doc", FileName));
        HttpContext.Current.Response.ContentType = "application/vnd.ms-word";

        System.IO.StringWriter stringWriter = new System.IO.StringWriter();
        HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWriter);
        PrepareControlForExport(control);
        control.RenderControl(htmlWrite);
        // The @page Section1 rule sets an 11 by 8.5 inch landscape page with half-inch margins,
        // and the div with class Section1 applies that page to everything written inside it.
        HttpContext.Current.Response.Write("<html xmlns:x='urn:schemas-microsoft-com:office:word'><head><style>@page    {mso-page-border-surround-header:no;    mso-page-border-surround-footer:no;}@page Section1    {size:11.0in 8.5in;    mso-page-orientation:landscape;    margin:.5in .5in .5in .5in;    mso-header-margin:.5in;    mso-footer-margin:.5in;    mso-paper-source:0;}div.Section1    {page:Section1;}</style></head><body> <div class=Section1>");

        HttpContext.Current.Response.Write(stringWriter.ToString());
        HttpContext.Current.Response.Write("</div></body>");
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Walks the children of control by index and, for each visible child, removes it or replaces
    /// it at the same index with a LiteralControl holding its display text, so the text keeps its
    /// place in the output. Any child that has children of its own is then processed recursively,
    /// whether it is visible or not.
    /// </summary>
    private static void PrepareControlForExport(Control control)
    {
        for (int i = 0; i < control.Controls.Count; i++)
        {
            Control current = control.Controls[i];
            // Hidden controls are left untouched since they render nothing. A CheckBoxList,
            // including CodeListCheckBoxList, matches none of the branches below and is exported
            // as it renders.
            if (current.Visible)
            {
                // Validators and progress panels are removed with no replacement text.
                if (current is CustomValidator)
                {
                    control.Controls.Remove(current);
                }
                if (current is UpdateProgress)
                {
                    control.Controls.Remove(current);
                }
                if (current is LinkButton)
                {
                    control.Controls.Remove(current);
                    // A LinkButton whose CommandArgument is HideInExcel or Exclude vanishes from
                    // both Excel and Word exports; any other LinkButton leaves its Text at the
                    // same index.
                    if (((LinkButton)current).CommandArgument != "HideInExcel" && ((LinkButton)current).CommandArgument != "Exclude")
                    {
                        control.Controls.AddAt(i, new LiteralControl(((LinkButton)current).Text));
                    }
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
                    // DataDropDownList, SampleAuditor and p10_DropDown derive from DropDownList,
                    // so they are exported here as their selected item's text.
                    control.Controls.Remove(current);
                    // Throws NullReferenceException if the list has no items, since SelectedItem
                    // is then null; the radio list writes empty text instead.
                    control.Controls.AddAt(i, new LiteralControl(((DropDownList)current).SelectedItem.Text));
                }
                else if (current is RadioButtonList)
                {
                    // RadioButtonList subclasses such as p10_RadioButton and pbc_RadioButtonList
                    // take this branch too.
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((RadioButtonList)current).SelectedItem != null ? ((RadioButtonList)current).SelectedItem.Text : String.Empty));
                }
                else if (current is Image)
                {
                    // Images and image buttons both export their AlternateText, so an image
                    // without one leaves empty text.
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((Image)current).AlternateText));
                }
                else if (current is CheckBox)
                {
                    control.Controls.Remove(current);
                    // Checked becomes the text "True" or "False"; RadioButton derives from
                    // CheckBox, so single radio buttons are exported the same way.
                    control.Controls.AddAt(i, new LiteralControl(((CheckBox)current).Checked.ToString()));
                }
                else if (current is Label)
                {
                    // Only labels with these exact texts or IDs are removed; every other Label,
                    // LabelConvert included, stays and renders its own text.
                    if (((Label)current).Text == "View in Excel" || ((Label)current).Text == "View in Word" || ((Label)current).ID == "lbl_MenuTitle" || ((Label)current).ID == "lbl_ErrorMessage")
                    {
                        control.Controls.Remove(current);
                    }
                }
                else if (current is Menu)
                {
                    control.Controls.Remove(current);
                }
                else if (current is Button)
                {
                    control.Controls.Remove(current);
                }
                else if (current is Sam3_Controls.CodeListDropDown)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((Sam3_Controls.CodeListDropDown)current).SelectedItem.Text));
                }
                else if (current is Sam3_Controls.CodeListRadioButtonList)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((Sam3_Controls.CodeListRadioButtonList)current).SelectedItem.Text));
                }
                else if (current is TextBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl(((TextBox)current).Text));
                }
            }
            if (current.HasControls())
            {
                PrepareControlForExport(current);
            }
        }
    }
}
