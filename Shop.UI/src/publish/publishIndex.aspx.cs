/*
 * Builds the home page's left and right module columns from layout rows stored for the current
 * template, then sets the page title and meta tags, and finally sets htmlFileName, a member of the
 * base page, to "~/index.htm". Page_Load copies the template name from application state into
 * strTempalte before setIndexLeft runs, because every CreateControl call there passes it. Each
 * layout row becomes one control found by name and GUIDCode. Right-column rows of type "2" become
 * a pair of nested frame controls, each filled by a further query on its own sub-position.
 */
using System;
using System.Data;
using System.Web.UI;

using Shop.BLL;
using Shop.Model;
using templateFactory;


namespace Shop.UI.publish
{
    public partial class publishIndex : htmBasePage
    {
        /// <summary>
        /// Template name shared by every CreateControl call in this page; it is empty until
        /// Page_Load fills it.
        /// </summary>
        private string strTempalte = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Throws NullReferenceException if the "template" application entry is missing, so no
            // module controls are built in that case.
            strTempalte = Application["template"].ToString();
            setIndexLeft();
            setSEO();
            htmlFileName = "~/index.htm";
        }

        private void setIndexLeft()
        {
            string condition = string.Empty;
            WebLayoutBLL bll = new WebLayoutBLL();
            string strOrderBy = string.Empty;
            string strherf = string.Empty;
            DataTable dt = new DataTable();
            // The same ordering is used for the left column, the right column and both nested
            // frame queries, so modules appear in ascending orderIndex.
            strOrderBy = " orderIndex asc ";
            // Left column: only rows that are both displayed and published, for this template,
            // page 'index' and position 'L'.
            condition = " templateName='" + Application["template"].ToString() + @"' and webName='index' and modulePosition='L' and isDisplay=1 and isPublish=1";
            dt = bll.GetDataTable(condition, strOrderBy);
            foreach (DataRow d in dt.Rows)
            {
                // Type "0" rows are drawn by the generic "custom" control, keyed by GUIDCode;
                // every other type uses the row's own moduleName as the control name.
                if (d["moduleType"].ToString().Trim() == "0")
                {
                    phlLeft.Controls.Add(createTemplate.CreateControl(strTempalte, "custom", d["GUIDCode"].ToString().Trim()));
                }
                else
                {
                    phlLeft.Controls.Add(createTemplate.CreateControl(strTempalte, d["moduleName"].ToString().Trim(), d["GUIDCode"].ToString().Trim()));
                }
            }
            // Right column: the same filters and ordering, but for position 'R'.
            condition = " templateName='" + Application["template"].ToString() + @"' and webName='index' and modulePosition='R' and isDisplay=1 and isPublish=1";
            dt.Clear();
            dt = bll.GetDataTable(condition, strOrderBy);

            // Reused by both nested queries of every type-2 row, and replaced each time by a fresh
            // result.
            DataTable dtf = new DataTable();
            string strFrnameR01F = "flashFrame";
            string strFrnameR02F = "flashRightFrame";
            foreach (DataRow d in dt.Rows)
            {

                // The right column handles types "0", "1" and "2" through separate ifs; a row of
                // any other type, for example "3", adds nothing.
                if (d["moduleType"].ToString().Trim() == "0")
                {
                    phRight.Controls.Add(createTemplate.CreateControl(strTempalte, "custom", d["GUIDCode"].ToString().Trim()));

                }
                if (d["moduleType"].ToString().Trim() == "1")
                {
                    phRight.Controls.Add(createTemplate.CreateControl(strTempalte, "rightColumnItem", d["GUIDCode"].ToString().Trim()));
                }
                if (d["moduleType"].ToString().Trim() == "2")
                {
                    // A type-2 row builds an outer flashFrame control and an inner flashRightFrame
                    // control, both keyed by the same GUIDCode.
                    Control c = createTemplate.CreateControl(strTempalte, strFrnameR01F, d["GUIDCode"].ToString().Trim());
                    Control cr = createTemplate.CreateControl(strTempalte, strFrnameR02F, d["GUIDCode"].ToString().Trim());

                    // This query does not use the current row's GUIDCode, so every type-2 row gets
                    // the same set of 'R01' modules.
                    condition = " templateName='" + strTempalte + @"' and webName='index' and modulePosition='R01' and isDisplay=1 and isPublish=1";
                    dtf.Clear();
                    dtf = bll.GetDataTable(condition, strOrderBy);
                    // Removes any children the created control already holds, so that it contains
                    // only the modules added below.
                    c.Controls.Clear();
                    foreach (DataRow f in dtf.Rows)
                    {
                        if (f["moduleType"].ToString().Trim() == "0")
                        {
                            c.Controls.Add(createTemplate.CreateControl(strTempalte, "custom", f["GUIDCode"].ToString().Trim()));

                        }
                        else
                        {
                            c.Controls.Add(createTemplate.CreateControl(strTempalte, f["moduleName"].ToString().Trim(), f["GUIDCode"].ToString().Trim()));
                        }
                    }
                    // The inner frame is filled the same way from position 'R02'.
                    condition = " templateName='" + Application["template"].ToString() + @"' and webName='index' and modulePosition='R02' and isDisplay=1 and isPublish=1";
                    dtf.Clear();
                    dtf = bll.GetDataTable(condition, strOrderBy);
                    cr.Controls.Clear();
                    foreach (DataRow f in dtf.Rows)
                    {
                        if (f["moduleType"].ToString().Trim() == "0")
                        {
                            cr.Controls.Add(createTemplate.CreateControl(strTempalte, "custom", f["GUIDCode"].ToString().Trim()));

                        }
                        else
                        {
                            cr.Controls.Add(createTemplate.CreateControl(strTempalte, f["moduleName"].ToString().Trim(), f["GUIDCode"].ToString().Trim()));
                        }
                    }
                    // The inner frame becomes the last child of the outer one, after its R01
                    // modules, and the pair is then added to the right column.
                    c.Controls.Add(cr);
                    phRight.Controls.Add(c);


                }



            }

        }

        /// <summary>
        /// Reads one SiteSEO record with an empty condition; if IndexTitle comes back null, the
        /// title and both meta contents stay empty strings.
        /// </summary>
        private void setSEO()
        {
            string strTitle = string.Empty;
            string strKeyWord = string.Empty;
            string strDescript = string.Empty;
            SiteSEOBLL bll = new SiteSEOBLL();
            SiteSEO model = new SiteSEO();
            bll.Find(model, "");
            if (model.IndexTitle != null)
            {
                strTitle = model.IndexTitle.Trim();
                strKeyWord = model.IndexKey.Trim();
                strDescript = model.IndexDescript.Trim();
            }
            this.Title = strTitle;
            // Page.Header is null unless the page's head element runs at the server, so the two
            // meta tags depend on the markup having one.
            System.Web.UI.HtmlControls.HtmlMeta meta = new System.Web.UI.HtmlControls.HtmlMeta();
            System.Web.UI.HtmlControls.HtmlMeta meta2 = new System.Web.UI.HtmlControls.HtmlMeta();
            meta.Name = "Keywords";
            meta.Content = strKeyWord;
            this.Header.Controls.Add(meta);
            meta2.Name = "description";
            meta2.Content = strDescript;
            this.Header.Controls.Add(meta2);

        }
    }
}
