/*
 * Builds file and folder paths under the user's roaming AppData folder, decides what to do when a
 * target file already exists, and reads and writes XML through Serializer at those paths; it also
 * edits the host application's library-path list. The product and sub-product folder names come
 * from ConfigAppDomain.GetValue, with the Properties.Resources strings as fallback, so values
 * stored earlier in the AppDomain (for example by ConfigAppDomain.InitAppDomain) decide where
 * files land. GetFileName is the hub: the single-name serialize, deserialize, delete, rename and
 * copy helpers route through it, and it creates missing folders as a side effect even when only
 * reading. GetFullPath and the GetFileNameIn… methods apply the same FileExistsAction rules to
 * other base folders.
 */
using CybeVel.Utilities.SerializationUtils;
using CybeVel.Utilities;
using System;
using System.IO;

namespace CybeVel.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// 0 - No action
        /// 1 - Deletes the file if it exists
        /// 2 - Deletes or adds an index if the file with the same name exists
        /// 3 - Adds an index
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            /// <summary>
            /// Deleting is tried first; an indexed name is searched for only when that delete
            /// throws.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Never touches the existing file: the result is the first free name with 1, 2, 3…
            /// inserted before the extension.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// The flag maps to Delete or None; None still creates the target folders, because
        /// GetFileName always does that before checking the file.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return ApplicationData.GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same mapping as above, but the base is the product folder alone, without a sub-product
        /// level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return ApplicationData.GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Gets the application path in AppData folder
        /// tools4revit\t4r_develop\
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder()
        {
            //|prepare the appllication data folder path
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // The resource strings are only defaults; a value already stored in the AppDomain
            // under the same key wins.
            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;
            string ApplicationData_SubProductE75_RESX = Properties.Resources.ApplicationData_SubProductE75;

            string ApplicationData_ProductE75 = ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);
            string ApplicationData_SubProductE75 = ConfigAppDomain.GetValue("ApplicationData_SubProductE75", ApplicationData_SubProductE75_RESX);

            //--------------------------------------------
            // special value for t4r
            ApplicationData_SubProductE75 = ConfigAppDomain.GetValue("ApplicationData_SubProductE75_HACK", ApplicationData_SubProductE75);
            // !!!! do not delete this line is for t4r !!!!!!
            //tools4revit\t4r_woodframing\woodframing 
            //---------------------------------------------

            string folder = Path.Combine(ApplicationData_ProductE75, ApplicationData_SubProductE75);
            // Result is %AppData%\product\subproduct, e.g. product P and sub-product S give
            // %AppData%\P\S. Unlike GetFileName, no StaticFolder override applies and no folder is
            // created here.
            return Path.Combine(appDataFolder, folder);
        }

        /// <summary>
        /// Gets the folder path in AppData/tools together with the folder
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // createIfNotExist defaults to true here, unlike the toolName overload below where it
            // defaults to false.
            string supplierGuidFolder = ApplicationData.GetApplicationDataAndToolFolder();
            supplierGuidFolder = Path.Combine(supplierGuidFolder, folderName);
            if (createIfNotExist)
                if (!InputOutputUtilities.DirectoryExists(supplierGuidFolder))
                    InputOutputUtilities.CreateDirectory(supplierGuidFolder);
            return supplierGuidFolder;
        }

        /// <summary>
        /// The caller's toolName takes the place of the sub-product, so the sub-product keys and
        /// their overrides play no part in this path.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {

            //|prepare the appllication data folder path
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;

            string ApplicationData_ProductE75 = ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);

            //--------------------------------------------
            // 
            // !!!! you need to execute and pass value for toolName variable !!!!!!
            //tools4revit\toolName \
            //---------------------------------------------
            

            string folder = Path.Combine(ApplicationData_ProductE75, toolName);
            string applicationDataAndToolFolder = Path.Combine(appDataFolder, folder);

            if (createIfNotExist)
                if (!InputOutputUtilities.DirectoryExists(applicationDataAndToolFolder))
                    InputOutputUtilities.CreateDirectory(applicationDataAndToolFolder);

            return applicationDataAndToolFolder;
        }

        /// <summary>
        ///GetApplicationDataAndToolFolder("LGSTool", "LGSTool40.06");
        /// </summary>
        /// <param name="t4rName"></param>
        /// <param name="toolWithVersionName"></param>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {

            //|prepare the appllication data folder path
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Both segments come from the caller as given; no configuration is read and the folder
            // is not created.
            return Path.Combine(appDataFolder, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Gets the application data path in APP Data folder
        /// tools4revit
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationData()
        {
            //|prepare the appllication data folder path
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;
            string ApplicationData_ProductE75 = ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);

            // Only the product level, e.g. %AppData%\P for product P.
            return Path.Combine(appDataFolder, ApplicationData_ProductE75);
        }

        /// <summary>
        /// Resolves FileName, which may carry its own subfolders, against
        /// %AppData%\product\subproduct, creates any missing folders, then applies
        /// fileExistsAction. Example, assuming PrepareFileName leaves the name unchanged: with
        /// product P, sub-product S and FileName data\a.xml, the folder becomes P\S\data and the
        /// result is %AppData%\P\S\data\a.xml.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);

            //prepare the appllication data folder path
            string appData_Folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;
            string ApplicationData_SubProductE75_RESX = Properties.Resources.ApplicationData_SubProductE75;

            string ApplicationData_ProductE75 = ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);
            string ApplicationData_SubProductE75 = ConfigAppDomain.GetValue("ApplicationData_SubProductE75", ApplicationData_SubProductE75_RESX);

            // For the CLT, OAK and documentation variants the sub-folder comes from the
            // StaticFolder key instead. Its fallback is the resource value, not the value just
            // read from the main key.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                ApplicationData_SubProductE75 = ConfigAppDomain.GetValue("ApplicationData_SubProductE75StaticFolder", ApplicationData_SubProductE75_RESX);
            }

            //--------------------------------------------
            // special value for T4R
            ApplicationData_SubProductE75 = ConfigAppDomain.GetValue("ApplicationData_SubProductE75_HACK", ApplicationData_SubProductE75);
            // !!!! do not delete this line is for t4r !!!!!!
            //tools4revit\t4r_woodframing\woodframing 
            //---------------------------------------------

            string folder = Path.Combine(ApplicationData_ProductE75, ApplicationData_SubProductE75);

            // Combining and then splitting moves any directory part of FileName into folder, so
            // fileName is the bare name and folder holds every level below AppData.
            string path = Path.Combine(folder, FileName);

            string fileName = Path.GetFileName(path);

            folder = Path.GetDirectoryName(path);

            string dPath = Path.Combine(appData_Folder, folder);
            // Only when the full folder is missing is the chain walked; an existing folder skips
            // the creation loop entirely.
            if (!Directory.Exists(dPath))
            {
                // Each backslash-separated level is created in turn from the AppData root. This
                // relies on the configured names and FileName using backslash as separator.
                string[] subs = folder.Split('\\');
                string actFolder = appData_Folder;
                foreach (string s in subs)
                {
                    actFolder = Path.Combine(actFolder, s);
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            // Joined with a literal backslash rather than Path.Combine, so fileName must be a bare
            // name, which the split above guarantees.
            string sPath = dPath + "\\" + fileName;

            if (File.Exists(sPath))
            {
                // None falls through the switch, so the path of the existing file is returned
                // untouched.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(sPath);

                        break;

                    // File.Delete throws when the file cannot be removed, for example while
                    // another process holds it open; only then is a free indexed name sought.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception)
                        {
                            int fileExistIndex = 1;
                            do
                            {
                                // The index goes between the name and the extension and starts at
                                // 1. If a.xml is taken, a1.xml is tried, then a2.xml if a1.xml
                                // exists too; the bare name is not offered again.
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndex.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(dPath, tempFileName);
                                fileExistIndex++;
                            } while (File.Exists(sPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        //|-->fileExistsAction == ApplicationData.FileExistsAction.AddIndex

                        int fileExistIndexAction = 1; //|fileExistIndex=1

                        //|do-while loop until filename doesnt exist if index 1, index 2 is not existing, if yes continue 
                        do
                        {
                            //|example: suppliers + 1(fileExistIndex) + .xml
                            string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndexAction.ToString() + Path.GetExtension(FileName);
                            //|example: tempFileName = suppliers1.xml
                            sPath = Path.Combine(dPath, tempFileName);

                            fileExistIndexAction++; //|fileExistIndex = 2

                        } while (File.Exists(sPath)); //|while file exist, continue with the above code
                        break;
                }
            }

            // After Delete the original path is returned, now free. After AddIndex, or a failed
            // delete, it is the first indexed path that does not exist.
            return sPath;
        }

        /// <summary>
        /// Only Delete is acted on here; DeleteOrAddIndex and AddIndex return the existing path
        /// unchanged. Folder may hold several backslash-separated levels, each created under
        /// LocalApplicationData.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            //prepare the appllication data folder path
            string LocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string folder = Path.Combine(LocalApplicationData, Folder);

            if (!Directory.Exists(folder))
            {
                string[] subs = Folder.Split('\\');
                string actFolder = LocalApplicationData;
                foreach (string s in subs)
                {
                    // Levels are joined with a literal backslash, so a Folder that begins with a
                    // backslash produces a doubled separator at the first step.
                    actFolder = actFolder + "\\" + s;
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            string sPath = Path.Combine(folder, FileName);

            if (File.Exists(sPath) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(sPath);
            }

            return sPath;
        }

        /// <summary>
        /// Folder is used as given, not placed under AppData. The action rules match those of
        /// GetFileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Folder;
            if (!Directory.Exists(folder))
            {
                // Levels come from the directory part of FileName. For a bare name,
                // GetDirectoryName gives an empty string and the split gives one empty segment, so
                // the loop creates Folder itself as Folder\.
                string[] subs = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');
                string actFolder = Folder;
                for (int i = 0; i < subs.Length; i++)
                {
                    actFolder = actFolder + "\\" + subs[i];
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            // FileName keeps any subfolder part in this path, while the indexed names below are
            // built from the bare name and placed directly in folder.
            string sPath = folder + "\\" + FileName;

            if (File.Exists(sPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(sPath);

                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception)
                        {
                            int fileExistIndex = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndex.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(folder, tempFileName);
                                fileExistIndex++;
                            } while (File.Exists(sPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int fileExistIndexAction = 1;
                        do
                        {
                            string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndexAction.ToString() + Path.GetExtension(FileName);
                            sPath = Path.Combine(folder, tempFileName);
                            fileExistIndexAction++;
                        } while (File.Exists(sPath));
                        break;
                }
            }

            return sPath;
        }

        /// <summary>
        /// Returns only the configured product name, the same first segment under AppData that the
        /// other methods use.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;
            return ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);
        }

        /// <summary>
        /// Creates every level of FolderName under Folder when the combined path is missing, then
        /// returns that combined path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(folder))
            {
                string[] subs = FolderName.Split('\\');
                string actFolder = Folder;
                for (int i = 0; i < subs.Length; i++)
                {
                    actFolder = actFolder + "\\" + subs[i];
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            return folder;
        }

        /// <summary>
        /// The existence rules match GetFileName, but the base is the product folder alone and
        /// FileName is not passed through PrepareFileName.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            //prepare the appllication data folder path
            string appData_Folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductE75_RESX = Properties.Resources.ApplicationData_ProductE75;

            string ApplicationData_ProductE75 = ConfigAppDomain.GetValue("ApplicationData_ProductE75", ApplicationData_ProductE75_RESX);

            string folder = Path.Combine(appData_Folder, ApplicationData_ProductE75);

            if (!Directory.Exists(folder))
            {
                string[] subs = ApplicationData_ProductE75.Split('\\');
                string actFolder = appData_Folder;
                for (int i = 0; i < subs.Length; i++)
                {
                    actFolder = actFolder + "\\" + subs[i];
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            // FileName is appended as given; a name with subfolders needs those folders to exist
            // already, since only the product levels are created above.
            string sPath = folder + "\\" + FileName;

            if (File.Exists(sPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(sPath);

                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception)
                        {
                            int fileExistIndex = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndex.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(folder, tempFileName);
                                fileExistIndex++;
                            } while (File.Exists(sPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int fileExistIndexAction = 1;
                        do
                        {
                            string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndexAction.ToString() + Path.GetExtension(FileName);
                            sPath = Path.Combine(folder, tempFileName);
                            fileExistIndexAction++;
                        } while (File.Exists(sPath));
                        break;
                }
            }

            return sPath;
        }

        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true selects Delete, so any earlier file at the resolved path is removed
            // before Serializer writes the new one.
            String localFileName = ApplicationData.GetFileName(sFileName, true);

            Serializer.SerializeXml(oSerializationObject, localFileName);
        }

        /// <summary>
        /// Builds the target from the caller's folder names rather than configuration, creates
        /// missing levels, then resolves the file through GetFullPath with Delete.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            //|param sFileName = T4F_LocalConstruction.LocalConstructionWBA.xml

            //|prepare the folder path
            string folder = Path.Combine(productFolder, subProductFolder);
            string appData_Folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string folderPath = Path.Combine(appData_Folder, folder);
            if (!Directory.Exists(folderPath))
            {
                string[] subs = folder.Split('\\');
                string actFolder = appData_Folder;
                for (int i = 0; i < subs.Length; i++)
                {
                    actFolder = actFolder + "\\" + subs[i];
                    if (!Directory.Exists(actFolder))
                        Directory.CreateDirectory(actFolder);
                }
            }

            string localFileName = GetFullPath(folderPath, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, localFileName);

        }

        public static void DeleteFile(string sFileName)
        {
            // Resolution creates the folder chain as a side effect even though the call only
            // deletes.
            String localFileName = ApplicationData.GetFileName(sFileName, true); //example: sFileName = suppliers.xml
            InputOutputUtilities.DeleteFile(localFileName);
        }

        public static Object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Resolving through GetFileName creates the folder chain even when the file turns out
            // to be absent, in which case null is returned.
            string localFileName = GetFileName(sFileName, false); // "components.xml" 

            if (File.Exists(localFileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, localFileName, false, false);
            }
            else
                return null;
        }

        public static Object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            //|example: sFileName = T4F_LocalConstruction.LocalConstructionWBA.xml
            //|example: productFolder = tools4revit

            string folder = Path.Combine(productFolder, subProductFolder);

            // GetFullPath with None neither creates folders nor deletes, so a missing folder and a
            // missing file both give null.
            string fPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);

            if (File.Exists(fPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fPath, false, false);
            }
            else
                return null;
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            // Same path as the matching DeserializeXml overload, returned without checking that
            // the file exists.
            string localFileName = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None); //default delete = false

            return localFileName;
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the action. No folders are
        /// created, so the caller must make sure folder exists before writing to the result.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string sPath = folder + "\\" + FileName;

            if (File.Exists(sPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(sPath);

                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception)
                        {
                            int fileExistIndex = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndex.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(folder, tempFileName);
                                fileExistIndex++;
                            } while (File.Exists(sPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int fileExistIndexAction = 1;
                        do
                        {
                            string tempFileName = Path.GetFileNameWithoutExtension(FileName) + fileExistIndexAction.ToString() + Path.GetExtension(FileName);
                            sPath = Path.Combine(folder, tempFileName);
                            fileExistIndexAction++;
                        } while (File.Exists(sPath));
                        break;
                }
            }

            return sPath;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appData_Folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The resource names are read directly, so AppDomain overrides that GetFileName
            // honours are not reflected in this test.
            string folder = Path.Combine(Properties.Resources.ApplicationData_ProductE75, Properties.Resources.ApplicationData_SubProductE75);
            string productFolder = Path.Combine(appData_Folder, folder);
            string sPath = productFolder + "\\test_Permissions.txt";

            if (Directory.Exists(productFolder))
            {
                try
                {
                    // Creating, writing and deleting a probe file is the test. Any exception, not
                    // only UnauthorizedAccessException, returns false, and a probe written but not
                    // deleted is left behind.
                    using (FileStream fs = new FileStream(sPath, FileMode.Create))
                        using (TextWriter tw = new StreamWriter(fs))
                            tw.WriteLine("some text");

                    File.Delete(sPath);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }
            else
            {
                // When the product folder does not exist yet, the AppData root itself is probed
                // instead.
                sPath = appData_Folder + "\\test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(sPath, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("sometext");

                    File.Delete(sPath);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string sPath = folder + "\\test_Permissions.txt";

            // A folder that does not exist is not probed, and the method returns true.
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(sPath, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("some text");

                    File.Delete(sPath);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }

            return true;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // Resolution runs inside the try, so folder-creation failures are covered by
                // catchExceptions as well as serializer errors.
                string FilePath = GetFileName(sFileName, false); // "components.xml" 

                if (File.Exists(FilePath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, FilePath, false, false);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (!catchExceptions)
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Reads the given path directly, with no AppData resolution and no folder creation; a
        /// missing file gives null.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
                return null;
        }

        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // The new name is resolved with Delete so an existing target is cleared first.
                // This lets File.Copy, which refuses to overwrite, succeed. The old file is
                // deleted only after the copy returns, so a failed copy leaves it in place.
                string oldFile = ApplicationData.GetFileName(pathOld, false);
                string newFile = ApplicationData.GetFileName(pathNew, true);

                System.IO.File.Copy(oldFile, newFile);
                System.IO.File.Delete(oldFile);

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {

            if (File.Exists(fullPath))
            {
                try
                {
                    // The object is written to a temporary name and stamped with the original
                    // file's creation and last-write times before it replaces the original, so a
                    // rewrite keeps those dates.
                    string tempPath = FileUtils.FileNameUtils.GetFileTempName(fullPath);
                    DateTime LastWriteTime = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime CreationTime = FileUtils.FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, tempPath);
                    FileUtils.FileInfoUtils.SetCreationTime(tempPath, CreationTime);
                    FileUtils.FileInfoUtils.SetLastWriteTime(tempPath, LastWriteTime);
                    InputOutputUtilities.CopyFile(tempPath, fullPath);
                    InputOutputUtilities.DeleteFile(tempPath);

                }
                catch
                {
                    // If any step above throws, the object is written straight to fullPath: the
                    // content is saved but the original dates are not restored, and a temporary
                    // file may remain.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            //|prepare the folder path
            string folder = Path.Combine(productFolder, subProductFolder);
            // Only builds the path; nothing is created or checked.
            string appData_Folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            return Path.Combine(appData_Folder, folder);
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Any failure, including a missing folder or a locked file, is swallowed, so
                // callers cannot tell whether the delete happened.
                System.IO.File.Delete(fullPath);
            }
            catch (Exception ex)
            {

            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination resolves under the configured AppData product folder with Delete, so
            // an earlier copy is replaced. Returns the new path, or an empty string when the copy
            // throws.
            string localFileName = ApplicationData.GetFileName(destinationFileName, true);
            try
            {
                System.IO.File.Copy(sourceFullFileName, localFileName);
                return localFileName;
            }
            catch
            {

            }

            return string.Empty;
        }

        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Entries under the bare, "T4B " and "T4R " forms of displayName are cleared first.
            // The list is then fetched again, so the prefixed key is normally absent and the loop
            // falls through to the add below; the replace branch only runs when that removal
            // failed silently.
            RemoveFromLibraryPath(application, displayName);
            var paths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var path in paths)
            {
                if (path.Key.Equals(displayName))
                {
                    if (!path.Value.Equals(libraryPath))
                    {
                        // Returning right after Remove avoids continuing the foreach over a
                        // changed collection.
                        paths.Remove(path);
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    return;
                }
            }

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
                var paths = application.ControlledApplication.GetLibraryPaths();
                string revisionString = "T4B " + displayName;
                bool isRevitSetLibraryPaths = false;
                // Three key forms are checked because the same library may have been stored bare
                // or with either prefix.
                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    isRevitSetLibraryPaths = true;
                }
                if (paths.ContainsKey(revisionString))
                {
                    paths.Remove(revisionString);
                    isRevitSetLibraryPaths = true;
                }
                revisionString = "T4R " + displayName;
                if (paths.ContainsKey(revisionString))
                {
                    paths.Remove(revisionString);
                    isRevitSetLibraryPaths = true;
                }

                // The list is written back only when at least one key was removed; any failure
                // while reading or writing is swallowed.
                if (isRevitSetLibraryPaths)
                    application.ControlledApplication.SetLibraryPaths(paths);
            }
            catch
            {

            }
        }
    }
}
