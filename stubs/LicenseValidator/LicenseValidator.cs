// Plain stand-in for the licence validator: always refuses; no key or setting passes it. Its Utilities helpers do real work.
using System;

namespace LicenseValidator
{
    /// <summary>
    /// Product versions the program can run as
    /// </summary>
    public enum APPLICATION_VERSION
    {
        FXGEN_FULL,
        SECURITY_PRO,
        SECURITY_CLOUD
    }

    /// <summary>
    /// Results of UnlockingCodeProtection.CheckForUnlockingCode (returned as int)
    /// </summary>
    public enum CheckUnlockCodeStatCodes
    {
        NOT_REGISTERED,
        PRO_FULLMODEPARTIAL,
        PRO_FULLMODE,
        PRO_DEMOMODE,
        CLOUD_FULLMODEPARTIAL,
        CLOUD_FULLMODE,
        CLOUD_DEMOMODE
    }

    /// <summary>
    /// Results of UnlockingCodeProtection.CheckIsActiveSN
    /// </summary>
    public enum IsActiveStatCodes
    {
        STAT_NOT_ACTIVE,
        STAT_OUTSIDE,
        STAT_DEMO_DOTNET
    }

    /// <summary>
    /// Licence check stand-in: there is no licence to find, so every check refuses.
    /// </summary>
    public class UnlockingCodeProtection
    {
        public int SECURITY_PRO_OFFLINE_DELAY_MINUTES = 7 * 24 * 60;
        public int SECURITY_CLOUD_OFFLINE_DELAY_MINUTES = 24 * 60;
        public int SECURITY_EXPIRE_WARNING_MINUTES = 60;
        public int SECURITY_PRO_ACTIVECYCLE_CHECK_MINUTES = 60;
        public int SECURITY_CLOUD_ACTIVECYCLE_CHECK_MINUTES = 15;

        /// <summary>
        /// Registry-like place where a serial number would be kept (never read)
        /// </summary>
        public string checked_keyLocation = @"Software\ShowDirector\FXGenerator";

        /// <summary>
        /// Minutes left before the stored expiry time (always 0: nothing is licensed)
        /// </summary>
        public long checked_expireMinutes = 0;

        /// <summary>
        /// Last value given to StoreExpireTime
        /// </summary>
        public long storedExpireTime;

        private readonly log4net.ILog log;

        public UnlockingCodeProtection(log4net.ILog log)
        {
            this.log = log;
        }

        /// <summary>
        /// Looks for an unlocking code: there is none, so the answer is always NOT_REGISTERED
        /// </summary>
        public int CheckForUnlockingCode()
        {
            if (log != null)
            {
                log.Info("Licence stand-in: product not registered");
            }
            return (int)CheckUnlockCodeStatCodes.NOT_REGISTERED;
        }

        /// <summary>
        /// Checks whether the serial number is active: never
        /// </summary>
        public IsActiveStatCodes CheckIsActiveSN()
        {
            return IsActiveStatCodes.STAT_NOT_ACTIVE;
        }

        /// <summary>
        /// Remembers the expiry time (minutes since 2000-01-01 UTC); it grants nothing
        /// </summary>
        public void StoreExpireTime(long minutes)
        {
            storedExpireTime = minutes;
        }

        /// <summary>
        /// Minutes until the licence expires: always 0
        /// </summary>
        public long MinutesUntilExpire()
        {
            return 0;
        }

        /// <summary>
        /// Formats a number of minutes as "Hh Mm"
        /// </summary>
        public string GenClockFromMinutes(long minutes)
        {
            return (minutes / 60) + "h " + (minutes % 60) + "m";
        }

        /// <summary>
        /// Opens the place where the serial number would be kept: nothing to open
        /// </summary>
        public void OpenSystemRegistry(string keyLocation)
        {
        }

        /// <summary>
        /// Reads the serial number: there is none
        /// </summary>
        public string ReadSerialNumber()
        {
            return "";
        }

        /// <summary>
        /// Closes what OpenSystemRegistry opened: nothing
        /// </summary>
        public void CloseSystemRegistry()
        {
        }
    }

    /// <summary>
    /// Small file-name and time helpers
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// File name without folder and extension ('\\' and '/' both separate folders)
        /// </summary>
        public static string GetFilenameNoExtension(string path)
        {
            if (path == null)
            {
                return "";
            }
            string name = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            int dot = name.LastIndexOf('.');
            return dot > 0 ? name.Substring(0, dot) : name;
        }

        /// <summary>
        /// Folder of a file path, with its trailing separator ("" when there is no folder)
        /// </summary>
        public static string GetPath(string path)
        {
            if (path == null)
            {
                return "";
            }
            return path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// Minutes since 2000-01-01 00:00 UTC
        /// </summary>
        public static long GetNowAsMinutes()
        {
            return (long)(DateTime.UtcNow - new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMinutes;
        }

        /// <summary>
        /// A sentence describing an activation status
        /// </summary>
        public static string GetIsActiveStatString(IsActiveStatCodes code)
        {
            switch (code)
            {
                case IsActiveStatCodes.STAT_OUTSIDE:
                    return "The serial number could not be checked online; working offline.";
                case IsActiveStatCodes.STAT_DEMO_DOTNET:
                    return "The serial number runs in demonstration mode.";
                default:
                    return "The serial number is not active on this machine.";
            }
        }
    }
}
