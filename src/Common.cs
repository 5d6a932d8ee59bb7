/*
 * Small stateless helpers: escaping text for XML, trimming a URL to its directory, ending a
 * Windows path with a backslash, building per-domain XML file paths in a SiteMapper folder under
 * common application data, and reading a hidden "asin" field from a browser's HTML document.
 * Writing to those file paths needs the folder that CreateSiteMapperFolder creates.
 */
using System;
using System.IO;
using SHDocVw;
using mshtml;
using System.Windows.Forms;

namespace mirolio.net
{
    class Common : Form
    {
        internal Common()
        {
        }

        internal string XMLEntity(string str)
        {
            // Ampersand must be escaped first; doing it later would turn the "&" of entities added
            // by the other replacements into "&amp;", double-escaping them.
            str = str.Replace("&", "&amp;");
            str = str.Replace("'", "&apos;");
            str = str.Replace("\"", "&quot;");
            str = str.Replace(">", "&gt;");
            str = str.Replace("<", "&lt;");
            return str;
        }

        internal string BaseURL(string url)
        {
            int i = url.LastIndexOf("/");
            if (i < 9)
            {
                i = 0;
            }

            if (i != 0)
            {
                return url.Substring(0, i + 1);
            }
            else
            {
                return string.Empty;
            }

        }

        internal string BasePath(string path)
        {

            if (!path.EndsWith(@"\"))
            {
                return path + @"\";
            }
            else
            {
                return path;
            }

        }

        internal bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        internal string GetSiteMapperFolder()
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "SiteMapper");
        }

        /// <summary>
        /// Every exception is swallowed, so callers cannot tell whether the folder exists
        /// afterwards.
        /// </summary>
        internal void CreateSiteMapperFolder()
        {
            try
            {
                string path = GetSiteMapperFolder();
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch { }
        }

        internal string getDomainPopularityFilePath(string domain)
        {
            return GetSiteMapperFolder() + "\\" + domain + ".xml";
        }

        internal string getAlexaFilePath(string domain)
        {
            return GetSiteMapperFolder() + "\\Alexa_" + domain + ".xml";
        }

        /// <summary>
        /// Returns an empty string when no "asin" element exists or it is not a hidden input; the
        /// cast document is used unchecked.
        /// </summary>
        internal string getAsinCode(WebBrowserClass explorer)
        {
            IHTMLDocument2 htmlDocument = explorer.Document as IHTMLDocument2;
            IHTMLInputHiddenElement asinInput = htmlDocument.all.item("asin", 0) as IHTMLInputHiddenElement;
            if (asinInput != null && asinInput.value != string.Empty)
            {
                return asinInput.value;
            }
            else { return string.Empty; }
        }

    }
}
