/*
 * Decides whether the running app needs an update by reading a pipe-separated server reply and
 * comparing its version with the current one, through one lazily created DeviceUtility instance.
 * GetUpdateInformation only returns None, NonCritical or Critical. A malformed reply, an
 * unreadable flag or number, or a null current version ends in the catch and yields None instead
 * of an exception.
 */
using System;
using System.Linq;

namespace ZalneNix.Shared
{
    public class DeviceUtility
    {
        private static DeviceUtility _instance;
        public static DeviceUtility Instance
        {
            get
            {
                // Created on first access and reused afterwards; nothing resets it.
                if (_instance == null)
                {
                    _instance = new DeviceUtility();
                }
                return _instance;
            }
        }

        public UpdateType GetUpdateInformation(string result, string currentVersion)
        {
            try
            {
                if (string.IsNullOrEmpty(result))
                {
                    return UpdateType.None;
                }

                var arrayStr = result.Split("|");

                // The reply must split into exactly six fields. Only the first three are read
                // (enabled flag, critical flag, target version), and any other field count means
                // no update.
                if(arrayStr.Length != 6)
                {
                    return UpdateType.None;
                }

                string isUpdateIsEnabled = arrayStr[0];
                string isCritical = arrayStr[1];
                string appVersion = arrayStr[2];

                // Flags accept on/off or true/false in any letter case. Any other text, such as
                // "yes", makes Convert.ToBoolean throw, so the method returns None.
                var isEnabled = Convert.ToBoolean(isUpdateIsEnabled.ToLower().Replace("off", "false").Replace("on", "true"));
                var isCriticalUpdate = Convert.ToBoolean(isCritical.ToLower().Replace("off", "false").Replace("on", "true"));

                if (!isEnabled)
                    return UpdateType.None;

                var current = currentVersion.Split(".");
                var recent = appVersion.Split(".");

                // An empty target version still splits into one empty part, so this check returns
                // None before the Int32 conversion is reached.
                if (string.IsNullOrEmpty(appVersion))
                {
                    return UpdateType.None;
                }

                // The first two parts are compared as whole numbers, major then minor, so "1.10"
                // ranks above "1.9"; a missing minor counts as 0. A failed parse falls to the catch
                // and returns None.
                var currentMajorMinor = new Version(Convert.ToInt32(current[0]), current.Length > 1 ? Convert.ToInt32(current[1]) : 0);
                var recentMajorMinor = new Version(Convert.ToInt32(recent[0]), recent.Length > 1 ? Convert.ToInt32(recent[1]) : 0);

                if (currentMajorMinor < recentMajorMinor)
                {
                    if (isCriticalUpdate)
                        return UpdateType.Critical;
                    else
                        return UpdateType.NonCritical;
                }

                else if (currentMajorMinor.Equals(recentMajorMinor))
                {
                    var currentLastDecimal = current.Length > 2 ? Convert.ToInt32(current[2]) : 0;
                    var recentLastDecimal = recent.Length > 2 ? Convert.ToInt32(recent[2]) : 0;

                    if (currentLastDecimal < recentLastDecimal)
                    {
                        if (isCriticalUpdate)
                            return UpdateType.Critical;
                        else
                            return UpdateType.NonCritical;
                    }
                }
                // Reached when the current version is equal or newer, including when its major or
                // minor is higher than the server's.
                return UpdateType.None;
            }
            catch (Exception)
            {
                return UpdateType.None;
            }
        }
    }
}
