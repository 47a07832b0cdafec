/*
 * Treats an exception as a connectivity failure when its Message contains a fixed English phrase.
 * On a match it shows an error alert and reports false. Every check writes its result into the
 * shared IsConnected flag, so the flag reflects only the most recent check: a match followed by a
 * non-matching check sets it back to true.
 */
using System;

using PrinoVex.Gadgets;

namespace LotusToCloud
{
    static class ExceptionClass
    {
        public static bool IsConnected = true;

        /// <summary>
        /// Matching is ordinal and case-sensitive, so localized or reworded messages return true.
        /// ex must not be null.
        /// </summary>
        public static bool CheckUnableToWriteException(Exception ex)
        {
                if ((ex.Message.Contains("Unable to write data to the transport connection")))
                {

                   
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your internet connection . ", Choice.OK, IconType.ERROR);
                    return IsConnected = false;

                }
                else
                    return IsConnected = true;
            
        }

        public static bool CheckRemoteNameException(Exception ex)
        {
            if ((ex.Message.Contains("The remote name could not be resolved: 'www.google.com'")))
            {


                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your internet connection . ", Choice.OK, IconType.ERROR);
                return IsConnected = false;

            }
            else
                return IsConnected = true;

        }

        public static bool CheckRemoteServerException(Exception ex)
        {
            if ((ex.Message.Contains("Unable to connect to the remote server")))
            {


                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, ex.Message + " . Check your internet connection ", Choice.OK, IconType.ERROR);
                return IsConnected = false;

            }
            else
                return IsConnected = true;

        }

    }
}
