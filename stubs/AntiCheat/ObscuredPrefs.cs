// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs (CodeStage.AntiCheat.ObscuredTypes): typed values
// stored through PlayerPrefs as invariant text, without obscuring.
using System.Globalization;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        /// <summary>
        /// Keys go to PlayerPrefs unchanged, so reading the same key through PlayerPrefs gives the
        /// stored text; the real ObscuredPrefs encrypts keys as well as values.
        /// </summary>
        static string Get(string key) { return PlayerPrefs.GetString(key, null); }
        static void Set(string key, object value) { PlayerPrefs.SetString(key, string.Format(CultureInfo.InvariantCulture, "{0}", value)); }

        public static int GetInt(string key, int defaultValue) { string v = Get(key); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
        public static uint GetUInt(string key, uint defaultValue) { string v = Get(key); return v == null ? defaultValue : uint.Parse(v, CultureInfo.InvariantCulture); }
        public static float GetFloat(string key, float defaultValue) { string v = Get(key); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
        public static bool GetBool(string key, bool defaultValue) { string v = Get(key); return v == null ? defaultValue : bool.Parse(v); }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetUInt(string key, uint value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetBool(string key, bool value) { Set(key, value); }

        public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }
        public static void DeleteAll() { PlayerPrefs.DeleteAll(); }
        public static void Save() { PlayerPrefs.Save(); }
    }
}
