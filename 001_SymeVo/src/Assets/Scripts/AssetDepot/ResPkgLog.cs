/*
 * Keeps static sets of resource names and atlas sprite names, and writes them to text files when
 * recording is switched off. Setting DebugResPkgLoadState to false saves the resource name set to
 * a timestamped file under ExportPathPrefix, then replaces all three collections with new empty
 * ones. SaveAtlasTxt uses the recorded names to pick UI prefabs, passes each match to
 * HandlePrefabAtlas, and merges the two atlas dictionaries into per-atlas text files. All state is
 * static, so every caller shares it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Linq;
using System;



namespace Assets.Scripts.AssetDepot
{
    public class ResPkgLog
    {
        #region Basic package

        public const string CAN_RESPKG_RECORD = "CAN_RESPKG_RECORD";
        public static bool isRecordIOS = false;
        public const string AndriodFolder = "Andriod";
        public const string IOSFolder = "IOS";
        public const string LebianPrefix = "Lebian";

        /// <summary>
        /// Path templates relative to the folder above Assets; their placeholders are filled
        /// elsewhere, and the two merge folders take only {0}.
        /// </summary>
        public static string ExportFolder =  Application.dataPath + "/../{0}BasePkgLoad/record/{1}";
        public static string ExportFolderSecondPkg = Application.dataPath + "/../{0}BasePkgLoad/record_second/{1}";
        public static string AtlasFolder = Application.dataPath + "/../{0}BasePkgLoad/atlas/{1}";
        public static string AtlasLoadFolder = Application.dataPath + "/../{0}BasePkgLoad/atlas_load/{1}";
        public static string MergFolder = Application.dataPath + "/../{0}BasePkgLoad/mergeRecord";
        public static string MergFolderSecond = Application.dataPath + "/../{0}BasePkgLoad/mergeRecord_Second";
        /// <summary>
        /// SaveResPkgTxt writes this set, and SaveAtlasTxt uses it to choose which prefabs to
        /// inspect.
        /// </summary>
        private static HashSet<string> basePkgSet = new HashSet<string>();

        /// <summary>
        /// Keyed by atlas name, each entry holding sprite names; each of the two dictionaries is
        /// written to its own folder.
        /// </summary>
        private static Dictionary<string, HashSet<string>> basePkgAtlasDic = new Dictionary<string, HashSet<string>>();
        private static Dictionary<string, HashSet<string>> basePkgAtlasLoadDic = new Dictionary<string, HashSet<string>>();
        private static string ExportPathPrefix = string.Empty;

        

        /// <summary>
        /// Sets the flag directly, so unlike the property setter it neither saves nor clears
        /// recorded data.
        /// </summary>
        public static void SceneLoadDebugResPkgLoadState(bool value)
        {
            debugResPkgLoadState = value;
        }

        private static bool debugResPkgLoadState = true;

        private static bool canRecordPkgEditorConfig = false;

        /// <summary>
        /// 调试分包加载
        /// </summary>
        public static bool DebugResPkgLoadState
        {
            // True only when both the debug flag and the editor config flag are set.
            get { return debugResPkgLoadState && canRecordPkgEditorConfig; }
            set
            {
                if (value == true)
                {
                }
                else
                {

                    // The save must come before the collections are replaced, or the file would be
                    // written from empty sets. Setting false saves again even if recording was
                    // already off.
                    SaveResPkgTxt();
                    basePkgSet = new HashSet<string>();
                    basePkgAtlasDic = new Dictionary<string, HashSet<string>>();
                    basePkgAtlasLoadDic = new Dictionary<string, HashSet<string>>();
                }
                debugResPkgLoadState = value;
            }
        }

        /// <summary>
        /// 保存资源数据
        /// </summary>
        private static void SaveResPkgTxt()
        {
            // Without a prefix the target path would be only the timestamp, so the save stops with
            // an error log.
            if (ExportPathPrefix == string.Empty)
            {
                Debug.LogError("导出路径为空，可能是平台信息不正确导致");
                return;
            }
            DateTime now = DateTime.Now;
            // Time parts are not zero-padded, so 9:05:07 ends in "_9_5_7.txt"; two saves within
            // the same second target the same file.
            string targetPath = ExportPathPrefix + now.Year + "_" + now.Month + "_" + now.Day + "_" + now.Hour + "_" + now.Minute + "_" + now.Second + ".txt";
            // HashSet order is unspecified, so line order in the file can differ between runs.
            var array = basePkgSet.ToArray();
            File.WriteAllLines(targetPath, array);
            ShowImportantInfo("停止记录", "分包资源信息保存完毕，并导出到路径：" + targetPath);
        }

        private static void SaveAtlasTxt(string atlasFolderPath , string atlasLoadFolderPath)
        {
    		string unitySelectPath = "/ArtEdit/AllResources/UI/Resources/";
    		string prefabFileTail = ".prefab";
            DirectoryInfo loadDist = new DirectoryInfo(Application.dataPath + unitySelectPath);
            // Only the top level of the folder is searched; prefabs in subfolders are ignored.
            FileInfo[] loadFInfo = loadDist.GetFiles("*.prefab");
            for (int i = 0; i < loadFInfo.Length; i++)
            {
                // Strips ".prefab", so "LoginPanel.prefab" is matched against the recorded name
                // "LoginPanel".
                if (basePkgSet.Contains(loadFInfo[i].Name.Substring(0, (loadFInfo[i].Name.Length - prefabFileTail.Length))))
                {
                    HandlePrefabAtlas("Assets" + unitySelectPath + loadFInfo[i].Name);
                }
            }

            ExportTxtToTargetFolder(atlasFolderPath, basePkgAtlasDic);
            ExportTxtToTargetFolder(atlasLoadFolderPath, basePkgAtlasLoadDic);
        }

        private static void ExportTxtToTargetFolder(string targetFolder, Dictionary<string, HashSet<string>> atlasDic)
        {
            DirectoryInfo folder = new DirectoryInfo(targetFolder);
            // The folder must already exist, or GetFiles throws.
            FileInfo[] fileArray = folder.GetFiles();
            for (int i = 0; i < fileArray.Length; i++)
            {
                // Drops a four-character extension, so "Common.txt" gives the key "Common"; a name
                // shorter than four characters throws.
                string fileName = fileArray[i].Name.Substring(0, fileArray[i].Name.Length - 4);
                if (atlasDic.ContainsKey(fileName))
                {
                    HashSet<string> targetSet = atlasDic[fileName];
                    string[] strRead = System.IO.File.ReadAllLines(fileArray[i].ToString());
                    for (int j = 0; j < strRead.Length; j++)
                    {
                        // Non-empty lines already on disk join the set, so earlier records are
                        // kept and duplicates collapse.
                        if (strRead[j] != string.Empty)
                        {
                            targetSet.Add(strRead[j]);
                        }
                    }
                }
            }
            // Every key is written, so an atlas with no file yet gets a new "<name>.txt"; files
            // with no matching key are left untouched.
            foreach (var item in atlasDic.Keys)
            {
                HashSet<string> targetSet = atlasDic[item];
                string path = targetFolder + "/" + item + ".txt";
                string[] array = targetSet.ToArray();
                File.WriteAllLines(path, array);
            }
            ShowImportantInfo("停止记录", "图集资源信息保存完毕，并更新到路径：" + targetFolder);
        }


        private static void HandlePrefabAtlas(string path)
        {
        }

        private static void ShowImportantInfo(string typeStr, string contentStr)
        {
        }

        #endregion

        #region Add atlas

        public static void AddAtlasRes(string atlas, string sprite , bool isLoad)
        {
        }

        #endregion

        #region Add other asset

        public static void AddAssetRes(string resName)
        {
        }

        public static void AddSceneAssetRes(string sceneResName)
        {
        }
        #endregion



    }
}
