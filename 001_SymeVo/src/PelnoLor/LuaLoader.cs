using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Tool;
using LuaInterface;

namespace PelnoLor
{
    /// <summary>
    /// The game's Lua file loader. A file that the update downloaded (AddLuaFileSet) is read from
    /// DataPath/AllResources; any other from the search paths, then from the loader it replaced.
    /// </summary>
    public class LuaLoader : LuaFileUtils
    {
        private readonly List<string> m_updatedFiles = new List<string>();
        private readonly LuaFileUtils m_previous;

        public LuaLoader(LuaFileUtils previous)
        {
            m_previous = previous;
        }

        /// <summary>
        /// name is a name of the md5 list; its file is at DataPath/AllResources/ under the name less
        /// its "_32"/"_64" mark.
        /// </summary>
        public void AddLuaFileSet(string name)
        {
            string saveName = name.Replace('\\', '/');
            if (saveName.StartsWithIgnoreCase("_32"))
            {
                saveName = saveName.Replace("_32", string.Empty);
            }
            else if (saveName.StartsWithIgnoreCase("_64"))
            {
                saveName = saveName.Replace("_64", string.Empty);
            }
            lock (m_updatedFiles)
            {
                if (!m_updatedFiles.Contains(saveName))
                {
                    m_updatedFiles.Add(saveName);
                }
            }
        }

        public override byte[] ReadFile(string fileName)
        {
            string name = fileName.Replace('\\', '/');
            if (!name.EndsWith(".lua"))
            {
                name += ".lua";
            }
            string updated = FindUpdated(name);
            if (updated != null)
            {
                string path = Define.DataPath + "AllResources/" + updated;
                if (File.Exists(path))
                {
                    return File.ReadAllBytes(path);
                }
            }
            byte[] code = base.ReadFile(fileName);
            if (code == null && m_previous != null && m_previous != this)
            {
                code = m_previous.ReadFile(fileName);
            }
            return code;
        }

        /// <summary>
        /// The downloaded file that is name, or ends with "/" + name.
        /// </summary>
        private string FindUpdated(string name)
        {
            lock (m_updatedFiles)
            {
                foreach (string file in m_updatedFiles)
                {
                    if (file == name || file.EndsWith("/" + name))
                    {
                        return file;
                    }
                }
            }
            return null;
        }
    }
}
