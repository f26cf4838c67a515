/*
 * Tracks downloaded asset bundles in a "key|value" text file under a platform-specific directory.
 * The constructor reads that file into storeLocation. checkVersion then compares the stored
 * version with the current one and clears all entries when the stored one is missing or older.
 * Save2Local writes a bundle to disk only if its entry is not "1", then marks it "1" and rewrites
 * the config through encodeConfig and FileStreamWriteFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Paladin.Util
{
	/// <summary>
	/// Config manager.
	/// This class allow user easily distenguish which assets and thier's storage path
	/// </summary>
	public class ConfigManager 
	{

		private string docName = "CharacterAsset.cfg";
		private string storeDir = "/assetbundles/";
		private string VersionKey = "VersionKey";

		/// <summary>
		/// 會記錄該asset檔名與其檔案儲存路徑
		/// </summary>
		public Dictionary<string, string> storeLocation= new Dictionary<string, string>();

		/// <summary>
		/// getConfig must fill storeLocation before checkVersion compares it: with no config file,
		/// version "0" is added, checkVersion(1) clears everything and stores "1", and that reaches
		/// disk only when updateConfig later runs, as from Save2Local.
		/// </summary>
		public ConfigManager (string storeDir, string docName) 
		{
			this.storeDir = storeDir;
			this.docName = docName;
			getConfig ();
			
			checkVersion(1);
		}
		
		//get the storage path according to different platform.
		public string AssetStoreBaseURL{
			// storeDir is appended directly to the base path and later to asset names, so it needs
			// leading and trailing slashes.
			get{
				if( Application.platform == RuntimePlatform.Android){
					if(Debug.isDebugBuild){
						Debug.Log ("AssetStoreBaseURL UNITY_ANDROID = "+Application.persistentDataPath + storeDir);
					}
					return Application.persistentDataPath + storeDir;
				}
				else if( Application.platform == RuntimePlatform.IPhonePlayer){
					// Drops the last two path segments of dataPath and appends Documents:
					// "/a/b/Game.app/Data" gives "/a/b/Documents" plus storeDir.
					string sdRoot = Application.dataPath.Substring (0, Application.dataPath.LastIndexOf ('/'));
					sdRoot = sdRoot.Substring (0, sdRoot.LastIndexOf ('/')) + "/Documents" +storeDir;
					if(Debug.isDebugBuild){
						Debug.Log ("AssetStoreBaseURL UNITY_IPHONE = "+ sdRoot);
					}
					return sdRoot;
				}

				if(Debug.isDebugBuild){
					Debug.Log ("AssetStoreBaseURL UNITY_EDITOR = "+ Application.dataPath +"/StreamingAssets"+ storeDir);
				}
				return Application.dataPath +"/StreamingAssets"+ storeDir;
			}
		}
		
		/// <summary>
		/// Checks if need to update resource.
		/// </summary>
		/// <param name="versionKey">Version key.</param>
		public bool checkVersion(int versionKey)
		{
			if( Debug.isDebugBuild ){
				Debug.Log ("Check if need to update resource");
			}
				
			if( !storeLocation.ContainsKey( VersionKey )){
				if(Debug.isDebugBuild)				
					Debug.Log ("Can not find any version key");

				// Clearing also drops every asset's saved flag, so each bundle is written again by
				// its next Save2Local.
				updateResource();

				storeLocation.Add(VersionKey, string.Empty + versionKey);
				return true;
			}
			
			// int.Parse throws FormatException if the stored value is not numeric; an equal
			// version falls through and keeps all entries.
			if( compareKey( int.Parse(storeLocation[VersionKey]), versionKey ) ) {
				if( Debug.isDebugBuild )
					Debug.Log ("Find a newer version");
				updateResource();
				storeLocation[VersionKey] = string.Empty + versionKey;
				return true;
			}
			
			if( Debug.isDebugBuild )
				
				Debug.Log ("Already have the newest version");
			return false;
		}
		
		
		/// <summary>
		/// Updates the resource.
		/// 清空ConfigManager所記錄的資料
		/// </summary>
		public void updateResource(){
			storeLocation.Clear();
		}

		public static bool compareKey( int currentKey, int newKey ){
			if( Debug.isDebugBuild ){
				Debug.Log ("currentKey = "+ currentKey + ", newKey = "+ newKey);
			}
			return newKey>currentKey;
		}
		
		public void Save2Local(WWW database, string assetname){
			if( Debug.isDebugBuild ){
				Debug.Log ("Check if need to save to Local = "+ assetname );
			}
				
			// A new asset starts at "0"; only "1" means its file has already been written.
			if (!storeLocation.ContainsKey (assetname)) {
				storeLocation.Add (assetname, "0");
			}
			
			if (!storeLocation [assetname].Equals ("1")) {
				
				if( Debug.isDebugBuild ){
					Debug.Log ("Save Data to = "+ AssetStoreBaseURL + assetname);
				}

				// The directory is created if missing; FileMode.Create below overwrites any
				// existing file.
				FileInfo assetFile = new FileInfo(AssetStoreBaseURL + assetname);			
				if (!assetFile.Exists) {
					if (!Directory.Exists (AssetStoreBaseURL)) {
						Directory.CreateDirectory (AssetStoreBaseURL);
					}
				}

				using FileStream stream = new FileStream (AssetStoreBaseURL + assetname, FileMode.Create);
				stream.Write (database.bytes, 0, database.bytes.Length);
				stream.Close (); 
				// The flag is set and the config rewritten only after the write returns; an
				// exception leaves the entry at "0".
				storeLocation [assetname] = "1";
				updateConfig ();
			}
			
		}

		public string encodeConfig(){
			string result = string.Empty;
			
			foreach(KeyValuePair<string,string> pair in storeLocation){
				// Each entry becomes one line, for example "VersionKey|1\n"; a key or value
				// containing '|' or a newline would not read back the same.
				result += pair.Key + "|" + pair.Value + "\n";
			}
			return result;
		}

		public void decodeConfig(string str){
			string[] cut = str.Split ('\n');
			
			for (int i=0; i<cut.Length; i++) {
				string[] temp = cut[i].Split ('|');
				// Lines without exactly two fields, such as the empty one after the final newline,
				// are skipped; a key already present makes Dictionary.Add throw ArgumentException.
				if(temp.Length == 2)
					storeLocation.Add(temp[0], temp[1]);
			}
		}
		
		public void updateConfig()
		{
			
			string config = encodeConfig ();
			if(Debug.isDebugBuild)	{
				Debug.Log ("updateConfig = "+ config);
			}
			FileStreamWriteFile (AssetStoreBaseURL, docName, config);
		}

		public void getConfig()
		{
			string s = FilesStreamReadFile (AssetStoreBaseURL, docName);
			// A null result means the file is missing or could not be read.
			if (s != null) {
				if(Debug.isDebugBuild)	{
					Debug.Log("getConfig()="+s);
				}
							
				decodeConfig(s);
			}
			else
			{
				if(Debug.isDebugBuild)	{
					Debug.Log("getConfig()= Can not find config file!");
				}
						
				if( !storeLocation.ContainsKey( VersionKey )){
					storeLocation.Add(VersionKey, "0");
				}
			}
		}

		/// <summary>
		/// Writes the text as UTF-8 and replaces any existing file.
		/// </summary>
		public static void FileStreamWriteFile(  string path, string name, string data )
		{	
			//文件夹不存在，则建文件夹
			if( !Directory.Exists( path ) ) {
				System.IO.Directory.CreateDirectory( path );
			}
			
			using FileStream fs = new FileStream( path+name, FileMode.Create );
			
			byte[] swriteArray = Encoding.UTF8.GetBytes( data );
			fs.Write( swriteArray, 0, swriteArray.Length );
			
			fs.Close();
		}

		public static string FilesStreamReadFile(string path, string name )
		{
			//文件不存在时
			FileInfo file = new FileInfo(path+name);			
			// Returns null when the file is missing or when any read step throws.
			if(!file.Exists)
				return null;

			// Open the stream and read it back. 
			try  
			{ 
				using FileStream fs = new FileStream(path+name, FileMode.Open); 
				byte[] b = new byte[fs.Length];

				int length = (int)fs.Length; 
				int read=0; 

				// Read may return fewer bytes than requested, so reading continues until the
				// buffer is full or the stream ends.
				while (length > 0) 
				{ 
					int n = fs.Read(b, read, length); 
					if (n == 0) 
						break; 

					read += n; 
					length -= n; 
				} 
				fs.Close(); 

				if(Debug.isDebugBuild){
					Debug.Log ("FilesStreamReadFile = "+Encoding.UTF8.GetString(b));
				}

				return Encoding.UTF8.GetString(b);
			}  
			catch(Exception e){
				if(Debug.isDebugBuild){
					Debug.Log ("FilesStreamReadFile exception= "+e);
				}
				return null; 
			}

		}
	}
}
