// Stands in for ToLua's LuaInterface.LuaFileUtils (over KeraLua): reads Lua files from search folders for the loader.
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        static LuaFileUtils instance;
        protected readonly List<string> searchPaths = new List<string>();

        // The project replaces it with its own loader (a subclass).
        public static LuaFileUtils Instance
        {
            get { return instance ?? (instance = new LuaFileUtils()); }
            set { instance = value; }
        }

        public void AddSearchPath(string path)
        {
            path = path.Replace('\\', '/').TrimEnd('/');
            if (!searchPaths.Contains(path))
                searchPaths.Add(path);
        }

        // fileName is a path or a name relative to a search folder ("a/b" or "a/b.lua"); null when no file has it.
        public virtual byte[] ReadFile(string fileName)
        {
            if (!fileName.EndsWith(".lua"))
                fileName += ".lua";
            if (Path.IsPathRooted(fileName))
                return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
            foreach (string dir in searchPaths)
            {
                string path = dir + "/" + fileName;
                if (File.Exists(path))
                    return File.ReadAllBytes(path);
            }
            return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
        }
    }
}
