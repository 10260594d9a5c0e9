/*
 * Sends a GridView to the browser as an HTML table labelled as an Excel download. Both Export
 * overloads set the attachment headers and run PrepareControlForExport on the header, data and
 * footer rows, which swaps interactive controls for plain text. They copy those rows into a new
 * Table, render the table into the response and end it. The three-argument overload also rebinds
 * pDataSource page by page, so a paged grid exports every row rather than only the visible page.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public class ExportarGridView
    {
         public static void Export(string pFileName, GridView pGv)
        {
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment; filename={0}", pFileName));
            HttpContext.Current.Response.ContentType = "application/ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter htw = new HtmlTextWriter(sw))
                {
                    //  Create a table to contain the grid
                    Table table = new Table();

                    //  add the header row to the table
                    if (pGv.HeaderRow != null)
                    {
                        PrepareControlForExport(pGv.HeaderRow);
                        table.Rows.Add(pGv.HeaderRow);
                    }

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in pGv.Rows)
                    {
                        PrepareControlForExport(row);
                        table.Rows.Add(row);
                    }

                    //  add the footer row to the table
                    if (pGv.FooterRow != null)
                    {
                        PrepareControlForExport(pGv.FooterRow);
                        table.Rows.Add(pGv.FooterRow);
                    }
                    //  render the table into the htmlwriter
                    table.RenderControl(htw);

                    //  render the htmlwriter into the response
                    HttpContext.Current.Response.Write(sw.ToString());
                    // Response.End stops the request here, so no caller code after Export runs and
                    // nothing more is written to the response.
                    HttpContext.Current.Response.End();

                }
            }
        }

        /// <summary>
        /// pDataSource should be the data the grid is bound to, since it is bound again for every
        /// page and once more at the end.
        /// </summary>
        public static void Export(string pFileName, GridView pGv, object pDataSource)
        {
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment; filename={0}", pFileName));
            HttpContext.Current.Response.ContentType = "application/ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter htw = new HtmlTextWriter(sw))
                {
                    //  Create a table to contain the grid
                    Table table = new Table();

                    //  add the header row to the table
                    if (pGv.HeaderRow != null)
                    {
                        PrepareControlForExport(pGv.HeaderRow);
                        table.Rows.Add(pGv.HeaderRow);
                    }

                    //  add each of the data rows to the table
                    if (pGv.AllowPaging)
                    {
                        int currentPageIndex = pGv.PageIndex;
                        // PageCount is read once, before any rebinding, and each DataBind replaces
                        // pGv.Rows. That is why rows are copied into the table page by page.
                        // Example: 45 rows at a page size of 20 give pages 0, 1 and 2, holding 20,
                        // 20 and 5 rows.
                        int pageCount = pGv.PageCount;
                        for (int i = 0; i < pageCount; i++)
                        {
                            pGv.DataSource = pDataSource;
                            pGv.PageIndex = i;
                            pGv.DataBind();
                            foreach (GridViewRow row in pGv.Rows)
                            {
                                PrepareControlForExport(row);
                                table.Rows.Add(row);
                            }
                        }
                        // Binding back to the page the user was on leaves the grid's paging state
                        // as it was before the export.
                        pGv.DataSource = pDataSource;
                        pGv.PageIndex = currentPageIndex;
                        pGv.DataBind();
                    }
                    else
                    {
                        foreach (GridViewRow row in pGv.Rows)
                        {
                            PrepareControlForExport(row);
                            table.Rows.Add(row);
                        }
                    }
                    
                    //  add the footer row to the table
                    if (pGv.FooterRow != null)
                    {
                        PrepareControlForExport(pGv.FooterRow);
                        table.Rows.Add(pGv.FooterRow);
                    }
                    //  render the table into the htmlwriter
                    table.RenderControl(htw);

                    //  render the htmlwriter into the response
                    HttpContext.Current.Response.Write(sw.ToString());
                    HttpContext.Current.Response.End();

                }
            }
        }

        //Replace any of the contained controls with literals
         static void PrepareControlForExport(Control pControl)
        {
            // Each matched control is replaced at the same index i by a LiteralControl holding its
            // visible text. This keeps the order and count of Controls unchanged, so the loop
            // index stays valid.
            for (int i = 0; i < pControl.Controls.Count; i++)
            {
                Control current = pControl.Controls[i];
                if (current is LinkButton)
                {
                    pControl.Controls.Remove(current);
                    pControl.Controls.AddAt(i, new LiteralControl((current as LinkButton).Text));
                }
                else if (current is ImageButton)
                {
                    pControl.Controls.Remove(current);
                    pControl.Controls.AddAt(i, new LiteralControl((current as ImageButton).AlternateText));
                }
                else if (current is HyperLink)
                {
                    pControl.Controls.Remove(current);
                    pControl.Controls.AddAt(i, new LiteralControl((current as HyperLink).Text));
                }
                else if (current is DropDownList)
                {
                    pControl.Controls.Remove(current);
                    // With no selected item, the literal gets null text and renders nothing.
                    pControl.Controls.AddAt(i, new LiteralControl((current as DropDownList).SelectedItem?.Text));
                }
                else if (current is CheckBox)
                {
                    pControl.Controls.Remove(current);
                    // RadioButton derives from CheckBox, so radio buttons also land in this branch
                    // and export as True or False.
                    pControl.Controls.AddAt(i, new LiteralControl((current as CheckBox).Checked ? "True" : "False"));
                }

                // Nested controls, such as those inside a table cell, are reached by recursing
                // into current.
                if (current.HasControls())
                {
                    PrepareControlForExport(current);
                }
            }
        }
    }
}
