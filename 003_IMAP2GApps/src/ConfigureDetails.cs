using System;
using System.Collections.Generic;
using System.Configuration;

using log4net;
using log4net.Core;

namespace LotusToCloud
{
    public class ConfigureDetails
    {
        private string strConfigureNotesPwd;
        private string strConfigureEmailId;
        //v11.0.0 added Configur key CN value for contacts
        private string strConfigureCNValue;
        private decimal dConfigureThreadCnt;
        private bool bConfigureUnicodeType;

        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("FilterUsrCntrl class");
        public ConfigureDetails()
        {
            strConfigureNotesPwd = "";
            strConfigureEmailId = "";
            strConfigureCNValue = "";
            dConfigureThreadCnt = 4;
            bConfigureUnicodeType = true;
            try
            {
                strConfigureEmailId = ConfigurationManager.AppSettings["EmailAddress"];
                dConfigureThreadCnt = Convert.ToDecimal(ConfigurationManager.AppSettings["ThreadPoolLimit"]);
                strConfigureNotesPwd = ConfigurationManager.AppSettings["NotesPassword"];
                bConfigureUnicodeType = Convert.ToBoolean(ConfigurationManager.AppSettings["IsUnicode"]);
                strConfigureCNValue = ConfigurationManager.AppSettings["ContactCNValue"];
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("ConfigureDetails Class -> ConfigureDetails()[Constructor] :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                
            }
        }

        public string NotesPwd
        {
            get { return strConfigureNotesPwd; }
            set { strConfigureNotesPwd = value; }
        }

        public string EmailId
        {
            get { return strConfigureEmailId; }
            set { strConfigureEmailId = value; }
        }

        public decimal ThreadCount
        {
            get { return dConfigureThreadCnt; }
            set { dConfigureThreadCnt = value; }
        }

        public bool IsUnicode
        {
            get { return bConfigureUnicodeType; }
            set { bConfigureUnicodeType = value; }
        }

        public string ContactCNValue
        {
            get { return strConfigureCNValue; }
            set { strConfigureCNValue = value; }
        }
    }
}
