using System;
using System.Buffers.Binary;
using System.IO;
using I2.Loc;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine stand-in, PlayerPrefs and several scripts keep static state, so each test starts a
/// new scene on a first run's state; the helpers do the host's part, as the example does.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.NewScene();
        PlayerPrefs.DeleteAll();
        Input.touches = new Touch[0];
        Application.openedURL = null;
        Store.isThisPurchased = false;
        LocalizationManager.CurrentLanguage = "English";
        Screen.height = 1920;
    }

    // A scene object as the engine loads it: inactive until its fields are set.
    protected static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(deltaTime);
    }

    protected static Touch Moved(float x, float y, float dx, float dy)
    {
        return new Touch { phase = TouchPhase.Moved, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy), deltaTime = 0.02f };
    }

    // A file: URL to a plist holding the given keys and values.
    protected static string PlistFile(string entries)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "<plist version=\"1.0\">\n<dict>\n" + entries + "\n</dict>\n</plist>\n");
        return "file://" + path;
    }

    // A file: URL to a PNG header of the given width and height, all that loading an icon reads.
    protected static string PngFile(int size)
    {
        byte[] header = new byte[24];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(header, 0);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(16), size);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(20), size);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, header);
        return "file://" + path;
    }
}
