using UnityEngine;

/// <summary>
/// Telemetry. Nothing is sent anywhere: each upload is appended as one line to a local file in the
/// game's folder, beside the log.
/// </summary>
public class StatsServer : MonoBehaviour
{
    public const string UPLOADS_FILENAME = "StatsUploads.txt";

    private void Awake()
    {
        Globals.StatsServer = this;
    }

    public void UploadStats(string s)
    {
        Utils.AppendLine(UPLOADS_FILENAME, s.Replace("\r", " ").Replace("\n", " "));
    }
}
