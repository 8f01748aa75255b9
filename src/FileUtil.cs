/*
 * Reads and writes JSON configs named name.json in configFolder, remembering one update callback
 * per name at load and calling it after each write of that name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// 配置文件：配置目录下的 名称.json
/// </summary>
public class FileUtil
{
    //配置目录，默认是程序旁边的Config
    public static string configFolder = Path.Combine(AppContext.BaseDirectory, "Config");

    private static Dictionary<string, Action<string>> upgradeCallbacks = new Dictionary<string, Action<string>>();

    /// <summary>
    /// 读配置到cfg，文件不存在时cfg不变；配置更新时调用callback（encrypted：没有调用方用到）
    /// </summary>
    public static void loadConfig<T>(string name, ref T cfg, Action<string> callback, bool encrypted)
    {
        // Replaces any earlier callback for this name, even with null, which silences later
        // writes.
        upgradeCallbacks[name] = callback;
        string path = Path.Combine(configFolder, name + ".json");
        if (File.Exists(path))
        {
            // A missing file leaves cfg as given, so callers preset it, e.g. to an empty list.
            cfg = JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }
    }

    /// <summary>
    /// 写配置文件，然后通知这个配置的更新回调
    /// </summary>
    public static void writeConfigToFile(string name, object cfg, bool encrypted)
    {
        File.WriteAllText(Path.Combine(configFolder, name + ".json"), JsonConvert.SerializeObject(cfg, Formatting.Indented));
        if (upgradeCallbacks.ContainsKey(name) && upgradeCallbacks[name] != null)
        {
            upgradeCallbacks[name](name);
        }
    }
}
