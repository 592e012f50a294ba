// Stand-in for the server file browser CKFinder.FileBrowser (assembly CKFinder), which no package
// registry serves. The admin pages set BasePath (the browser's folder, "../dsfinder/") and attach
// it to an editor with SetupCKEditor. Here the editor is a plain text area, so attaching records
// the browser's folder on the editor's element as its data-filebrowser attribute.
using CKEditor.NET;

namespace CKFinder
{
    public class FileBrowser
    {
        private string basePath = string.Empty;

        /// <summary>
        /// Folder of the file browser, relative to the page.
        /// </summary>
        public string BasePath
        {
            get { return basePath; }
            set { basePath = value ?? string.Empty; }
        }

        /// <summary>
        /// Attaches this file browser to the editor.
        /// </summary>
        public void SetupCKEditor(CKEditorControl editor)
        {
            editor.Attributes["data-filebrowser"] = BasePath;
        }
    }
}
