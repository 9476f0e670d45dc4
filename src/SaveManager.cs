/*
 * Typed loads and saves over ObscuredPrefs, plus play-time tracking: the stored total is read once
 * at construction and written back later with the time since level load added.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SaveManager {

    private float lastPlayTime;

    public SaveManager() {
        lastPlayTime = ObscuredPrefs.GetFloat("playTime", 0);
    }

    public void Save() {
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// A missing key returns defaultValue, so a first run reads 0 or false.
    /// </summary>
    public float LoadFloat(string key, float defaultValue = 0) {
        return ObscuredPrefs.GetFloat(key, defaultValue);
    }

    public uint LoadUInt(string key, uint defaultValue = 0) {
        return ObscuredPrefs.GetUInt(key, defaultValue);
    }

    public bool LoadBool(string key, bool defaultValue = false) {
        return ObscuredPrefs.GetBool(key, defaultValue);
    }

    public void SaveFloat(string key, float value) {
        ObscuredPrefs.SetFloat(key, value);
    }

    public void SaveUInt(string key, uint value) {
        ObscuredPrefs.SetUInt(key, value);
    }

    public void SaveBool(string key, bool value) {
        ObscuredPrefs.SetBool(key, value);
    }

    /// <summary>
    /// This also removes playTime, but lastPlayTime in memory keeps the old total for the next
    /// SavePlayTime.
    /// </summary>
    public void ResetAll() {
        ObscuredPrefs.DeleteAll();
    }

    public void ResetKey(string key) {
        ObscuredPrefs.DeleteKey(key);
    }

    /// <summary>
    /// The base is not updated here, so calls after 10 s and 20 s on a base of 100 write 110 and
    /// then 120, not 130.
    /// </summary>
    public void SavePlayTime() {
        ObscuredPrefs.SetFloat("playTime", GetCurrentPlayTime());
    }

    private float GetCurrentPlayTime() {
        // lastPlayTime is the total stored when this scene loaded; 42.5 seconds after a load on
        // 100 stores 142.5.
        return lastPlayTime + Time.timeSinceLevelLoad;
    }
}
