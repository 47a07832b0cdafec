/*
 * Saves and restores a paused migration's filter settings with .NET custom serialization.
 * GetObjectData writes each field under a string name, and the SerializationInfo constructor reads
 * them back by the same names. The two name lists must stay in step: a name written but never read
 * is lost, and a name read but never written throws. Both sides log and swallow exceptions instead
 * of failing the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Data;
using PrinoVex.Gadgets;


using log4net;
using log4net.Core;

namespace LotusToCloud
{
    [Serializable]
    class SerializeFilterObject : ISerializable
    {
        /// <summary>
        /// Because it is static, the logger is not part of the serialized data.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SerializeFilterObject");
        public bool b_isDemoVer     = false;
        public string strMigrationOptionSel = "";
        public int i_FileCounter = 0;
        public bool b_MailSelected  = false;
        public bool b_Email_DeletedItems = false;
        public bool b_Email_SentItems = false;
        public DateTime dt_Email_ReceivedOn_From;
        public DateTime dt_Email_ReceivedOn_To;
        public bool b_EmailDateFilter = false;
        public string DomainName = null;
        public System.Data.DataTable NsfDataTable = new DataTable();
        /// <summary>
        /// Field initializers also run in the deserialization constructor, so a fresh DataTable and
        /// BulkMigrationUsrCntrl are built first and then replaced by the stored ones.
        /// </summary>
        public BulkMigrationUsrCntrl obj_Serialize = new BulkMigrationUsrCntrl();

        public SerializeFilterObject()
        {
            // Loads log4net settings from the application configuration; the deserialization
            // constructor does not do this.
            log4net.Config.XmlConfigurator.Configure();
        }
        /// <summary>
        /// This method serialize the filter Object while migration in pause
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cntxt"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext cntxt)
        {
            // Values are looked up by name when read, so the order of AddValue calls does not have
            // to match the order of GetValue calls.
            try
            {
                info.AddValue("IsDemoVersion", b_isDemoVer);
                info.AddValue("MigrationOptionSelected", strMigrationOptionSel);//Bulk or Single
                info.AddValue("Email_DeletedItems", b_Email_DeletedItems);
                info.AddValue("Email_SentItems", b_Email_SentItems);
                info.AddValue("Email_ReceivedOn_From", dt_Email_ReceivedOn_From);
                info.AddValue("Email_ReceivedOn_To", dt_Email_ReceivedOn_To);
                info.AddValue("EmailDateFilter", b_EmailDateFilter);
                info.AddValue("DomainName", DomainName);
                info.AddValue("FileCounter", i_FileCounter);
                // The table and the control object are serialized as object graphs, so their types
                // must themselves be serializable or serialization fails.
                info.AddValue("NsfDataTable", NsfDataTable);
                info.AddValue("BulCntrlS_Obj", obj_Serialize);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("SerializeBulkMigrationClass -> GetObjectData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This is call while migration started, filter Class get home updated values
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cntxt"></param>
        public SerializeFilterObject(SerializationInfo info,StreamingContext cntxt)
        {
            // If one GetValue throws, for example a SerializationException for a missing name,
            // fields read earlier keep their restored values. Later ones keep their initializer
            // values, so the object comes back partly restored.
            try
            {
                b_isDemoVer = (bool)info.GetValue("IsDemoVersion", typeof(bool));
                strMigrationOptionSel = (string)info.GetValue("MigrationOptionSelected", typeof(string));
                DomainName = (string)info.GetValue("DomainName", typeof(string));
                b_Email_DeletedItems = (bool)info.GetValue("Email_DeletedItems", typeof(bool));
                b_Email_SentItems = (bool)info.GetValue("Email_SentItems", typeof(bool));
                dt_Email_ReceivedOn_From = (DateTime)info.GetValue("Email_ReceivedOn_From", typeof(DateTime));
                dt_Email_ReceivedOn_To = (DateTime)info.GetValue("Email_ReceivedOn_To", typeof(DateTime));
                b_EmailDateFilter = (bool)info.GetValue("EmailDateFilter", typeof(bool));
                i_FileCounter = (int)info.GetValue("FileCounter", typeof(int));
                NsfDataTable = (DataTable)info.GetValue("NsfDataTable", typeof(DataTable));
                obj_Serialize = (BulkMigrationUsrCntrl)info.GetValue("BulCntrlS_Obj", typeof(BulkMigrationUsrCntrl));

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("SerializeFilterObject -> SerializeFilterObject() [Deserialization]: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
    }
}
