// Stand-in for the Etcetera Android plug-in, a device's mail composer, gallery and alerts: it prints
// the mail and the alert, and copies the image into a Gallery folder under persistentDataPath.
using System;
using System.IO;
using UnityEngine;

public class EtceteraAndroid
{
	public static void showEmailComposer (string toAddress, string subject, string text, bool isHTML)
	{
		showEmailComposer (toAddress, subject, text, isHTML, null);
	}

	public static void showEmailComposer (string toAddress, string subject, string text, bool isHTML, string attachmentFilePath)
	{
		Console.WriteLine ("mail: to " + toAddress + ", subject " + subject + ", body " + text + (attachmentFilePath == null ? string.Empty : ", attachment " + attachmentFilePath));
	}

	public static bool saveImageToGallery (string pathToPhotoFile, string title)
	{
		string gallery = Path.Combine (Application.persistentDataPath, "Gallery");
		Directory.CreateDirectory (gallery);
		string copy = Path.Combine (gallery, title + Path.GetExtension (pathToPhotoFile));
		File.Copy (pathToPhotoFile, copy, true);
		return File.Exists (copy);
	}

	public static void showAlert (string title, string message, string positiveButton)
	{
		Console.WriteLine ("alert: " + title + " " + message + " [" + positiveButton + "]");
	}
}
