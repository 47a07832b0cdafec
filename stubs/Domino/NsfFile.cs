// Stand-in for the Lotus Notes COM client: reads an ".nsf" file written as plain XML into a
// NotesDatabase. The format:
//
//   <database password="...">                        password is optional
//     <folder name="($Inbox)">                        a folder; <view name="..."> for a view
//       <document noteid="8F6" encrypted="true">      noteid optional (one is given), encrypted optional
//         <item name="Subject">Hello</item>           text (the default type)
//         <item name="SendTo"><value>a@x.org</value><value>b@x.org</value></item>   several values
//         <item name="Size" type="number">1024</item>
//         <item name="PostedDate" type="datetime">2024-05-01T10:15:00</item>      ISO 8601
//         <attachment name="report.pdf">JVBERi0xLjQK</attachment>                  base64
//       </document>
//     </folder>
//     <folder name="Projects\2024"><document noteid="8F6"/></folder>   the same document again
//     <document noteid="900">...</document>           a document in no view
//   </database>
//
// A view name may carry aliases after '|': name="($Calendar)|Calendar". A document's items are
// written once; an empty <document noteid="X"/> stands for the document X written elsewhere.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Domino
{
    internal static class NsfFile
    {
        #region Public Functions

        /// <summary>Reads the file; throws an InvalidDataException that says what is wrong in it.</summary>
        internal static NotesDatabase Read(string path)
        {
            XmlDocument objXml = new XmlDocument();
            using (FileStream objStream = File.OpenRead(path))
            {
                objXml.Load(objStream);
            }

            XmlElement objRoot = objXml.DocumentElement;
            if (objRoot == null || objRoot.Name != "database")
                throw new InvalidDataException("the root element must be <database>");

            string strPassword = objRoot.GetAttribute("password");
            NotesDatabase objDatabase = new NotesDatabase(strPassword.Length > 0 ? strPassword : null);

            //Every <document> of the file: under <database> or under a <view>/<folder>
            List<XmlElement> lstDocuments = new List<XmlElement>();
            foreach (XmlElement objElement in ChildElements(objRoot))
            {
                if (objElement.Name == "document")
                {
                    lstDocuments.Add(objElement);
                }
                else if (objElement.Name == "view" || objElement.Name == "folder")
                {
                    foreach (XmlElement objChild in ChildElements(objElement))
                    {
                        if (objChild.Name != "document")
                            throw new InvalidDataException("<" + objChild.Name + "> in a <" + objElement.Name + ">: only <document> may be there");
                        lstDocuments.Add(objChild);
                    }
                }
                else
                {
                    throw new InvalidDataException("<" + objElement.Name + "> in <database>: only <view>, <folder> and <document> may be there");
                }
            }

            //NoteIDs of documents written without one
            HashSet<string> setNoteIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlElement objElement in lstDocuments)
                setNoteIds.Add(objElement.GetAttribute("noteid").Trim());
            Dictionary<XmlElement, string> dicNoteIds = new Dictionary<XmlElement, string>();
            int iNextId = 1;
            foreach (XmlElement objElement in lstDocuments)
            {
                string strNoteId = objElement.GetAttribute("noteid").Trim();
                if (strNoteId.Length == 0)
                {
                    do
                    {
                        strNoteId = iNextId.ToString("X");
                        iNextId++;
                    }
                    while (setNoteIds.Contains(strNoteId));
                    setNoteIds.Add(strNoteId);
                }
                dicNoteIds.Add(objElement, strNoteId);
            }

            //Documents with items or attachments first, then empty ones that stand for no other document
            foreach (XmlElement objElement in lstDocuments)
            {
                if (!HasChildElements(objElement))
                    continue;
                string strNoteId = dicNoteIds[objElement];
                if (objDatabase.ContainsDocument(strNoteId))
                    throw new InvalidDataException("the document " + strNoteId + " is written twice: write it once, elsewhere as <document noteid=\"" + strNoteId + "\"/>");
                objDatabase.AddDocument(ReadDocument(objElement, strNoteId));
            }
            foreach (XmlElement objElement in lstDocuments)
            {
                string strNoteId = dicNoteIds[objElement];
                if (!objDatabase.ContainsDocument(strNoteId))
                    objDatabase.AddDocument(ReadDocument(objElement, strNoteId));
            }

            //Views and folders with their documents
            foreach (XmlElement objElement in ChildElements(objRoot))
            {
                if (objElement.Name != "view" && objElement.Name != "folder")
                    continue;
                string strName = objElement.GetAttribute("name");
                if (strName.Trim().Length == 0)
                    throw new InvalidDataException("a <" + objElement.Name + "> without a name");
                NotesView objView = new NotesView(strName, objElement.Name == "folder");
                foreach (XmlElement objChild in ChildElements(objElement))
                    objView.AddDocument(objDatabase.GetDocumentByID(dicNoteIds[objChild]));
                objDatabase.AddView(objView);
            }

            return objDatabase;
        }

        #endregion

        #region Private Functions

        private static NotesDocument ReadDocument(XmlElement element, string noteid)
        {
            string strEncrypted = element.GetAttribute("encrypted").Trim();
            NotesDocument objDocument = new NotesDocument(noteid, strEncrypted == "true" || strEncrypted == "1");

            foreach (XmlElement objElement in ChildElements(element))
            {
                string strName = objElement.GetAttribute("name");
                if (objElement.Name == "item")
                {
                    if (strName.Length == 0)
                        throw new InvalidDataException("an <item> without a name in the document " + noteid);
                    objDocument.AddItem(new NotesItem(strName, ReadValues(objElement, noteid)));
                }
                else if (objElement.Name == "attachment")
                {
                    if (strName.Length == 0)
                        throw new InvalidDataException("an <attachment> without a name in the document " + noteid);
                    if (objDocument.HasAttachment(strName))
                        throw new InvalidDataException("two attachments named " + strName + " in the document " + noteid);
                    byte[] arrContent;
                    try
                    {
                        arrContent = Convert.FromBase64String(objElement.InnerText);
                    }
                    catch (FormatException)
                    {
                        throw new InvalidDataException("the attachment " + strName + " of the document " + noteid + " is not base64");
                    }
                    objDocument.AddAttachment(new NotesEmbeddedObject(strName, arrContent));
                }
                else
                {
                    throw new InvalidDataException("<" + objElement.Name + "> in the document " + noteid + ": only <item> and <attachment> may be there");
                }
            }
            return objDocument;
        }

        /// <summary>The values of an item: its <value> children, or else its text as one value.</summary>
        private static object[] ReadValues(XmlElement item, string noteid)
        {
            string strType = item.GetAttribute("type").Trim();
            if (strType.Length == 0)
                strType = "text";
            if (strType != "text" && strType != "number" && strType != "datetime")
                throw new InvalidDataException("the item " + item.GetAttribute("name") + " of the document " + noteid + " has type \"" + strType + "\": use text, number or datetime");

            List<string> lstTexts = new List<string>();
            foreach (XmlElement objElement in ChildElements(item))
            {
                if (objElement.Name != "value")
                    throw new InvalidDataException("<" + objElement.Name + "> in the item " + item.GetAttribute("name") + " of the document " + noteid + ": only <value> may be there");
                lstTexts.Add(objElement.InnerText);
            }
            if (lstTexts.Count == 0)
                lstTexts.Add(item.InnerText);

            object[] arrValues = new object[lstTexts.Count];
            for (int i = 0; i < lstTexts.Count; i++)
            {
                string strText = lstTexts[i];
                try
                {
                    if (strType == "text" || strText.Trim().Length == 0)
                        arrValues[i] = strText;
                    else if (strType == "number")
                        arrValues[i] = double.Parse(strText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                    else
                        arrValues[i] = DateTime.Parse(strText.Trim(), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    throw new InvalidDataException("the item " + item.GetAttribute("name") + " of the document " + noteid + " has a value that is not a " + strType + ": " + strText);
                }
            }
            return arrValues;
        }

        private static bool HasChildElements(XmlElement parent)
        {
            foreach (XmlElement objElement in ChildElements(parent))
                return true;
            return false;
        }

        private static IEnumerable<XmlElement> ChildElements(XmlElement parent)
        {
            foreach (XmlNode objNode in parent.ChildNodes)
            {
                XmlElement objElement = objNode as XmlElement;
                if (objElement != null)
                    yield return objElement;
            }
        }

        #endregion
    }
}
