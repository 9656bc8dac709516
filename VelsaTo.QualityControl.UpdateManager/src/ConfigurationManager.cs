/*
 * Keeps per-user settings in a hashtable, loaded from an XML file in isolated storage, and falls
 * back to the application's configured appSettings for names the user has not set. The constructor
 * loads the file once. Writes and removals change only memory until SaveUserSettings rewrites the
 * whole file. Read and write failures are swallowed.
 */
using System; 
using System.Collections; 
using System.Configuration; 
using System.IO.IsolatedStorage; 
using System.IO; 
using System.Text; 
using System.Xml;

namespace VelsaTo.QualityControl.UpdateManager { 
	public class ConfigurationManager { 
		private AppSettingsReader _MachineSettings; 
		private Hashtable _UserSettings; 
		private static string _ConfigFile = "config.xml";
		
		public ConfigurationManager() { 
			_MachineSettings = new AppSettingsReader(); 
			_UserSettings = new Hashtable(); 
			LoadUserSettings(); 
		} 

		#region -- Public Methods -- 

		public void RemoveUserSetting(string name) { 
			if (_UserSettings.ContainsKey(name)) { 
				_UserSettings.Remove(name); 
			} 
		} 

		public void WriteUserSettingAsString(string name, string data) { 
			// Removing first turns Add into an overwrite, since Hashtable.Add throws on a key
			// already present.
			if (_UserSettings.ContainsKey(name)) { 
				_UserSettings.Remove(name); 
			} 
			
			_UserSettings.Add(name, data); 
		} 

		public bool SaveUserSettings() {
			bool result = false;
			
			try {
				IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain(); 
				// FileMode.Create truncates any existing file, so removed keys disappear from
				// disk.
				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(_ConfigFile, 
					FileMode.Create, store); 
				XmlTextWriter writer = new XmlTextWriter(isoStream, Encoding.UTF8); 
				writer.WriteStartDocument(); 
				writer.WriteStartElement("configuration"); 
				writer.WriteStartElement("appSettings"); 
				foreach (string key in _UserSettings.Keys) { 
					writer.WriteStartElement("add"); 
					writer.WriteAttributeString("key", key); 
					writer.WriteAttributeString("value", _UserSettings[key].ToString()); 
					writer.WriteEndElement();
				} 
				writer.WriteEndElement(); 
				writer.WriteEndElement(); 
				writer.Close(); 
				isoStream.Close(); 
				store.Close();
				
				// Only reached when every write succeeds; any exception leaves the result false.
				result = true;
			} 
			catch (Exception) {
			} 
			
			return result;
		} 

		public String GetSettingAsString(string name) { 
			string result = null; 
			
			if (_UserSettings.ContainsKey(name)) { 
				result = _UserSettings[name].ToString(); 
			} 
			else { 
				try { 
					// AppSettingsReader throws when the key is absent, so a name found in neither
					// source yields null.
					result = (string)_MachineSettings.GetValue(name, typeof(string)); 
				} 
				catch (Exception) {} 
			} 

			return result;
		} 

		#endregion

		#region -- Private Methods --

		private void LoadUserSettings() {
			try {
				IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();
				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(_ConfigFile, 
					FileMode.Open, store);
				XmlTextReader reader = new XmlTextReader(isoStream);
				reader.XmlResolver = null;
				while (reader.Read()) {
					// A duplicate key in the file makes Add throw, which stops the load but keeps
					// the settings already read.
					if (reader.Name.Equals("add")) {
						_UserSettings.Add(reader.GetAttribute("key"), reader.GetAttribute("value")); 
					}
				}
				reader.Close(); 
				isoStream.Close(); 
				store.Close();
			}
			catch (Exception) {
			}
		}
		
		#endregion
	} 
}
