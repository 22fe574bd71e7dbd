// Stand-in for Everyplay: it keeps the recording state and records nothing; sharing a recorded video completes its upload.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Everyplay
{
	public static event Action<int> UploadDidComplete;

	static bool recording, hasVideo;
	static int uploads;
	static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();

	public static bool IsSupported()
	{
		// Always true here; Everyplay itself answers according to the device and platform.
		return true;
	}

	public static bool IsRecording()
	{
		return recording;
	}

	public static void StartRecording()
	{
		recording = true;
		Debug.Log("[everyplay] recording");
	}

	public static void StopRecording()
	{
		if (recording)
			hasVideo = true;
		recording = false;
		Debug.Log("[everyplay] recording stopped");
	}

	public static void PauseRecording()
	{
		// This only logs, and recording stays on; Everyplay pauses the capture.
		Debug.Log("[everyplay] recording paused");
	}

	public static void ResumeRecording()
	{
		Debug.Log("[everyplay] recording resumed");
	}

	public static void SetMetadata(string key, object value)
	{
		metadata[key] = value;
	}

	public static void PlayLastRecording()
	{
		Debug.Log(hasVideo ? "[everyplay] playing the last recording" : "[everyplay] nothing recorded");
	}

	public static void Show()
	{
		Debug.Log("[everyplay] video list");
	}

	public static void ShowSharingModal()
	{
		if (!hasVideo)
		{
			Debug.Log("[everyplay] nothing recorded to share");
			return;
		}
		List<string> pairs = new List<string>();
		foreach (KeyValuePair<string, object> pair in metadata)
			pairs.Add(pair.Key + ": " + pair.Value);
		Debug.Log("[everyplay] video shared (" + string.Join(", ", pairs) + ")");
		uploads++;
		if (UploadDidComplete != null)
			UploadDidComplete(uploads);
	}
}
