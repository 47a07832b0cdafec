/*
 * Loads migration settings from the application's appSettings once, in the constructor, and
 * exposes them as read/write properties. Hard-coded defaults are assigned first, and then each key
 * is read in turn inside one try block. A failure part way through keeps the values read before it
 * and the defaults for the rest. Any exception is logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

using log4net;
using log4net.Core;

namespace LotusToCloud
{
    public class ConfigureDetails
    {
        private string m_strNotesPwd;
        private string m_strEmailId;
        //v11.0.0 added Configur key CN value for contacts
        private string m_strContactCNValue;
        private decimal m_dThreadCount;
        private bool m_bIsUnicode;

        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("FilterUsrCntrl class");
        public ConfigureDetails()
        {
            m_strNotesPwd = "";
            m_strEmailId = "";
            m_strContactCNValue = "";
            // This default of 4 survives only if reading fails before ThreadPoolLimit converts. A
            // missing key yields null, which Convert.ToDecimal turns into 0.
            m_dThreadCount = 4;
            m_bIsUnicode = true;
            try
            {
                m_strEmailId = ConfigurationManager.AppSettings["EmailAddress"];
                // A value such as "abc" throws FormatException here. EmailId keeps what was just
                // read, ThreadCount stays 4, and NotesPwd, IsUnicode and ContactCNValue keep "",
                // true and "".
                m_dThreadCount = Convert.ToDecimal(ConfigurationManager.AppSettings["ThreadPoolLimit"]);
                m_strNotesPwd = ConfigurationManager.AppSettings["NotesPassword"];
                // A missing key converts to false, which overrides the true default.
                m_bIsUnicode = Convert.ToBoolean(ConfigurationManager.AppSettings["IsUnicode"]);
                m_strContactCNValue = ConfigurationManager.AppSettings["ContactCNValue"];
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("ConfigureDetails Class -> ConfigureDetails()[Constructor] :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                
            }
        }

        public string NotesPwd
        {
            get { return m_strNotesPwd; }
            set { m_strNotesPwd = value; }
        }

        public string EmailId
        {
            get { return m_strEmailId; }
            set { m_strEmailId = value; }
        }

        public decimal ThreadCount
        {
            get { return m_dThreadCount; }
            set { m_dThreadCount = value; }
        }

        public bool IsUnicode
        {
            get { return m_bIsUnicode; }
            set { m_bIsUnicode = value; }
        }

        public string ContactCNValue
        {
            get { return m_strContactCNValue; }
            set { m_strContactCNValue = value; }
        }
    }
}
