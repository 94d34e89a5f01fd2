/*
 * Reads typed values from the application's appSettings through AppSettingsReader, with every key
 * name fetched by numeric id from ResourceLookup.GetString rather than written as a literal. The
 * public methods fall into three groups: plain string, int and double reads, a substring test on
 * one setting, and three mode checks that compare a setting with an expected value also taken from
 * ResourceLookup. Each helper creates its own reader, and the class stores nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Configuration;
namespace Support2 {
    class AppConfig {
        //==========================================================================

        static string GetSetting(string key) {
            AppSettingsReader appReader = new AppSettingsReader();
            return (string)appReader.GetValue(key, typeof(string));
        }

        static int GetSettingInt(string key) {
            AppSettingsReader appReader = new AppSettingsReader();
            // GetValue converts the stored text to int, and text that cannot be converted raises
            // an exception here rather than yielding a default.
            return (int)appReader.GetValue(key, typeof(int));
        }

        static double GetSettingDouble(string key) {
            AppSettingsReader appReader = new AppSettingsReader();
            return (double)appReader.GetValue(key, typeof(double));
        }

        //==========================================================================
        public static bool SettingContains(string tCode) {
            bool testerexist = false;

            // String.Contains is an ordinal substring test: a tCode that is only part of a longer
            // entry also matches, and an empty tCode always returns true.
            if (GetSetting(ResourceLookup.GetString(32148)).Contains(tCode)) {
                testerexist = true;
            }
            return testerexist;
        }
        //==========================================================================
        public static string ReadDefaultString() {
            return GetSetting(ResourceLookup.GetString(32159));
        }
        //==========================================================================
        public static int ReadDefaultInt() {
            return GetSettingInt(ResourceLookup.GetString(32135));
        }
        //==========================================================================
        public static bool IsPrimaryModeEnabled() {
            // The == comparison is exact and case-sensitive, so a value that differs only in case
            // or spacing counts as disabled.
            if (GetSetting(ResourceLookup.GetString(32136)) == ResourceLookup.GetString(32188))
                return true;
            else
                return false;
        }
        //==========================================================================
        public static bool IsSecondaryModeEnabled() {
            if (GetSetting(ResourceLookup.GetString(32185)) == ResourceLookup.GetString(32173))
                return true;
            else
                return false;
        }
        //==========================================================================
        public static bool IsTertiaryModeEnabled() {
            if (GetSetting(ResourceLookup.GetString(32170)) == ResourceLookup.GetString(32197))
                return true;
            else
                return false;
        }
        //==========================================================================
        public static double ReadDefaultDouble() {
            // A non-numeric stored value throws during conversion instead of returning a default.
            return GetSettingDouble(ResourceLookup.GetString(32194));
        }
    }
}
