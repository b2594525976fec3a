/*
 * Builds paths under the user's roaming application-data folder, and in one method the local one,
 * from a product folder and a sub-product folder. The resource values for these folders are passed
 * as defaults to ConfigAppDomain lookups, and those lookups are made afresh on each call. Most
 * path builders create any missing folders level by level. They then apply a FileExistsAction to a
 * file that already sits at the target path: leave it, delete it, keep it and pick a free numbered
 * name, or try deleting it and fall back to a numbered name if the delete throws. The XML helpers
 * resolve a path through these builders and then hand it to SerializationUtils.Serializer. A write
 * probe creates and removes a test file, and the last methods edit Revit's library-path map by
 * display name, using the "T4B " and "T4R " prefixes.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using TeltaLix.Utilities.FileUtils;

namespace TeltaLix.Utilities.AppDomainUtils
{
    /// <summary>
    /// Static helpers only, with no fields. Every folder name is re-read through ConfigAppDomain
    /// inside each method rather than being cached here.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Returns a fullName in the Tools4Revit Appdatafolder (Can be used to store info and e.g. log files instead of writing them to the program dll folder)
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // true maps to Delete and false maps to None. An existing file is therefore either
            // removed or left alone, and the numbered-name modes cannot be reached through this
            // overload.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Uses the same bool mapping as GetFileName. The tools folder is one level higher,
            // directly under the product folder, with no sub-product folder.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetApplicationDataAndToolFolder()
        {
            // Returns the roaming product\sub-product path without creating anything on disk.
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productF33 = Properties.Resources.ApplicationData_ProductF33;
            string subProductF33 = Properties.Resources.ApplicationData_SubProductF33;

            // The resource strings are only the default arguments here; a ConfigAppDomain entry
            // under the same key is what decides the folder names.
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF33", subProductF33);

            // The _HACK key is read last, with the current sub-product value as its default, so
            // when it is set it wins over ApplicationData_SubProductF33. When it is not set, the
            // earlier value passes through unchanged.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF33_HACK", subProductFolder);

            // Path.Combine drops everything before a rooted argument, so a configured folder value
            // that is an absolute path replaces the application-data prefix instead of being
            // nested under it.
            string FileName = Path.Combine(productFolder, subProductFolder);

            return Path.Combine(strSystemFolder, FileName);
        }

        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // Starts from the product\sub-product folder and appends folderName. Unlike the
            // toolName overload, this method creates the folder by default.
            string result = GetApplicationDataAndToolFolder();
            result = Path.Combine(result, folderName);

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(result))
                {
                    InputOutputUtilities.CreateDirectory(result);
                }
            }

            return result;
        }

        /// <summary>
        /// toolName takes the place of the sub-product folder, so neither the SubProductF33 key nor
        /// the _HACK key is consulted. Folders are created only when createIfNotExist is passed as
        /// true; the default is false.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productF33 = Properties.Resources.ApplicationData_ProductF33;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);

            string productFolderTool = toolName; //Toolname instead of SubProductFolder

            string FileName = Path.Combine(productFolder, productFolderTool); //set file name to the Common products folder and tool folder

            string pathToFile = Path.Combine(strSystemFolder, FileName); //set Filename to system folder, Common and Toolfolder

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(pathToFile))
                {
                    InputOutputUtilities.CreateDirectory(pathToFile);
                }
            }

            return pathToFile;
        }

        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Combines the raw arguments under roaming application data with no ConfigAppDomain
            // lookup and no folder creation.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        public static string GetApplicationData()
        {
            // Returns the product-level folder only, one level above the folders used by
            // GetFileName.
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productF33 = Properties.Resources.ApplicationData_ProductF33;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);

            return Path.Combine(strSystemFolder, productFolder);
        }

        /// <summary>
        /// Return Application Data File Name And Path
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // FileName is replaced by the PrepareFileName result. Every later step, including the
            // numbered names built below, works from that prepared value.
            FileName = FileName.PrepareFileName();
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productF33 = Properties.Resources.ApplicationData_ProductF33;
            string subProductF33 = Properties.Resources.ApplicationData_SubProductF33;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF33", subProductF33);

            // For that configuration the sub-product folder comes from the StaticFolder key
            // instead, with the resource value as the fallback. Any ApplicationData_SubProductF33
            // value is discarded, but the _HACK key below can still override the result.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF33StaticFolder", subProductF33);
            }

            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF33_HACK", subProductFolder);

            // FileName may carry subfolders of its own. Combining first and then splitting moves
            // them into the folder part. Example: product "P", sub-product "S" and FileName
            // "logs\\a.txt" give folderName "P\\S\\logs" and desiredFileName "a.txt".
            string combinedFileName = Path.Combine(productFolder, subProductFolder, FileName);

            string desiredFileName = Path.GetFileName(combinedFileName);

            string folderName = Path.GetDirectoryName(combinedFileName);
            string desiredFolderstructure = Path.Combine(strSystemFolder, folderName);

            //Check folder Exists
            if (!Directory.Exists(desiredFolderstructure))
            {
                //Create new folderstructure

                //Split FileString to folder structure and filename
                string[] strFileArray = folderName.Split('\\');
                // The walk starts at the application-data root and creates each missing level in
                // turn. For "P\\S\\logs" it checks and creates P, then P\\S, then P\\S\\logs. Only
                // '\\' is used as a separator.
                string strFolderstructure = strSystemFolder;
                foreach (string s in strFileArray)
                {
                    strFolderstructure = Path.Combine(strFolderstructure, s);
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }

            // This base path is returned when no file exists, and also for the None and Delete
            // actions.
            string fullPath = desiredFolderstructure + "\\" + desiredFileName;

            // Every action applies only when a file already exists at the base name. Otherwise the
            // base path is returned whatever action was asked for.
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        // After the delete, the same path is returned, now free for the caller to
                        // write.
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    // The existing file is deleted if possible. If File.Delete throws, for
                    // instance because the file is in use, the file stays and the search for a
                    // free numbered name below runs instead. A successful delete returns the
                    // original path.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            var fileNameIsCorrect = false;
                            var j = 1;
                            do
                            {
                                // The counter goes between the name and the extension and starts
                                // at 1. For "log.txt" with log1.txt already taken, the loop
                                // settles on log2.txt. GetFileNameWithoutExtension strips any
                                // subfolder, which is fine here because desiredFolderstructure
                                // already includes it.
                                var nextNewFileName = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
                                //save=> old file has to be saved => if not deleteble then add index
                                fullPath = Path.Combine(desiredFolderstructure, nextNewFileName);

                                if (File.Exists(fullPath))
                                {
                                    j++;
                                }
                                else
                                {
                                    fileNameIsCorrect = true;
                                }

                            } while (fileNameIsCorrect == false);
                        }
                        break;

                    // The existing file is never touched. When the base name is taken, the result
                    // is always the first free numbered name, such as report1.xml.
                    case FileExistsAction.AddIndex:
                        var i = 1;
                        var fileNamedefined = false;
                        do
                        {
                            var newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                            fullPath = Path.Combine(desiredFolderstructure, newFileName);

                            if (File.Exists(fullPath))
                            {
                                i++;
                            }
                            else
                            {
                                fileNamedefined = true;
                            }

                        } while (fileNamedefined == false);
                        break;
                }
            }

            return fullPath;
        }

        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Works under the local, non-roaming application-data folder. FileName is not passed
            // through PrepareFileName, and only Delete acts on an existing file; every other
            // action returns the existing path unchanged.
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string desiredFolderstructure = Path.Combine(strSystemFolder, Folder);

            //Check folder Exists
            if (!Directory.Exists(desiredFolderstructure))
            {
                //Create new folderstructure

                //Split FileString to folder structure and filename
                string[] strFileArray = Folder.Split('\\');
                string strFolderstructure = strSystemFolder;
                // Creates each backslash-separated level of Folder in turn under the local
                // application-data root, the same walk that GetFileName uses.
                for (int i = 0; i <= strFileArray.Length - 1; i++)
                {
                    strFolderstructure = strFolderstructure + "\\" + strFileArray[i];
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }

            string fullPath = Path.Combine(desiredFolderstructure, FileName);

            if (File.Exists(fullPath))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(fullPath);
                }
            }

            return fullPath;
        }

        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is used exactly as given, with no application-data prefix.
            string desiredFolderstructure = Folder;

            //Check folder Exists
            if (!Directory.Exists(desiredFolderstructure))
            {
                //Create new folderstructure

                //Split FileString to folder structure and filename; the last part is the file
                string[] strFileArray = FileName.Split('\\');
                // Here the split runs over FileName and its last part is skipped as the file
                // itself. Example: Folder "C:\\X" and FileName "a\\b.xml" create C:\\X and then
                // C:\\X\\a. All of this happens only when Folder itself is missing.
                string strFolderstructure = Folder;
                Directory.CreateDirectory(Folder);
                for (int i = 0; i < strFileArray.Length - 1; i++)
                {
                    strFolderstructure = strFolderstructure + "\\" + strFileArray[i];
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }

            // The existing-file rules below are the same as in GetFileName: Delete removes the
            // file, DeleteOrAddIndex falls back to a numbered name when the delete throws, and
            // AddIndex keeps the file.
            string fullPath = desiredFolderstructure + "\\" + FileName;

            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            var fileNameIsCorrect = false;
                            var j = 1;
                            do
                            {
                                // Numbering starts at 1 and counts up until a name is free, for
                                // example data.xml, then data1.xml, then data2.xml.
                                var nextNewFileName = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
                                //save=> old file has to be saved => if not deleteble then add index
                                fullPath = Path.Combine(desiredFolderstructure, nextNewFileName);

                                if (File.Exists(fullPath))
                                {
                                    j++;
                                }
                                else
                                {
                                    fileNameIsCorrect = true;
                                }

                            } while (fileNameIsCorrect == false);
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        var i = 1;
                        var fileNamedefined = false;
                        do
                        {
                            var newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                            fullPath = Path.Combine(desiredFolderstructure, newFileName);

                            if (File.Exists(fullPath))
                            {
                                i++;
                            }
                            else
                            {
                                fileNamedefined = true;
                            }

                        } while (fileNamedefined == false);
                        break;
                }
            }

            return fullPath;
        }

        public static string GetToolNameFolderName()
        {
            // Returns only the configured product folder name, not a full path.
            string productF33 = Properties.Resources.ApplicationData_ProductF33;
            return ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);
        }

        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Creates each backslash-separated level of FolderName under Folder when the target is
            // missing. The combined path is returned whether or not anything had to be created.
            string desiredFolderstructure = Path.Combine(Folder, FolderName);

            //Check folder Exists
            if (!Directory.Exists(desiredFolderstructure))
            {
                //Create new folderstructure

                //Split FileString to folder structure and filename
                string[] strFileArray = FolderName.Split('\\');
                string strFolderstructure = Folder;
                for (int i = 0; i <= strFileArray.Length - 1; i++)
                {
                    strFolderstructure = strFolderstructure + "\\" + strFileArray[i];
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }
  
            return desiredFolderstructure;
        }

        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // The tools folder is roaming application data plus the product folder, with no
            // sub-product level.
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productF33 = Properties.Resources.ApplicationData_ProductF33;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF33", productF33);
            string desiredFolderstructure = Path.Combine(strSystemFolder, productFolder);

            //Check folder Exists
            if (!Directory.Exists(desiredFolderstructure))
            {
                //Create new folderstructure

                //Split FileString to folder structure and filename
                string[] strFileArray = productFolder.Split('\\');
                // Creates each level of the configured product folder in turn, starting from the
                // application-data root.
                string strFolderstructure = strSystemFolder;
                for (int i = 0; i <= strFileArray.Length - 1; i++)
                {
                    strFolderstructure = strFolderstructure + "\\" + strFileArray[i];
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }

            // FileName is appended as given, without PrepareFileName, so any subfolders inside it
            // are not created here.
            string fullPath = desiredFolderstructure + "\\" + FileName;

            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            var fileNameIsCorrect = false;
                            var j = 1;
                            do
                            {
                                var nextNewFileName = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
                                //save=> old file has to be saved => if not deleteble then add index
                                fullPath = Path.Combine(desiredFolderstructure, nextNewFileName);

                                if (File.Exists(fullPath))
                                {
                                    j++;
                                }
                                else
                                {
                                    fileNameIsCorrect = true;
                                }

                            } while (fileNameIsCorrect == false);
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        var i = 1;
                        var fileNamedefined = false;
                        do
                        {
                            // Numbered names are built the same way as in GetFileName, with the
                            // counter placed before the extension and starting at 1.
                            var newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                            fullPath = Path.Combine(desiredFolderstructure, newFileName);

                            if (File.Exists(fullPath))
                            {
                                i++;
                            }
                            else
                            {
                                fileNamedefined = true;
                            }

                        } while (fileNamedefined == false);
                        break;
                }
            }

            return fullPath;
        }

        /// <summary>
        /// Create a xml File
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="sFileName"></param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true deletes any existing file while the path is built and creates any
            // missing folders, so the serializer writes to a fresh file.
            string sIsolatedStorageFileName = GetFileName(sFileName, true);
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, sIsolatedStorageFileName);
        }

        /// <summary>
        /// Create a xml File with a specific subproductfolder
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="sFileName"></param>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // Unlike the overload above, the folder names come from the arguments and no
            // ConfigAppDomain lookup is made.
            string path = Path.Combine(productFolder, subProductFolder);

            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var dir = Path.Combine(strSystemFolder, path);
            if (!Directory.Exists(dir))
            {
                // Creates each missing level of product\sub-product under the application-data
                // root before the file path is resolved.
                string[] strFileArray2 = path.Split('\\');
                string strFolderstructure = strSystemFolder;
                for (int i = 0; i <= strFileArray2.Length - 1; i++)
                {
                    strFolderstructure = strFolderstructure + "\\" + strFileArray2[i];
                    if (!Directory.Exists(strFolderstructure))
                    {
                        Directory.CreateDirectory(strFolderstructure);
                    }
                }
            }

            // The Delete action removes a previous file of the same name before serialization.
            string fullPath = GetFullPath(dir, sFileName, FileExistsAction.Delete);

            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void DeleteFile(string sFileName)
        {
            // Building the path with true already deletes an existing file and creates any missing
            // folders. The resulting path is then handed to InputOutputUtilities.DeleteFile as
            // well.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Passing false leaves an existing file in place so it can be read. A missing file
            // returns null rather than throwing, but building the path still creates the folders.
            string sIsolatedStorageFileName = GetFileName(sFileName, false);
            if (File.Exists(sIsolatedStorageFileName) == true)
            {
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sIsolatedStorageFileName, false);
            }
            else
            {
                return null;
            }
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string path = Path.Combine(productFolder, subProductFolder);
            // No folders are created here, unlike the matching SerializeXml overload. A missing
            // folder or file simply returns null.
            string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), path);

            string fullPath = GetFullPath(folderPath, sFileName, FileExistsAction.None);

            if (File.Exists(fullPath))
            {
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false);
            }
            return null;
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string path = Path.Combine(productFolder, subProductFolder);

            // The None action leaves an existing file untouched, and no folders are created.
            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), path), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Return Application Data File Name And Path
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Shared by the overloads that take explicit folder names. It never creates folder; if
            // folder is missing, File.Exists is false and the base path comes back unchanged.
            string fullPath = folder + "\\" + FileName;

            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    // If the delete throws, the file is kept and the first free numbered name in
                    // folder is returned instead.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            var fileNameIsCorrect = false;
                            var j = 1;
                            do
                            {
                                var nextNewFileName = Path.GetFileNameWithoutExtension(FileName) + j + Path.GetExtension(FileName);
                                //save=> old file has to be saved => if not deleteble then add index
                                fullPath = Path.Combine(folder, nextNewFileName);

                                if (File.Exists(fullPath))
                                {
                                    j++;
                                }
                                else
                                {
                                    fileNameIsCorrect = true;
                                }

                            } while (fileNameIsCorrect == false);
                        }
                        break;

                    // Keeps the existing file and returns the first free numbered name, for
                    // example config1.xml.
                    case FileExistsAction.AddIndex:
                        var i = 1;
                        var fileNamedefined = false;
                        do
                        {
                            var newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, newFileName);

                            if (File.Exists(fullPath))
                            {
                                i++;
                            }
                            else
                            {
                                fileNamedefined = true;
                            }

                        } while (fileNamedefined == false);
                        break;
                }
            }

            return fullPath;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // The probe uses the resource folder names directly, without the ConfigAppDomain
            // lookups that the path builders make.
            string binFolder = Path.Combine(Properties.Resources.ApplicationData_ProductF33, Properties.Resources.ApplicationData_SubProductF33);
            string folder = Path.Combine(strSystemFolder, binFolder);
            // FileMode.Create overwrites any leftover test_Permissions.txt, so a file left behind
            // by an earlier failed run does not make the probe fail.
            string tempFile = folder + "\\test_Permissions.txt";

            // When the product\sub-product folder exists, the probe writes there. Otherwise it
            // falls back to the application-data root.
            if (Directory.Exists(folder))
            {
                try
                {
                    using (var stream = new FileStream(tempFile, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(stream))
                    {
                        tw.WriteLine("some text");
                    }

                    // Both the write and the delete must succeed. Any exception from either one
                    // turns into false.
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // The fallback probe targets the root, because writing cannot be tested in a
                // folder that does not exist.
                tempFile = strSystemFolder + "\\test_Permissions.txt";
                try
                {
                    using (var stream = new FileStream(tempFile, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(stream))
                    {
                        tw.WriteLine("sometext");
                    }

                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Probes the given folder. When that folder does not exist, the method returns true
        /// without writing anything.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string tempFile = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (var stream = new FileStream(tempFile, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(stream))
                    {
                        tw.WriteLine("some text");
                    }

                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deserialize Xml, returning null on errors when catchExceptions is true
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="sFileName"></param>
        /// <param name="catchExceptions"></param>
        /// <returns></returns>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // The try also covers GetFileName, so errors while creating folders are caught too.
            // The bare throw rethrows with the original stack when catchExceptions is false.
            try
            {
                string sIsolatedStorageFileName = GetFileName(sFileName, false);
                if (File.Exists(sIsolatedStorageFileName) == true)
                {
                    return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sIsolatedStorageFileName, false);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                if (!catchExceptions)
                {
                    throw;
                }
                return null;
            }
        }

        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // fullPath is used as given, with no folder creation. useCanDeserializeToCheck is
            // forwarded to the serializer.
            if (File.Exists(fullPath))
            {
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        public static string GetFilePath(string sFileName)
        {
            // Behaves like GetFileName with false: folders are created and an existing file is
            // left in place.
            return GetFileName(sFileName, false);
        }

        public static bool RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names resolve under the product\sub-product folder through GetFileName,
                // which creates the folders and leaves existing files where they are.
                string oldFile = GetFileName(pathOld, false);
                string newFile = GetFileName(pathNew, false);

                // The copy overwrites the target, so the target is replaced only once the copy
                // works. A failure returns false and may leave the old file.
                File.Copy(oldFile, newFile, true);
                // The source is removed only after the copy succeeds. If this delete throws, false
                // is returned even though the new file already exists.
                File.Delete(oldFile);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            // Writes straight to fullPath, with no folder creation and no existing-file handling.
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    // Both timestamps are read from the target before anything is written. The new
                    // content then goes to a temporary file, which is stamped with those times,
                    // copied over the target and removed.
                    string tempFile = fullPath.GetFileTempName();

                    //I'd preserve both timestamps
                    var lastModified = FileInfoUtils.GetLastWriteTime(fullPath);
                    var creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    //Do something to the file, e.g. rewrite it.
                    SerializationUtils.Serializer.SerializeXml(oSerializationObject, tempFile);
                    FileInfoUtils.SetCreationTime(tempFile, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempFile, lastModified);

                    InputOutputUtilities.CopyFile(tempFile, fullPath);
                    InputOutputUtilities.DeleteFile(tempFile);
                }
                catch
                {
                    // Any failure in the temporary-file route, including one from the serializer,
                    // leads to a single direct write. That write can throw, and it does not carry
                    // over the old times.
                    SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            // Combines the arguments under roaming application data, with no config lookup and no
            // folder creation.
            string path = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), path);
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Any exception is discarded, so the call returns the same way whether or not the
                // file was removed.
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Passing true removes any previous destination file first, so File.Copy without
            // overwrite does not collide with it. A failed copy returns string.Empty instead of a
            // path.
            string destinationFilePath = GetFileName(destinationFileName, true);

            try
            {
                File.Copy(sourceFullFileName, destinationFilePath);

                return destinationFilePath;
            }
            catch
            {

            }

            return string.Empty;
        }

        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Old entries under the bare name, the "T4B " prefix and the "T4R " prefix are removed
            // and written back first. The map is then read again below.
            RemoveFromLibraryPath(application, displayName);

            var paths = application.ControlledApplication.GetLibraryPaths();
            // The prefix is added only after removal, because RemoveFromLibraryPath adds its own
            // prefixes to the bare name. For example, "Families" becomes the key "T4B Families".
            displayName = "T4B " + displayName;

            // RemoveFromLibraryPath discards its own errors, so the prefixed key can still be
            // present here. When it is, a matching value is kept as it is and a different value is
            // replaced and written back.
            foreach (var path in paths)
            {
                if (path.Key.Equals(displayName))
                {
                    if (!path.Value.Equals(libraryPath))
                    {
                        paths.Remove(path);
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    return;
                }
            }
            // When no entry is found, the new one is added and the whole map is written back to
            // the application.
            paths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                // Up to three keys are removed: the bare name, "T4B "+name and "T4R "+name. Any
                // exception, including one from GetLibraryPaths, is swallowed.
                var paths = application.ControlledApplication.GetLibraryPaths();

                string prefixedName = "T4B " + displayName;
                bool changed = false;

                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    changed = true;
                }

                if (paths.ContainsKey(prefixedName))
                {
                    paths.Remove(prefixedName);
                    changed = true;
                }

                prefixedName = "T4R " + displayName;

                if (paths.ContainsKey(prefixedName))
                {
                    paths.Remove(prefixedName);
                    changed = true;
                }

                // The map is written back only when at least one key was removed, so nothing is
                // written when no key matched.
                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {

            }
        }

        #region Nested Types

        public enum FileExistsAction
        {
            /// <summary>
            /// The path is returned as it is, even when a file already exists there.
            /// </summary>
            None = 0,

            /// <summary>
            /// Deletes the file or the file name is not correct abort the process
            /// </summary>
            Delete = 1,

            /// <summary>
            /// Deletes the file or add index to the end of the filename to return a correct filename
            /// </summary>
            DeleteOrAddIndex = 2,

            /// <summary>
            /// Keeps the existing file and returns the first free name with a numeric suffix,
            /// starting at 1.
            /// </summary>
            AddIndex = 3,
        }

        #endregion Nested Types

    }
}
