/*
 * Recreates an empty version file at path plus fileName and logs whether it exists afterward. The
 * two are joined without a separator, so path must end with one. Nothing is created when path is
 * missing.
 */
using System.IO;
using UnityEngine;

public class AssetBundleHelper {

	public static void CreateVersionFile(string path, string fileName) {
		if (!Directory.Exists(path)) {
			Debug.Log("<color=red>CreateVersionFile failed!!! path don't exists!!! path =" + path + " </color>");
		} else {
		    string filePath = path + fileName;

			File.Delete(filePath);
		    StreamWriter sw = File.CreateText(filePath);
		    sw.Close();
		    if (File.Exists(filePath)) {
		        Debug.Log("文件创建成功！");
		    } else {
		        Debug.Log("<color=red>CreateVersionFile failed!!! version file create failed!!! filePath =" + filePath + " </color>");
		    }

			DirectoryInfo folder = new DirectoryInfo(path);

			FileInfo[] files = folder.GetFiles("*.manifest", SearchOption.AllDirectories);
		}
	}
}
