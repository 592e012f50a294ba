// Stand-in for the rich text editor control CKEditor.NET.CKEditorControl (assembly CKEditor.NET),
// which no package registry serves. It is what the admin pages treat it as: a multi-line TextBox
// whose Text is the page's HTML (customPageadd casts it to TextBox). The editor script itself is
// not part of the site, so it shows as a plain text area; the editor settings the pages make are
// kept as properties.
// DisableNativeSpellChecker is rendered as the text area's spellcheck attribute.
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        /// <summary>
        /// Turns off the browser's own spell checking in the text area.
        /// </summary>
        public bool DisableNativeSpellChecker
        {
            get { object o = ViewState["DisableNativeSpellChecker"]; return o == null ? true : (bool)o; }
            set { ViewState["DisableNativeSpellChecker"] = value; }
        }

        /// <summary>
        /// Whether spell-check-as-you-type starts with the editor.
        /// </summary>
        public bool ScaytAutoStartup
        {
            get { object o = ViewState["ScaytAutoStartup"]; return o == null ? false : (bool)o; }
            set { ViewState["ScaytAutoStartup"] = value; }
        }

        /// <summary>
        /// Name of the editor skin, e.g. "kama".
        /// </summary>
        public string Skin
        {
            get { return (string)ViewState["Skin"] ?? string.Empty; }
            set { ViewState["Skin"] = value; }
        }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("spellcheck", DisableNativeSpellChecker ? "false" : "true");
        }
    }
}
