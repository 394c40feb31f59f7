/*
 * Stores each settings object as a binary file in a CfgFILES folder beside the executable, named
 * after its ConfigType value. Each Get method reads its file through getConfigInfo and returns a
 * new default instance when the file is missing, unreadable or holds another class, so callers
 * always get a non-null object. SaveConfigInfo writes one object per type and replaces the earlier
 * file. Reading goes through ConfigBinder, which refuses types outside a short allowed set.
 */
using Spirit.PriroTor.Setting;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace PriroTor.Utils {
	public class ConfigLord {


		private ConfigLord() {

		}



		public static SearchInfo GetSearchInfo() {

			 SearchInfo searchInfo;
			object obj = getConfigInfo(Model.ConfigType.SearchInfo);
			// The type test also catches a file that was saved under this ConfigType but holds a
			// different class.
			if (obj != null && obj is SearchInfo) {
				searchInfo = (SearchInfo)obj;
			}
			else {
				searchInfo = new SearchInfo();
			}

			return searchInfo;
		}


		public static Setting.DeleteInfo GetDeleteInfo() {

			Setting.DeleteInfo deleteInfo;
			object obj = getConfigInfo(Model.ConfigType.DeleteInfo);
			if (obj != null && obj is Setting.DeleteInfo) {
				deleteInfo = (Setting.DeleteInfo)obj;
			}
			else {
				deleteInfo = new Setting.DeleteInfo();
			}

			return deleteInfo;
		}



		public static Setting.DelInfo GetDelInfo() {

			Setting.DelInfo delInfo;
			object obj = getConfigInfo(Model.ConfigType.DelInfo);
			if (obj != null && obj is Setting.DelInfo) {
				delInfo = (Setting.DelInfo)obj;
			}
			else {
				delInfo = new Setting.DelInfo();
			}

			return delInfo;
		}



		public static Setting.ExtentionInfo GetExtentionInfo() {

			Setting.ExtentionInfo extentionInfo;
			object obj = getConfigInfo(Model.ConfigType.ExtentionInfo);
			if (obj != null && obj is Setting.ExtentionInfo) {
				extentionInfo = (Setting.ExtentionInfo)obj;
			}
			else {
				extentionInfo = new Setting.ExtentionInfo();
			}

			return extentionInfo;
		}



		public static Setting.FileNameCaseInfo GetFileNameCaseInfo() {

			Setting.FileNameCaseInfo fileNameCaseInfo;
			object obj = getConfigInfo(Model.ConfigType.FileNameCaseInfo);
			if (obj != null && obj is Setting.FileNameCaseInfo) {
				fileNameCaseInfo = (Setting.FileNameCaseInfo)obj;
			}
			else {
				fileNameCaseInfo = new Setting.FileNameCaseInfo();
			}

			return fileNameCaseInfo;
		}


		public static Setting.FixsInfo GetFixsInfo() {

			Setting.FixsInfo fixInfo;
			object obj = getConfigInfo(Model.ConfigType.FixsInfo);
			if (obj != null && obj is Setting.FixsInfo) {
				fixInfo = (Setting.FixsInfo)obj;
			}
			else {
				fixInfo = new Setting.FixsInfo();
			}

			return fixInfo;
		}


		public static Setting.FolderNameCaseInfo GetFolderNameCaseInfo() {

			Setting.FolderNameCaseInfo folderNameCaseInfo;
			object obj = getConfigInfo(Model.ConfigType.FolderNameCaseInfo);
			if (obj != null && obj is Setting.FolderNameCaseInfo) {
				folderNameCaseInfo = (Setting.FolderNameCaseInfo)obj;
			}
			else {
				folderNameCaseInfo = new Setting.FolderNameCaseInfo();
			}

			return folderNameCaseInfo;
		}



		public static Setting.InsertInfo GetInsertInfo() {

			Setting.InsertInfo insertInfo;
			object obj = getConfigInfo(Model.ConfigType.InsertInfo);
			if (obj != null && obj is Setting.InsertInfo) {
				insertInfo = (Setting.InsertInfo)obj;
			}
			else {
				insertInfo = new Setting.InsertInfo();
			}

			return insertInfo;
		}


		public static Setting.NumInfo GetNumInfo() {

			Setting.NumInfo numInfo;
			object obj = getConfigInfo(Model.ConfigType.NumInfo);
			if (obj != null && obj is Setting.NumInfo) {
				numInfo = (Setting.NumInfo)obj;
			}
			else {
				numInfo = new Setting.NumInfo();
			}

			return numInfo;
		}


		public static Setting.RandomInfo GetRandomInfo() {

			Setting.RandomInfo randomInfo;
			object obj = getConfigInfo(Model.ConfigType.RandomInfo);
			if (obj != null && obj is Setting.RandomInfo) {
				randomInfo = (Setting.RandomInfo)obj;
			}
			else {
				randomInfo = new Setting.RandomInfo();
			}

			return randomInfo;
		}


		public static Setting.ReplaceInfo GetReplaceInfo() {

			Setting.ReplaceInfo replaceInfo;
			object obj = getConfigInfo(Model.ConfigType.ReplaceInfo);
			if (obj != null && obj is Setting.ReplaceInfo) {
				replaceInfo = (Setting.ReplaceInfo)obj;
			}
			else {
				replaceInfo = new Setting.ReplaceInfo();
			}

			return replaceInfo;
		}





		public static void SaveConfigInfo(object obj, Model.ConfigType configType) {
			// Any error, from creating the folder to serializing, is swallowed, so a caller cannot
			// tell whether the save succeeded.
			try {
				//BinaryFormatter类将对象序列化/反序列化 成二进制流
				BinaryFormatter bf = new BinaryFormatter();

				string path = Path.Combine(Application.StartupPath, "CfgFILES");
				if (!Directory.Exists(path)) {
					Directory.CreateDirectory(path);
				}
				// FileMode.Create truncates any earlier file of the same type, so only the latest
				// object is kept.
				path = Path.Combine(path, configType.ToString());
				Stream sWrite = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
				bf.Serialize(sWrite, obj);
				sWrite.Close();
			}
			catch {

			}
		}



		/// <summary>
		/// Returns the deserialized object, or null on any failure. A missing file makes
		/// FileMode.Open throw, and a refused type makes the binder throw; both are caught below.
		/// </summary>
		private static object getConfigInfo(Model.ConfigType configType) {
			try {
				string path = Path.Combine(Application.StartupPath, "CfgFILES");
				if (!Directory.Exists(path)) {
					// The folder is created even on a read, so a first run leaves an empty
					// CfgFILES folder.
					Directory.CreateDirectory(path);
				}
				path = Path.Combine(path, configType.ToString());
				using (Stream sRead = new FileStream(path, FileMode.Open, FileAccess.Read)) {
					BinaryFormatter bf = new BinaryFormatter();
					// The binder is set before Deserialize, so every type named in the stream is
					// checked, including the types of nested fields.
					bf.Binder = new ConfigBinder();
					object obj = bf.Deserialize(sRead);
					sRead.Close();
					return obj;
				}
			}
			catch {
				return null;
			}
		}



		/// <summary>
		/// Limits which types the binary data may name; any other type aborts the whole read.
		/// </summary>
		private sealed class ConfigBinder : SerializationBinder {

			public override Type BindToType(string assemblyName, string typeName) {
				// A name that cannot be resolved gives null instead of an exception and is refused
				// in the same way as a disallowed type.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !isAllowed(type)) {
					throw new SerializationException("Unexpected type: " + typeName);
				}
				return type;
			}

			private static bool isAllowed(Type type) {
				// Arrays are judged by their element type, so int[] passes.
				if (type.IsArray) {
					return isAllowed(type.GetElementType());
				}
				// Every type defined in this program's own assembly is accepted.
				if (type.Assembly == typeof(ConfigLord).Assembly) {
					return true;
				}
				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
					|| type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid)) {
					return true;
				}
				// Generic types from the core library pass only if they come from
				// System.Collections.Generic or are Nullable<>, are not delegates, and every type
				// argument passes too. For example, List<string> is accepted, but a List of a type
				// from another library is not.
				if (type.IsGenericType && type.Assembly == typeof(object).Assembly
					&& !typeof(Delegate).IsAssignableFrom(type)
					&& (type.Namespace == "System.Collections.Generic" || type.GetGenericTypeDefinition() == typeof(Nullable<>))) {
					foreach (Type argument in type.GetGenericArguments()) {
						if (!isAllowed(argument)) {
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}
	}
}
