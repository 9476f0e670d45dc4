using UnityEngine;

/// <summary>
/// The build's version, shown in the options and the about text and sent with contact mails.
/// </summary>
public class apkVersion : MonoBehaviour
{
    public string versionName = "1.0.0";
}
