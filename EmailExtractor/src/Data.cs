/*
 * Converts the contact list to XML and back with XmlSerializer: Load builds a Data from a file and
 * falls back to an empty one on any exception, while Save writes the current Items and reports
 * success as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EmailExtractor
{
    public class Data
    {
        public List<DataRow> Items;

        public Data()
        {
            Items = new List<DataRow>();
        }

        public static Data Load(string FName)
        {
            Data d = null;
            XmlSerializer serializer = new XmlSerializer(typeof(Data));
            try
            {
                using StreamReader rdr = new StreamReader(FName);
                // A document that contains a DTD makes the reader throw, so Load then returns an
                // empty list; no external resources are resolved.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader xmlRdr = XmlReader.Create(rdr, settings))
                {
                    d = (Data)serializer.Deserialize(xmlRdr);
                }
                rdr.Close();
            }
            catch
            {
                // File doesn't exist, or something
                d = new Data();
            }
            return d;
        }

        public bool Save(string FName)
        {
            bool retval = false;
            XmlSerializer serializer = new XmlSerializer(typeof(Data));
            try
            {
                using StreamWriter wtr = new StreamWriter(FName);
                serializer.Serialize(wtr, this);
                wtr.Close();

                // Reached only if serializing and closing both succeeded; any exception leaves the
                // result false.
                retval = true;
            }
            catch
            {
            }

            return retval;
        }

        /// <summary>
        /// Each public field is written as a child element of its row in the saved XML.
        /// </summary>
        public struct DataRow
        {
            public string Item;
            public string Url;
            public string Title;
            public string Type;
            public string Country;
            public string Keyword;
            public string SearchEngine;

        }
    }
}
