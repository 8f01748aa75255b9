using System;
using System.IO;
using UnityEngine;
using Xunit;

// the tests share the game's static managers
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestScene
{
    static TestScene()
    {
        //tests write config files into a copy of the shipped config folder
        string folder = Path.Combine(AppContext.BaseDirectory, "TestConfig");
        Directory.CreateDirectory(folder);
        foreach (string file in Directory.GetFiles(FileUtil.configFolder))
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
        // Switched only after copying, so tests write into the copy and the shipped folder stays
        // untouched.
        FileUtil.configFolder = folder;
    }

    /// <summary>Builds the example's scene and runs its first frame: the start brings the module up and shows the map.</summary>
    public static Scene Start()
    {
        Scene scene = Scene.Build();
        EngineLoop.RunFrame(0.02f);
        return scene;
    }

    public static void RunFrames(int count)
    {
        // A fixed 0.02-second step, so 10 frames advance 0.2 seconds.
        for (int i = 0; i < count; i++)
            EngineLoop.RunFrame(0.02f);
    }
}
