/*
 * Holds the state of a bulk migration (the selected and invalid NSF tables, the NSF list, a demo
 * flag and a domain name) and lets it be serialized through ISerializable. GetObjectData stores
 * each field under a fixed key, and the serialization constructor reads the same keys back, so a
 * key renamed in one must be renamed in the other. Errors in either direction are logged, not
 * thrown.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.Serialization;

namespace LotusToCloud
{
    [Serializable]
    public class SerializeBulkMigrationClass : ISerializable
    {
        public ListDictionary objLstOfNsf;
        public DataTable objSelNsfDataTable;
        public DataTable objInavalidDataTable;
        public bool b_isDemoVer;
        public string DomainName;
        /// <summary>
        /// Static, so one logger is shared by every instance; the static constructor creates it
        /// before first use.
        /// </summary>
        public static log4net.ILog m_objLogFile;

        static SerializeBulkMigrationClass()
        {
            m_objLogFile = log4net.LogManager.GetLogger("SerializeBulkMigrationClass");
        }

        public SerializeBulkMigrationClass()
        {
            objSelNsfDataTable = null;
            objLstOfNsf = null;
            objInavalidDataTable = null;
            // Only this constructor loads the log4net XML configuration; the deserialization
            // constructor does not.
            log4net.Config.XmlConfigurator.Configure();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext cntxt)
        {
            try
            {
                //Adding the object details to the info.
                info.AddValue("SelectedNsfFiles", objSelNsfDataTable);
                info.AddValue("InavalidDataTable", objInavalidDataTable);
                info.AddValue("IsDemoVersion", b_isDemoVer);
                info.AddValue("LstOfNsfFiles", objLstOfNsf);
                info.AddValue("DomainName", DomainName);
            }
            catch (Exception objExp)
            {
                m_objLogFile.Error("SerializeBulkMigrationClass -> GetObjectData() :  On " + objExp.Message);
            }
        }

        /// <summary>
        /// If a GetValue call throws, fields read before it keep their values, and the rest stay
        /// null or false.
        /// </summary>
        public SerializeBulkMigrationClass(SerializationInfo info, StreamingContext cntxt)
        {
            try
            {
                //get the values from info and assign then to the respective variables.
                objSelNsfDataTable = (DataTable)info.GetValue("SelectedNsfFiles", typeof(DataTable));
                objInavalidDataTable = (DataTable)info.GetValue("InavalidDataTable", typeof(DataTable));
                b_isDemoVer = (Boolean)info.GetValue("IsDemoVersion", typeof(Boolean));
                objLstOfNsf = (ListDictionary)info.GetValue("LstOfNsfFiles", typeof(ListDictionary));
                DomainName = (String)info.GetValue("DomainName", typeof(String));
            }
            catch (Exception objExp)
            {
                m_objLogFile.Error("SerializeBulkMigrationClass -> SerializeBulkMigrationClass()[Deserialization] :  On " + objExp.Message);
            }
        }
    }
}
