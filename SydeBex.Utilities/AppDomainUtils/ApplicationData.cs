namespace SydeBex.Utilities.AppDomainUtils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.Compilation;
    using System.Windows.Forms;

    using SydeBex.Utilities.Properties;
    using SydeBex.Utilities.SerializationUtils;
    using SydeBex.UtilitiesLimited;

    using Ac.ProgressBar;
    using Ac.Products;

    using Autodesk.Revit.UI;

    using MessageBox = System.Windows.Forms.MessageBox;

    /// <summary>
    /// The application data.
    /// </summary>
    public class ApplicationData
    {
        #region Methods

        /// <summary>
        /// The get file name.
        /// </summary>
        /// <param name="FileName">
        /// The file name.
        /// </param>
        /// <param name="DeleteIfExist">
        /// The delete if exist.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // true maps to Delete and false to None. Neither one adds an index.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }
        /// <summary>
        /// The get file name in tools folder.
        /// </summary>
        /// <param name="FileName">The file name.</param>
        /// <param name="DeleteIfExist">The delete if exist.</param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same mapping as GetFileName: true deletes an existing file, false returns its path
            // untouched.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }
        /// <summary>
        /// The get application data and tool folder.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetApplicationDataAndToolFolder()
        {
            // Roaming AppData plus the product and sub-product folders. AppDomain values set
            // through ConfigAppDomain.InitAppDomain win over the resource defaults. No
            // StaticFolder switch is applied here, and nothing is created.
            string StartPathtoFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string subFolder = Resources.ApplicationData_ProductC24;
            string subFolder2 = Resources.ApplicationData_SubProductC24;

            string prodC24 = ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);
            string subProdC24 = ConfigAppDomain.GetValue("ApplicationData_SubProductC24", subFolder2);

            // A value under the _HACK key replaces the sub-product, whatever the other sources
            // say.
            subProdC24 = ConfigAppDomain.GetValue("ApplicationData_SubProductC24_HACK", subProdC24);

            string temp = Path.Combine(prodC24, subProdC24);

            string fullf = Path.Combine(StartPathtoFile, temp);

            return fullf;
        }
        /// <summary>
        /// Gets the folder in application data and tool folder.
        /// </summary>
        /// <param name="folderName">Name of the folder.</param>
        /// <param name="createIfNotExist">if set to <c>true</c> create folder if not exist.</param>
        /// <returns>Returns the folder in application data and tool folder. Example: ApplicationData\TOOLS4REVIT\DOCUMENTATION\FoldeName </returns>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // Creates the folder by default, while the toolName overload below defaults to not
            // creating it.
            string folder = GetApplicationDataAndToolFolder();
            folder = Path.Combine(folder, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>
        /// The get application data and tool folder.
        /// </summary>
        /// <param name="toolName">The tool name.</param>
        /// <param name="createIfNotExist">if set to <c>true</c> [create if not exist].</param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string StartPathtoFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string subFolder = Resources.ApplicationData_ProductC24;
            string prodC24 = ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);

            // toolName stands in for the sub-product. Neither the _HACK key nor the StaticFolder
            // key is consulted.
            string subProdC24 = toolName;
            string temp = Path.Combine(prodC24, subProdC24);
            string fullf = Path.Combine(StartPathtoFile, temp);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(fullf))
            {
                InputOutputUtilities.CreateDirectory(fullf);
            }

            return fullf;
        }

        /// <summary>
        /// The get application data and tool folder.
        /// </summary>
        /// <param name="t4rName">
        /// The t 4 r name.
        /// </param>
        /// <param name="toolWithVersionName">
        /// The tool with version name.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // A plain path join: no AppDomain overrides and no folder creation.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// The get application data.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetApplicationData()
        {
            string StartPathtoFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string subFolder = Resources.ApplicationData_ProductC24;
            string prodC24 = ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);

            return Path.Combine(StartPathtoFile, prodC24);
        }

        /// <summary>
        /// The get file name.
        /// </summary>
        /// <param name="FileName">
        /// The file name.
        /// </param>
        /// <param name="fileExistsAction">
        /// The file exists action.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        /// <exception cref="Exception">
        /// Exception:
        /// </exception>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // Only this resolver passes the name through StringUtils.PrepareFileName. The others
            // use the name exactly as given.
            FileName = StringUtils.PrepareFileName(FileName);
            string StartPathtoFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string subFolder = Resources.ApplicationData_ProductC24;
            string subFolder2 = Resources.ApplicationData_SubProductC24;

            string prodC24 = ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);
            string subProdC24 = ConfigAppDomain.GetValue("ApplicationData_SubProductC24", subFolder2);

            // For the CLT and DOCUMENTATION sub-products the folder comes from the StaticFolder
            // key instead. If that key is unset, the fallback is the resource default, not the
            // value stored under ApplicationData_SubProductC24.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProdC24 = ConfigAppDomain.GetValue("ApplicationData_SubProductC24StaticFolder", subFolder2);
            }

            // This is applied last, so a value under the _HACK key overrides the resource default,
            // the configured sub-product and the StaticFolder choice alike.
            subProdC24 = ConfigAppDomain.GetValue("ApplicationData_SubProductC24_HACK", subProdC24);

            string temp = Path.Combine(prodC24, subProdC24);

            // FileName may carry subfolders. Combining first and then splitting moves any
            // directory part of FileName into dir. With product "P", sub-product "S" and FileName
            // "logs\a.xml", fil is "a.xml" and dir is AppData\P\S\logs.
            string fullf = Path.Combine(temp, FileName);
            string fil = Path.GetFileName(fullf);
            temp = Path.GetDirectoryName(fullf);
            string dir = Path.Combine(StartPathtoFile, temp);

            if (!Directory.Exists(dir))
            {
                // Creates the missing levels one at a time under the roaming AppData root,
                // splitting the relative part on backslashes only.
                string[] path = temp.Split('\\');

                var path2 = StartPathtoFile;

                foreach (var s in path)
                {
                    path2 = Path.Combine(path2, s);

                    if (!Directory.Exists(path2))
                    {
                        Directory.CreateDirectory(path2);
                    }

                }
            }

            string toret = dir + "\\" + fil;

            // With None, or any value without a case below, an existing file is left alone and its
            // own path is returned.
            if (File.Exists(toret))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(toret);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(toret);
                            }
                            catch (Exception)
                            {
                                // Reached only when the delete throws. The existing file is kept
                                // and an indexed name is searched for instead. Nothing is created
                                // here, so the chosen name is only known to be free at the moment
                                // of the check.
                                int i = 1;
                                do
                                {
                                    // The index goes between base name and extension, with no
                                    // separator, starting at 1. "report.xml" becomes
                                    // "report1.xml", then "report2.xml", until a name is not
                                    // taken. The base name drops the directory part of FileName,
                                    // and dir already holds that part, so indexed names stay in
                                    // the same folder.
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    toret = Path.Combine(dir, newFileName);
                                    i = i + 1;
                                }
                                while (File.Exists(toret));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            // The existing file is never touched. The result is always the first
                            // free indexed name counting from 1.
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                toret = Path.Combine(dir, newFileName);
                                i = i + 1;
                            }
                            while (File.Exists(toret));
                            break;
                        }
                }
            }

            return toret;
        }

        /// <summary>
        /// Gets the name of the file in user local.
        /// </summary>
        /// <param name="Folder">The folder.</param>
        /// <param name="FileName">Name of the file.</param>
        /// <param name="fileExistsAction">The file exists action.</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Uses the local, non-roaming AppData. Only Delete is acted on. AddIndex and
            // DeleteOrAddIndex return the existing file's path unchanged, as None does.
            string StartPathtoFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // C:\users\user\AppData\Local

            string dir = Path.Combine(StartPathtoFile, Folder);

            if (!Directory.Exists(dir))
            {
                // Folder is split on backslashes, and each level is created under the local
                // AppData root.
                var path1 = Folder.Split('\\');

                var path2 = StartPathtoFile;

                for (int k = 0; k <= path1.Length - 1; k++)
                {
                    path2 = path2 + "\\" + path1[k];
                    if (!Directory.Exists(path2))
                    {
                        Directory.CreateDirectory(path2);
                    }

                }
            }

            string toret = Path.Combine(dir, FileName);

            if (File.Exists(toret))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(toret);
                }
            }

            return toret;
        }

        /// <summary>
        /// The get file name.
        /// </summary>
        /// <param name="FileName">
        /// The file name.
        /// </param>
        /// <param name="Folder">
        /// The folder.
        /// </param>
        /// <param name="fileExistsAction">
        /// The file exists action.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        /// <exception cref="Exception">
        /// Exception:
        /// </exception>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is used as given. Directory.CreateDirectory builds every missing parent in
            // one call.
            string dir = Folder;

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            string toret = dir + "\\" + FileName;

            if (File.Exists(toret))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(toret);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(toret);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    toret = Path.Combine(dir, newFileName);
                                    i = i + 1;
                                }
                                while (File.Exists(toret));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                toret = Path.Combine(dir, newFileName);
                                i = i + 1;
                            }
                            while (File.Exists(toret));
                            break;
                        }
                }
            }
            return toret;
        }

        /// <summary>
        /// The get tool name folder name.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetToolNameFolderName()
        {
            string subFolder = Resources.ApplicationData_ProductC24;
            return ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);
        }

        /// <summary>
        /// The get folder name in folder.
        /// </summary>
        /// <param name="FolderName">
        /// The folder name.
        /// </param>
        /// <param name="Folder">
        /// The folder.
        /// </param>
        /// <param name="fileExistsAction">
        /// The file exists action.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        /// <exception cref="Exception">
        /// Exception:
        /// </exception>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Returns Folder\FolderName, creating each missing level of FolderName under Folder.
            // No file check is made.
            string dir = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(dir))
            {
                var path1 = FolderName.Split('\\');

                var path2 = Folder;

                for (int k = 0; k <= path1.Length - 1; k++)
                {
                    path2 = path2 + "\\" + path1[k];
                    if (!Directory.Exists(path2))
                    {
                        Directory.CreateDirectory(path2);
                    }
                }
            }

            return dir;
        }

        /// <summary>
        /// The get file name.
        /// </summary>
        /// <param name="FileName">
        /// The file name.
        /// </param>
        /// <param name="fileExistsAction">
        /// The file exists action.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        /// <exception cref="Exception">
        /// Exception:
        /// </exception>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // Only the product folder is used, with no sub-product level.
            string StartPathtoFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string subFolder = Resources.ApplicationData_ProductC24;
            string prodC24 = ConfigAppDomain.GetValue("ApplicationData_ProductC24", subFolder);

            string dir = Path.Combine(StartPathtoFile, prodC24);

            if (!Directory.Exists(dir))
            {
                var path1 = prodC24.Split('\\');

                var path2 = StartPathtoFile;

                for (int k = 0; k <= path1.Length - 1; k++)
                {
                    path2 = path2 + "\\" + path1[k];
                    if (!Directory.Exists(path2))
                    {
                        Directory.CreateDirectory(path2);
                    }
                }
            }

            string toret = dir + "\\" + FileName;

            if (File.Exists(toret))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(toret);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(toret);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    toret = Path.Combine(dir, newFileName);
                                    i = i + 1;
                                }
                                while (File.Exists(toret));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                toret = Path.Combine(dir, newFileName);
                                i = i + 1;
                            }
                            while (File.Exists(toret));
                            break;
                        }
                }
            }

            return toret;
        }

        /// <summary>
        /// The serialize xml.
        /// </summary>
        /// <param name="oSerializationObject">
        /// The o serialization object.
        /// </param>
        /// <param name="sFileName">
        /// The s file name.
        /// </param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Always overwrites. An existing file is deleted first, and GetFileName creates any
            // missing folders.
            string toSeri = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, toSeri);
        }
        /// <summary>
        /// The serialize xml.
        /// </summary>
        /// <param name="oSerializationObject">
        /// The o serialization object.
        /// </param>
        /// <param name="sFileName">
        /// The s file name.
        /// </param>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // The folders come from the arguments, not from the AppDomain values. They are created
            // under roaming AppData if missing.
            string folder = Path.Combine(productFolder, subProductFolder);

            string subFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dirt = Path.Combine(subFolder, folder);

            if (!Directory.Exists(dirt))
            {
                var path1 = folder.Split('\\');

                var path2 = subFolder;

                for (int k = 0; k <= path1.Length - 1; k++)
                {
                    path2 = path2 + "\\" + path1[k];
                    if (!Directory.Exists(path2))
                    {
                        Directory.CreateDirectory(path2);
                    }

                }
            }

            // An existing file of that name is deleted before writing.
            string toSeri = GetFullPath(dirt, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, toSeri);
        }
        /// <summary>
        /// The delete file.
        /// </summary>
        /// <param name="sFileName">
        /// The s file name.
        /// </param>
        public static void DeleteFile(string sFileName)
        {
            // Resolving with delete set also creates any missing folders as a side effect.
            string sFileNameTemp = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(sFileNameTemp);
        }
        /// <summary>
        /// The deserialize xml.
        /// </summary>
        /// <param name="oSerializationClass">
        /// The o serialization class.
        /// </param>
        /// <param name="sFileName">
        /// The s file name.
        /// </param>
        /// <returns>
        /// The System.Object.
        /// </returns>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // None keeps the file in place. A missing file yields null, but resolving still
            // creates any missing folders.
            string temp = GetFileName(sFileName, false);

            if (File.Exists(temp))
            {
                return Serializer.DeserializeXml(oSerializationClass, temp, false, false);
            }

            return null;
        }
        /// <summary>
        /// The deserialize xml.
        /// </summary>
        /// <param name="oSerializationClass">
        /// The o serialization class.
        /// </param>
        /// <param name="sFileName">
        /// The s file name.
        /// </param>
        /// <returns>
        /// The System.Object.
        /// </returns>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            // No folders are created on this path. A missing folder only makes File.Exists false,
            // so null is returned.
            string temp = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);

            if (File.Exists(temp))
            {
                return Serializer.DeserializeXml(oSerializationClass, temp, false, false);
            }

            return null;
        }

        /// <summary>
        /// Gets the full name of the file.
        /// </summary>
        /// <param name="sFileName">Name of the s file.</param>
        /// <param name="productFolder">The product folder.</param>
        /// <param name="subProductFolder">The sub product folder.</param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// The get full path.
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        /// <param name="FileName">
        /// The file name.
        /// </param>
        /// <param name="fileExistsAction">
        /// The file exists action.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        /// <exception cref="Exception">
        /// Exception:
        /// </exception>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Joins with a literal backslash and creates no folders. An existing file is handled
            // the same way as in GetFileName.
            string toret = folder + "\\" + FileName;

            if (File.Exists(toret))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(toret);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(toret);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    toret = Path.Combine(folder, newFileName);
                                    i = i + 1;
                                }
                                while (File.Exists(toret));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                toret = Path.Combine(folder, newFileName);
                                i = i + 1;
                            }
                            while (File.Exists(toret));
                            break;
                        }
                }
            }
            return toret;
        }

        /// <summary>
        /// The check write permissions in application data folder.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            // Probes by writing and then deleting test_Permissions.txt, replacing any file of that
            // name. The folder is built from the resource defaults, not the AppDomain overrides.
            // When it is missing, the roaming AppData root is probed instead. Any exception, not
            // only access denial, returns false.
            string app = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string test = Path.Combine(app, Resources.ApplicationData_ProductC24, Resources.ApplicationData_SubProductC24);
            string test2 = app + "\\test_Permissions.txt";

            if (Directory.Exists(test))
            {
                test2 = test + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(test2, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }
                    File.Delete(test2);
                }
                catch (UnauthorizedAccessException e1)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                test2 = app + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(test2, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("sometext");
                        }
                    }
                    File.Delete(test2);
                }
                catch (UnauthorizedAccessException e1)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The check write permissions in application data folder.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // A folder that does not exist is not probed, and the method returns true.
            string test2 = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                test2 = folder + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(test2, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }
                    File.Delete(test2);
                }
                catch (UnauthorizedAccessException e1)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The deserialize xml.
        /// </summary>
        /// <param name="oSerializationClass">The o serialization class.</param>
        /// <param name="sFileName">Name of the s file.</param>
        /// <param name="catchExceptions">The catch exceptions.</param>
        /// <returns></returns>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // With catchExceptions set, every failure, including a malformed file, returns null;
            // without it, failures are thrown, so a missing file stays apart from an unreadable one.
            try
            {
                string temp = GetFileName(sFileName, false);

                if (File.Exists(temp))
                {
                    return Serializer.DeserializeXml(oSerializationClass, temp, false, false);
                }

                return null;
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserializes the XML from path.
        /// </summary>
        /// <param name="oSerializationClass">The o serialization class.</param>
        /// <param name="fullPath">The full path.</param>
        /// <returns></returns>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // A missing file returns null. The check flag is passed straight to Serializer.
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }

            return null;
        }

        /// <summary>
        /// Gets the full name of the file.
        /// </summary>
        /// <param name="sFileName">Name of the s file.</param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Renames the file.
        /// </summary>
        /// <param name="pathOld">The path old.</param>
        /// <param name="pathNew">The path new.</param>
        public static void RenameFile(string pathOld, string pathNew)
        {
            // The target is resolved with delete set, so an existing target is removed first
            // and File.Copy, which does not overwrite, does not fail on it. The copy runs
            // before the delete, so if the delete fails both files remain. Exceptions are passed
            // on to the caller.
            string wOld = GetFileName(pathOld, false);
            string wNew = GetFileName(pathNew, true);

            System.IO.File.Copy(wOld, wNew);
            System.IO.File.Delete(wOld);
        }

        /// <summary>
        /// Serializes the XML with path.
        /// </summary>
        /// <param name="oSerializationObject">The o serialization object.</param>
        /// <param name="fullPath">The full path.</param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Gets the folder path.
        /// </summary>
        /// <param name="productFolder">The product folder.</param>
        /// <param name="subProductFolder">The sub product folder.</param>
        /// <returns></returns>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
        }

        /// <summary>
        /// Deletes the file by full path.
        /// </summary>
        /// <param name="fullPath">The full path.</param>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the file2 isolated storage.
        /// </summary>
        /// <param name="sourceFullFileName">Full name of the source file.</param>
        /// <param name="destinationFileName">Name of the destination file.</param>
        /// <returns></returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination is cleared first so that File.Copy does not fail on an existing
            // file. Returns the new full path, or an empty string when the copy throws.
            string toFullFileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, toFullFileName);
                return toFullFileName;
            }
            catch
            { }
            return string.Empty;
        }

        /// <summary>
        /// The set library paths.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="libraryPath">The library path.</param>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Clears the bare, "T4B " and "T4R " entries for this name first. It receives the name
            // before the prefix is added below.
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();

            // Entries are always written under the "T4B " prefix.
            displayName = "T4B " + displayName;

            foreach (KeyValuePair<string, string> item in paths)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        // Changing paths inside the foreach works only because the method returns
                        // right after, before the enumerator moves again. Continuing the loop
                        // after this edit would throw InvalidOperationException.
                        paths.Remove(item);
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }

                    return;
                }
            }

            // No entry with this key was found above, so Add cannot hit a duplicate key.
            paths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        /// <summary>
        /// The remove library path.
        /// </summary>
        /// <param name="application">
        /// The application.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        /// <param name="libraryPath">
        /// The library path.
        /// </param>
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
        }

        /// <summary>
        /// The remove from library path.
        /// </summary>
        /// <param name="application">
        /// The application.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            // Removes all three spellings of the name, and calls SetLibraryPaths only if something
            // was removed. Any exception is swallowed.
            try
            {
                IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();


                string name1 = "T4B " + displayName;
                bool removed = false;
                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    removed = true;
                }
                if (paths.ContainsKey(name1))
                {
                    paths.Remove(name1);
                    removed = true;
                }

                name1 = "T4R " + displayName;
                if (paths.ContainsKey(name1))
                {
                    paths.Remove(name1);
                    removed = true;
                }

                if (removed)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// The file exists action.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// The none.
            /// </summary>
            None,

            /// <summary>
            /// The delete.
            /// </summary>
            Delete,

            /// <summary>
            /// The delete or add index.
            /// </summary>
            DeleteOrAddIndex,

            /// <summary>
            /// The add index.
            /// </summary>
            AddIndex,
        }
    }
}
