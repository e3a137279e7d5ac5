/*
 * Writes object source text, given as arrays of lines, to .TXT files and starts an external merge
 * tool on a base copy and a version copy. File names come from a full object name split on spaces,
 * whose second and third words give the type and ID. The static Log list is shared by all calls:
 * WriteObjectToFileByPath adds messages to it, GetLog hands it out and ClearLog empties it.
 * RunMergeTool first checks the settings through CheckMergeToolSettings, then writes both files
 * and puts their paths into the tool arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ObjecTEXT
{
	class CommonFuncs
	{
		/// <summary>
		/// Messages build up across calls until ClearLog; GetLog returns this same list instance,
		/// not a copy.
		/// </summary>
		static List<string> Log = new List<string>();
		/// <summary>
		/// %1 is replaced with the full path of the file that was skipped.
		/// </summary>
		static string FileExist = "File %1 already exist.";

		//Очистить лог
		public static void ClearLog()
		{
			Log.Clear();
		}

		//Получить лог
		public static List<string> GetLog()
		{
			return Log;
		}

		//Генерировать имя файла для объекта
		private static string GetObjectFileName(string ObjectName, bool baseVersion)
		{
            // An empty suffix setting falls back to "_base" or "_version"; for example, "object
            // Table 18" with MSNaming gives "TAB18_base.TXT".
            string Suffix;
            if (baseVersion)
            {
                Suffix = ObjecTEXT.Properties.Settings.Default.BaseSuffix;
                if (Suffix == "") Suffix = "_base";
            }
            else
            {
                Suffix = ObjecTEXT.Properties.Settings.Default.VersionSuffix;
                if (Suffix == "") Suffix = "_version";
            }

            if (ObjecTEXT.Properties.Settings.Default.MSNaming)
                return GetObjectMSName(ObjectName) + Suffix + ".TXT";
            else
                return GetObjectCommonName(ObjectName) + Suffix + ".TXT";
		}

		//Генерировать MS-имя объекта
		private static string GetObjectMSName(string ObjectFullName)
		{
			//Добавляем префикс в имя файла
			string Prefix = ObjectFullName.Split(new char[] { ' ' })[1].Substring(0, 3).ToUpper();
			// Needs at least three space-separated words and a second word of at least three
			// characters; for example, "object Table 18" gives "TAB" + "18" = "TAB18".
			return Prefix + ObjectFullName.Split(new char[] { ' ' })[2];
		}

        //Получить обычное имя объекта
        private static string GetObjectCommonName(string ObjectFullName)
        {
            // Joins the second and third words unchanged, so "object Table 18" gives "Table18".
            string Prefix = ObjectFullName.Split(new char[] { ' ' })[1];
            return Prefix + ObjectFullName.Split(new char[] { ' ' })[2];
        }

		//Получить имя файла из CRC32 для случаев типа join
		private static string GetRandomFileName()
		{
			// Hashes a fresh GUID string with CRC32 and drops any sign, so each call gives a new
			// numeric name ending in "_OT.TXT".
			return Math.Abs(CRC32.Compute(System.Guid.NewGuid().ToString())) + "_OT.TXT";
		}

		//Записать текст объекта во временный файл
		public static string WriteObjectToFile(string ObjectName, string[] Source, bool Base)
		{
			string FileName = "";
			// A "join" name lacks the "object Type ID" word layout, so a random name is used.
			if (ObjectName != "join")
				FileName = GetObjectFileName(ObjectName, Base);
			else
				FileName = GetRandomFileName();

			// Without this setting, the bare name is resolved against the current working
			// directory.
			if (ObjecTEXT.Properties.Settings.Default.UseTmpFolder)
				FileName = Path.GetTempPath() + FileName;

			// This constructor replaces any existing file of the same name; the writer is closed
			// even when a write fails.
			using (StreamWriter sw = new StreamWriter(FileName))
			{
                foreach (string Str in Source)
                {
                    sw.WriteLine(Str);
                }

                sw.Flush();
                sw.Close();
			}

			// The returned path is what RunMergeTool puts in place of %1 or %2.
			return FileName;
		}

        //Записать текст объекта в указанный каталог и вернуть имя созданного файла
        public static string WriteObjectToFileByPath(string Folder, string Type, string ID, string[] Source, bool Base, bool BaseOnly)
        {
            string FileName = "";
            string TmpSuffix = "";
            bool OverwriteExisting = ObjecTEXT.Properties.Settings.Default.OverwriteExisting;

            // Unlike GetObjectFileName, an empty suffix setting has no fallback here, so the name
            // may carry no suffix.
            if ((!BaseOnly) && (ObjecTEXT.Properties.Settings.Default.UseSuffix))
            {
                if (Base)
                    TmpSuffix = ObjecTEXT.Properties.Settings.Default.BaseSuffix;
                else
                    TmpSuffix = ObjecTEXT.Properties.Settings.Default.VersionSuffix;
            }

            // Builds "object Type ID" so the naming helpers see Type as the second word and ID as
            // the third.
            if (ObjecTEXT.Properties.Settings.Default.MSNaming)
                FileName = GetObjectMSName("object " + Type + " " + ID) + TmpSuffix + ".TXT";
            else
                FileName = GetObjectCommonName("object " + Type + " " + ID) + TmpSuffix + ".TXT";

            //Добавляем путь
            if (Folder[Folder.Length - 1] != '\\')
                Folder += '\\';

            FileName = Folder + FileName;
			
			// An empty return value tells the caller that nothing was written; the reason is kept
			// in Log.
			if ((!OverwriteExisting) && File.Exists(FileName))
			{
				Log.Add(FileExist.Replace("%1", FileName));
				return "";
			}
			
            // The writer is closed even when a write fails, so the file is not left locked.
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                foreach (string Str in Source)
                {
                    sw.WriteLine(Str);
                }

                sw.Flush();
                sw.Close();
            }

            return FileName;
        }

		//Запустить тул для сравнения двух объектов
		public static void RunMergeTool(string ObjectName, string[] SourceB, string[] SourceV)
		{
			// An empty name writes no files and starts nothing.
			if (ObjectName == "")
				return;
			
			//Проверяем настройки для тулы
			if (CheckMergeToolSettings() == false)
				return;
			
			string ToolPath = ObjecTEXT.Properties.Settings.Default.MergeToolCommand;
			string ToolParams = ObjecTEXT.Properties.Settings.Default.MergeToolParams;
			
			System.Diagnostics.Process ExtProc = new System.Diagnostics.Process();
			
			ExtProc.StartInfo.FileName = ToolPath;
			// The base file is written before the version file; their paths replace %1 and %2 in
			// the parameters.
			ExtProc.StartInfo.Arguments = ToolParams.Replace("%1", WriteObjectToFile(ObjectName, SourceB, true));
			ExtProc.StartInfo.Arguments = ExtProc.StartInfo.Arguments.Replace("%2", WriteObjectToFile(ObjectName, SourceV, false));
			// With shell execution off, the command must name an executable file.
			ExtProc.StartInfo.UseShellExecute = false;
			
			// The tool is not waited on, so this method returns as soon as the process starts.
			ExtProc.Start();
		}

		//Проверить настройки для тулы
		public static bool CheckMergeToolSettings()
		{
			// The checks run in order, and only the first failure is shown to the user.
			if (ObjecTEXT.Properties.Settings.Default.MergeToolCommand == "")
			{
				MessageBox.Show("Merge tool command is not defined in the application options", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			//Проверить, существует ли файл мердж-тула
			if (File.Exists(ObjecTEXT.Properties.Settings.Default.MergeToolCommand.TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' })) == false)
			{
				MessageBox.Show("File " + ObjecTEXT.Properties.Settings.Default.MergeToolCommand + " cannot be found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			//Проверяем наличие параметров
			if (ObjecTEXT.Properties.Settings.Default.MergeToolParams.IndexOf("%1") == -1)
			{
				MessageBox.Show("Placeholder %1 for filename is not defined in the merge tool run parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			if (ObjecTEXT.Properties.Settings.Default.MergeToolParams.IndexOf("%2") == -1)
			{
				MessageBox.Show("Placeholder %2 for filename is not defined in the merge tool run parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
				
			return true;
		}
	}
}
