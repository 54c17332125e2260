/*
 * Writes the device's unique identifier as one deviceid=...& line into fileName under the
 * persistent data path, replacing any earlier file; it runs in both Awake and Start.
 */
using UnityEngine;
using System;
using System.IO;

[System.Serializable]
public class savedata : MonoBehaviour {
    public string fileName = "MyFile.txt";

    public virtual void  saveData()
    {
        StreamWriter writer = File.CreateText(Path.Combine(Application.persistentDataPath, fileName));
		string deviceId = SystemInfo.deviceUniqueIdentifier;
        
        writer.WriteLine("deviceid={0}&", deviceId);

        writer.Close();
   }

	public virtual void  Start ()
	{
		saveData();
	}
	
	public virtual void  Awake ()
	{
		saveData();
	}
}
