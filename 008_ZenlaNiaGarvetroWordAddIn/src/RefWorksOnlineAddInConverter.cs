/*
 * Reads online-add-in citation data from a Word file by unpacking a copy of it. The copy is
 * unzipped into a fresh temp folder, which is removed in finally. Each "cit:" property in the web
 * extension part becomes a deserialized citation with its content control ID. A "biblioId"
 * property gives the bibliography's control ID.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public static class RefWorksOnlineAddInConverter
    {
        public static RefWorksDocument Convert(Word.Document doc)
        {
            var docWrapper = new RefWorksDocument();

            var docPath = doc.FullName;
            // The folder name reuses a unique temp file name without its extension, so each call
            // extracts into its own directory.
            var tmpFolder = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()));
            var tmpDocPath = Path.Combine(tmpFolder, Path.GetFileName(docPath));
            try
            {
                Directory.CreateDirectory(tmpFolder);

                File.Copy(docPath, tmpDocPath);

                // A .docx is a zip package, so extraction exposes its XML parts under tmpFolder.
                ZipFile.ExtractToDirectory(tmpDocPath, tmpFolder);

                var webExtensionsPath = Path.Combine(tmpFolder, @"word\webextensions\webextension1.xml");

                XDocument webExtensionsDoc = XDocument.Load(webExtensionsPath);

                var ns = @"http://schemas.microsoft.com/office/webextensions/webextension/2010/11";

                var properties = webExtensionsDoc.Descendants(XName.Get("property",ns)).ToList();
                foreach (var property in properties)
                {
                    if (property.Attribute("name") == null)
                        continue;

                    if (property.Attribute("name").Value.StartsWith("cit:"))
                    {
                        // this is a citation
                        var contId = System.Convert.ToInt32(property.Attribute("name").Value.Replace("cit:", string.Empty).Replace("_","-"));
                        // convert from int to uint
                        var bytes = BitConverter.GetBytes(contId);
                        // The signed value is reinterpreted bit for bit as unsigned, turning
                        // -12345 into 4294954951. Non-negative IDs are unchanged.
                        var uint32 = BitConverter.ToUInt32(bytes, 0);
                        // The value is stored as an escaped, quoted JSON string, so it is
                        // unescaped and stripped of outer quotes before deserializing.
                        var value = Regex.Unescape(property.Attribute("value").Value);
                        value = value.Trim('"');
                        var refWorksCitation = Newtonsoft.Json.JsonConvert.DeserializeObject<RefWorksCitation>(value);
                        refWorksCitation.contentControlId = uint32.ToString();
                        docWrapper.RefWorksCitations.Add(refWorksCitation);
                    }
                    else
                    {
                        if (property.Attribute("name").Value == "biblioId")
                        {
                            var contId = System.Convert.ToInt32(property.Attribute("value").Value);
                            var bytes = BitConverter.GetBytes(contId);
                            var uint32 = BitConverter.ToUInt32(bytes, 0);
                            docWrapper.BibliographyContentId = uint32.ToString();
                        }
                    }
                    
                }

            }

            finally
            {
                Directory.Delete(tmpFolder, true);
            }

            return docWrapper;
        }
    }
}
