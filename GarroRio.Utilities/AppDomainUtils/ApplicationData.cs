/*
 * Resolves file and folder paths under the user's roaming ApplicationData folder, and in one case
 * LocalApplicationData. The paths are built from a product folder and a sub-product folder whose
 * names start as resource strings and are overridden by values that ConfigAppDomain reads from the
 * current AppDomain. Most resolvers create missing folders one level at a time, then apply a
 * FileExistsAction to any file already at the target, so resolving a path can delete a file or
 * pick an indexed name. The XML serialize, deserialize, delete, rename and copy helpers get their
 * paths from these resolvers and pass them to Serializer or the file APIs. Folder names are read
 * from AppDomain data on every call, so ConfigAppDomain.InitAppDomain must run first or the
 * resource defaults are used. The last methods add and remove entries in Revit's library path
 * table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using GarroRio.Utilities.FileUtils;
using GarroRio.Utilities.SerializationUtils;

namespace GarroRio.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what a resolver does when a file already sits at the target path. None returns
        /// that path unchanged. Delete removes the file. DeleteOrAddIndex tries File.Delete and
        /// picks an indexed name only when that throws. AddIndex keeps the file and picks an
        /// indexed name. Indexed names put 1, 2, ... between stem and extension, so with data.xml
        /// and data1.xml present the result is data2.xml.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

        /// <summary>
        /// Maps true to Delete and false to None, so passing true removes any existing file before
        /// the caller writes.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Maps the flag to Delete or None in the same way, for the product folder without the
        /// sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName,
                DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Builds ApplicationData\product\sub-product without creating anything. Each GetValue
        /// passes the previous value as its default, so a set AppDomain key replaces the resource
        /// name, and the ApplicationData_SubProductH52_HACK key, when set, wins over both. This
        /// method does not read the ApplicationData_SubProductH52StaticFolder key, which
        /// GetFileName uses for CLT, OAK and documentation sub-products, so the two methods can
        /// name different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            string toolFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_SubProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            toolFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH52", toolFolder);
            toolFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH52_HACK", toolFolder);

            var productToolFolder = Path.Combine(productFolder, toolFolder);
            return Path.Combine(appDataFolder, productToolFolder);
        }

        /// <summary>
        /// Appends folderName to the folder from GetApplicationDataAndToolFolder and, by default,
        /// creates it when missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string path = GetApplicationDataAndToolFolder();
            path = Path.Combine(path, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// The given tool name replaces the whole sub-product level, so no sub-product key is read
        /// and only the product name is configurable. Nothing is created unless createIfNotExist is
        /// true.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            var toolFolder = toolName;

            var productToolFolder = Path.Combine(productFolder, toolFolder);
            var path = Path.Combine(appDataFolder, productToolFolder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Uses neither resources nor AppDomain values: the result is just
        /// ApplicationData\t4rName\toolWithVersionName, and it is not created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appDataFolder, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns ApplicationData\product only, without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            return Path.Combine(appDataFolder, productFolder);
        }

        /// <summary>
        /// Main resolver used by the serialization helpers. It builds the product and sub-product
        /// path, creates each missing level, then applies fileExistsAction to the target.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);


            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            string toolFolderDefault = GarroRio.Utilities.Properties.Resources.ApplicationData_SubProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            string toolFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH52", toolFolderDefault);

            // For CLT, OAK or documentation sub-products, the StaticFolder key replaces the
            // sub-product name. Its fallback is the resource default, not the configured
            // sub-product. The _HACK key below still overrides the result.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                toolFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH52StaticFolder", toolFolderDefault);
            }

            toolFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH52_HACK", toolFolder);

            // FileName may carry sub-folders, so the path is split again into leaf name and
            // directory. Example: product P, sub-product T and FileName Reports\a.xml give
            // fileName a.xml and productToolFolder P\T\Reports, so Reports is created too.
            var productToolFolder = Path.Combine(productFolder, toolFolder);
            var path = Path.Combine(productToolFolder, FileName);
            var fileName = Path.GetFileName(path);
            productToolFolder = Path.GetDirectoryName(path);
            var fullPath = Path.Combine(appDataFolder, productToolFolder);
            if (!Directory.Exists(fullPath))
            {
                // Walks the relative path one segment at a time from ApplicationData, creating
                // ApplicationData\P, then P\T, then P\T\Reports as needed. Only backslash is
                // treated as a separator.
                var folders = productToolFolder.Split('\\');
                string currentFolder = appDataFolder;
                foreach (string folder in folders)
                {
                    currentFolder = Path.Combine(currentFolder, folder);
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            var filePath = fullPath + "\\" + fileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    // An indexed name is chosen only if File.Delete throws, for instance because
                    // the file is locked. A successful delete keeps the original path.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                // GetFileNameWithoutExtension drops any sub-folder of FileName,
                                // but fullPath already contains it. So Reports\a.xml becomes
                                // fullPath\a1.xml, then a2.xml while those exist.
                                var newName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                              Path.GetExtension(FileName);
                                filePath = Path.Combine(fullPath, newName);
                                i++;
                            } while (File.Exists(filePath));
                        }

                        break;
                    // The existing file is never touched here. The loop starts from 1 and stops at
                    // the first index with no file.
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            var newName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() +
                                          Path.GetExtension(FileName);
                            filePath = Path.Combine(fullPath, newName);
                            j++;
                        } while (File.Exists(filePath));

                        break;
                }
            }


            return filePath;
        }

        /// <summary>
        /// Uses the non-roaming LocalApplicationData folder. An existing file is handled by
        /// GetFullPath with the given action.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var fullPath = Path.Combine(appDataFolder, Folder);
            if (!Directory.Exists(fullPath))
            {
                // Creates each backslash-separated segment of Folder under LocalApplicationData in
                // turn, before GetFullPath checks the file.
                var folders = Folder.Split('\\');
                string currentFolder = appDataFolder;
                for (int i = 0; i <= folders.Length - 1; i++)
                {
                    currentFolder += "\\" + folders[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            return GetFullPath(fullPath, FileName, fileExistsAction);
        }

        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            var fullPath = Folder;
            // Creates Folder and each sub-folder of FileName; the last part is the file's own
            // name, so it is appended but never created.
            var folders = FileName.Split('\\');
            string currentFolder = Folder;
            for (int i = 0; i <= folders.Length - 1; i++)
            {
                if (!Directory.Exists(currentFolder))
                {
                    Directory.CreateDirectory(currentFolder);
                }
                currentFolder += "\\" + folders[i];
            }

            // filePath keeps FileName's sub-folders, but the indexed names below are built from
            // the leaf name and combined with Folder. So an existing Sub\a.xml yields
            // Folder\a1.xml, not Folder\Sub\a1.xml.
            var filePath = fullPath + "\\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                var newName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                              Path.GetExtension(FileName);
                                filePath = Path.Combine(fullPath, newName);
                                i++;
                            } while (File.Exists(filePath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            var newName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() +
                                          Path.GetExtension(FileName);
                            filePath = Path.Combine(fullPath, newName);
                            j++;
                        } while (File.Exists(filePath));

                        break;
                }
            }


            return filePath;
        }

        /// <summary>
        /// Returns only the product folder name, the resource value overridden by the AppDomain
        /// key, not a path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            return productFolder;
        }

        /// <summary>
        /// Creates Folder\FolderName one segment at a time when missing and returns it. No file
        /// check is made.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            var fullPath = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(fullPath))
            {
                var folders = FolderName.Split('\\');
                string currentFolder = Folder;
                for (int i = 0; i <= folders.Length - 1; i++)
                {
                    currentFolder += "\\" + folders[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }


            return fullPath;
        }

        /// <summary>
        /// Places the file directly in the product folder, one level above the sub-product folder.
        /// Unlike GetFileName, it does not pass FileName through StringUtils.PrepareFileName or
        /// split off its sub-folders.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH52", productFolder);
            var fullPath = Path.Combine(appDataFolder, productFolder);
            if (!Directory.Exists(fullPath))
            {
                var folders = productFolder.Split('\\');
                string currentFolder = appDataFolder;
                for (int i = 0; i <= folders.Length - 1; i++)
                {
                    currentFolder += "\\" + folders[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            var filePath = fullPath + "\\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                var newName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                              Path.GetExtension(FileName);
                                filePath = Path.Combine(fullPath, newName);
                                i++;
                            } while (File.Exists(filePath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            var newName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() +
                                          Path.GetExtension(FileName);
                            filePath = Path.Combine(fullPath, newName);
                            j++;
                        } while (File.Exists(filePath));

                        break;
                }
            }

            return filePath;
        }

        /// <summary>
        /// The path comes from GetFileName with Delete, so an existing file is removed before
        /// Serializer writes the new one.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            var localFileName = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, localFileName);
        }

        /// <summary>
        /// Product and sub-product names come from the arguments, not from resources or AppDomain
        /// data. The folder chain is created, then GetFullPath deletes any existing file before the
        /// write.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder,
            string subProductFolder)
        {
            var productToolFolder = Path.Combine(productFolder, subProductFolder);

            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var path = Path.Combine(appDataFolder, productToolFolder);

            if (!Directory.Exists(path))
            {
                var folders = productToolFolder.Split('\\');
                string currentFolder = appDataFolder;
                for (int i = 0; i <= folders.Length - 1; i++)
                {
                    currentFolder += "\\" + folders[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            var fileName = GetFullPath(path, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, fileName);
        }

        /// <summary>
        /// GetFileName with true already deletes an existing file before the resulting path is
        /// passed to InputOutputUtilities.DeleteFile. It also creates the folder chain, even when
        /// no file exists.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Resolves with None, so folders may be created but no file is removed, and null is
        /// returned when the file is absent. Exceptions from Serializer reach the caller, unlike in
        /// the overload that takes catchExceptions.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            var localFileName = GetFileName(sFileName, false);
            if (File.Exists(localFileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, localFileName, false, false);
            }

            return null;
        }

        /// <summary>
        /// Creates no folders. The path is ApplicationData\product\sub-product\sFileName, and null
        /// is returned when that file is missing.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder,
            string subProductFolder)
        {
            var productToolFolder = Path.Combine(productFolder, subProductFolder);
            var fileName = GetFullPath(Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData), productToolFolder), sFileName,
                FileExistsAction.None);

            if (File.Exists(fileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
            }

            return null;
        }

        /// <summary>
        /// Returns the same path as the matching DeserializeXml overload, without reading the file.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            var productToolFolder = Path.Combine(productFolder, subProductFolder);
            return GetFullPath(Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData), productToolFolder), sFileName,
                FileExistsAction.None);
        }


        /// <summary>
        /// Applies the shared existing-file policy for callers that already hold a folder. The
        /// folder is not created, and the name is joined with a backslash, not Path.Combine.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            var filePath = folder + "\\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                var newName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                              Path.GetExtension(FileName);
                                filePath = Path.Combine(folder, newName);
                                i++;
                            } while (File.Exists(filePath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            var newName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() +
                                          Path.GetExtension(FileName);
                            filePath = Path.Combine(folder, newName);
                            j++;
                        } while (File.Exists(filePath));

                        break;
                }
            }

            return filePath;
        }


        /// <summary>
        /// Tests write access by creating and deleting test_Permissions.txt. Only resource names
        /// are used here, not AppDomain overrides. If the product and sub-product folder exists,
        /// the test runs there; otherwise it runs in the ApplicationData root. Any exception, not
        /// just UnauthorizedAccessException, gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_ProductH52;
            string toolFolder = GarroRio.Utilities.Properties.Resources.ApplicationData_SubProductH52;
            var productToolFolder = Path.Combine(productFolder, toolFolder);
            var fullPath = Path.Combine(appDataFolder, productToolFolder);
            var fileName = fullPath + "\\" + "test_Permissions.txt";
            if (Directory.Exists(fullPath))
            {
                try
                {
                    // FileMode.Create overwrites a test file left behind by an earlier run.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }

                    File.Delete(fileName);
                    return true;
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

            fileName = appDataFolder + "\\" + "test_Permissions.txt";
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    using (TextWriter tw = new StreamWriter(fs))
                    {
                        tw.WriteLine("sometext");
                    }
                }

                File.Delete(fileName);
                return true;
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

        /// <summary>
        /// A folder that does not exist is reported as writable without any test.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            var fileName = folder + "\\" + "test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }

                    File.Delete(fileName);
                    return true;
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
        /// Any exception while resolving the path or deserializing yields null, the same result as
        /// a missing file.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                var localFileName = GetFileName(sFileName, false);
                if (File.Exists(localFileName))
                {
                    return Serializer.DeserializeXml(oSerializationClass, localFileName, false, false);
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Takes a full path, so no folder is created and no existing-file action applies.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath,
            bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }

            return null;
        }

        /// <summary>
        /// Same as GetFileName with false, so resolving the path also creates the folder chain.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Copies and then deletes instead of moving. The new name is resolved with Delete, so a
        /// file already there is removed first. All exceptions are swallowed: if the copy fails the
        /// old file stays, and if only the delete fails both files remain.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                var fileN = GetFileName(pathOld, false);
                var newFile = GetFileName(pathNew, true);
                File.Copy(fileN, newFile);
                File.Delete(fileN);
            }
            catch
            {
            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Writes to a temporary file, gives it the original file's creation and last-write times,
        /// then copies it over the original, so the target keeps its old timestamps. The times are
        /// read before serialization. If any step throws, the object is written directly to
        /// fullPath and the timestamps are not kept.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    var tempFile = FileNameUtils.GetFileTempName(fullPath);
                    var lwTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    var creationTime = FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, tempFile);
                    FileInfoUtils.SetCreationTime(tempFile, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempFile, lwTime);
                    InputOutputUtilities.CopyFile(tempFile, fullPath);
                    InputOutputUtilities.DeleteFile(tempFile);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Only builds the path; nothing is created or read from configuration.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            var productToolFolder = Path.Combine(productFolder, subProductFolder);

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                productToolFolder);
        }

        /// <summary>
        /// Deletion errors are ignored.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The destination is resolved with Delete, so a file already there is removed before
        /// File.Copy. Any copy failure returns an empty string instead of the path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            var localFileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, localFileName);
                return localFileName;
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Removes stale entries under the plain, T4B and T4R names first, then stores libraryPath
        /// under T4B plus displayName. For example, Doors becomes the key T4B Doors.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
            IDictionary<string, string> libraries = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;

            // When the key is found, the method returns right after changing the dictionary, so
            // the enumeration does not continue over a modified collection.
            foreach (KeyValuePair<string, string> pair in libraries)
            {
                if (pair.Key.Equals(displayName))
                {
                    if (!pair.Value.Equals(libraryPath))
                    {
                        libraries.Remove(pair);
                        libraries.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraries);
                    }

                    return;
                }
            }

            libraries.Add(displayName, libraryPath);

            application.ControlledApplication.SetLibraryPaths(libraries);
        }

        /// <summary>
        /// Only displayName is used, because entries are found by name.
        /// </summary>
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
        }

        /// <summary>
        /// Removes up to three keys: the plain name and its T4B and T4R prefixed forms. The table
        /// is written back to Revit only when one was removed. All errors are swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libraries = application.ControlledApplication.GetLibraryPaths();
                string displayName2 = "T4B " + displayName;
                bool edited = false;
                if (libraries.ContainsKey(displayName))
                {
                    libraries.Remove(displayName);
                    edited = true;
                }

                if (libraries.ContainsKey(displayName2))
                {
                    libraries.Remove(displayName2);
                    edited = true;
                }


                displayName2 = "T4R " + displayName;
                if (libraries.ContainsKey(displayName2))
                {
                    libraries.Remove(displayName2);
                    edited = true;
                }

                if (edited)
                {
                    application.ControlledApplication.SetLibraryPaths(libraries);
                }
            }
            catch
            {
            }
        }
    }
}
