/*
 * Gathers the static strings and numbers that name the server, its version and its registry
 * locations, many of them built by joining other fields of this class. Static field initializers
 * run in the order they are written, so each composed field must be declared below every field it
 * reads, or it would see a null or zero value.
 */
using System;

namespace IxviRa
{
    public class UtInfo
    {
        public static string UpdateTime = "2014/03/04";
        public static int VerMajor = 1;
        public static int VerMinor = 0;
        public static int VerBuild = 3;

        /// <summary>
        /// With the version numbers 1, 0 and 3, this gives "Ver 1.00.003": the minor number is
        /// padded to two digits and the build number to three.
        /// </summary>
        public static string Version = "Ver " + VerMajor.ToString() + "." + VerMinor.ToString("00") + "." + VerBuild.ToString("000");
        public static string Product = "OPC Server";
        public static string Company = "FATEK";
        public static string Hyperlink = "http://www.vendor.example/";
        public static string ServerProjName = "FatekSerialOPC";
        public static string UtName = ServerProjName + " Configurator";
        public static string DataBaseGUID = "{177CACA9-D1DD-40A0-8BA8-4A308E1B73B7}";
        public static string ServerGUID = "{177CACA9-D1DD-40A0-8BA8-4A308E1B73B7}";
        public static string SupportSeries = "FBs/B1/B1Z Series";

        public static string rk_ServerName = ServerProjName + " DA and " + ServerProjName + " AE";
        /// <summary>
        /// The registry key path under Software is built from the company and server-name fields
        /// above, and is read together with the value name on the next line.
        /// </summary>
        public static string rk_ActiveDbKeyName = "Software\\" + Company + "\\" + rk_ServerName + "\\Configuration";
        public static string rk_ActiveDbValueName = "FileName";
        public static string rk_ConfigDbKeyName = "Software\\" + Company + "\\IxviRa Configurator";
        public static string rk_NewDbValueName = "NewFile" + ServerProjName;
        public static string MonitorServer = Company + "." + ServerProjName + "DA";

        public static string rk_Registration = "RegUserInfo" + ServerProjName;
        public static string rk_RegistrationPhrase = ServerProjName + "=";
        public static string rk_RegistrationUser = "RegUserMail" + ServerProjName;

        public static string DatabasePassword = "<database-password>";
    }
}
