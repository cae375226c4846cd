using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: plays the engine host's part. It loads Menu, then turns each typed command into frames
/// at 30 a second, with touches, the back key and contacts, and prints what the screen shows.
/// </summary>
public static class Program
{
    const float frameTime = 1f / 30;

    static readonly string[] usages = { "tap NAME", "swipe NAME left|right|up|down", "back", "wait SECONDS", "enter NAME", "leave NAME", "move NAME X Y" };
    static readonly string[] directions = { "left", "right", "up", "down" };
    static bool loaded;

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Load("Menu");
        Console.WriteLine(Show());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    /// <summary>
    /// Runs one command and returns what the screen shows after it, or says what is mistaken.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string usage = Array.Find(usages, u => words.Length > 0 && u.Split(' ')[0] == words[0]);
        if (usage == null || usage.Split(' ').Length != words.Length)
        {
            return "unknown command '" + line + "'; commands: " + string.Join(", ", usages);
        }
        string[] parts = usage.Split(' ');
        GameObject target = parts.Length > 1 && parts[1] == "NAME" ? GameObject.Find(words[1]) : null;
        if (parts.Length > 1 && parts[1] == "NAME" && target == null)
        {
            return "nothing named '" + words[1] + "' in " + Application.loadedLevelName;
        }
        float[] numbers = new float[words.Length];
        for (int i = 1; i < words.Length; i++)
        {
            if (parts[i].ToUpper() == parts[i] && parts[i] != "NAME" && !float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
            {
                return "'" + words[i] + "' is not a number";
            }
        }
        Vector2 spot;
        GameObject player = GameObject.Find("Player");
        loaded = false;
        switch (words[0])
        {
            case "tap":
            case "swipe":
                int direction = words[0] == "tap" ? 0 : Array.IndexOf(directions, words[2]);
                if (direction < 0)
                {
                    return "swipe left, right, up or down, not '" + words[2] + "'";
                }
                if (!OnScreen(target, out spot))
                {
                    return words[1] + " has no GUI texture on screen";
                }
                Vector2 end = spot;
                if (words[0] == "swipe")
                {
                    end.x += new[] { -1, 1, 0, 0 }[direction] * Screen.width / 3f;
                    end.y += new[] { 0, 0, 1, -1 }[direction] * Screen.height / 3f;
                }
                Frame(KeyCode.None, new Touch { phase = TouchPhase.Began, position = spot });
                Frame(KeyCode.None, new Touch { phase = TouchPhase.Ended, position = end });
                break;
            case "back":
                Frame(KeyCode.Escape);
                break;
            case "wait":
                for (int frame = 0; frame < Math.Round(numbers[1] * 30); frame++)
                {
                    Frame(KeyCode.None);
                }
                break;
            case "move":
                target.transform.position = new Vector3(numbers[2], numbers[3], target.transform.position.z);
                Frame(KeyCode.None);
                break;
            default:
                if (player == null)
                {
                    return "no Player in " + Application.loadedLevelName;
                }
                Engine.Contact(player, target, words[0] == "enter");
                Frame(KeyCode.None);
                break;
        }
        if (loaded)
        {
            // The screen shows a scene loaded at the end of the last frame once it has run a frame.
            Frame(KeyCode.None);
        }
        return Show();
    }

    static void Frame(KeyCode key, params Touch[] touches)
    {
        int loads = Engine.loads;
        Engine.Frame(frameTime, key, touches);
        loaded = Engine.loads != loads;
    }

    /// <summary>
    /// The loaded scene, each GUI text (with its colour where it is not white) and each GUI texture on
    /// screen that has a texture.
    /// </summary>
    public static string Show()
    {
        StringBuilder line = new StringBuilder(Application.loadedLevelName);
        foreach (GameObject gameObject in Engine.objects)
        {
            GUIText text = gameObject.guiText;
            if (text != null)
            {
                line.Append(" | \"" + text.text + "\"" + (text.color.Equals(Color.white) ? "" : text.color.Equals(Color.gray) ? " gray" : " " + text.color));
            }
            Vector2 spot;
            if (OnScreen(gameObject, out spot) && gameObject.guiTexture.texture != null)
            {
                Vector3 position = gameObject.transform.position;
                line.Append(" | " + gameObject.name + ": " + gameObject.guiTexture.texture.name + " at " + position.x.ToString("0.##") + ", " + position.y.ToString("0.##"));
            }
        }
        return line.ToString();
    }

    /// <summary>
    /// Whether the object's GUI texture lies partly on screen, and the centre of that part in pixels.
    /// </summary>
    static bool OnScreen(GameObject gameObject, out Vector2 spot)
    {
        spot = new Vector2();
        if (gameObject.guiTexture == null)
        {
            return false;
        }
        Vector3 centre = gameObject.transform.position;
        Vector3 size = gameObject.transform.localScale;
        float left = Math.Max(0, centre.x - size.x / 2);
        float right = Math.Min(1, centre.x + size.x / 2);
        float bottom = Math.Max(0, centre.y - size.y / 2);
        float top = Math.Min(1, centre.y + size.y / 2);
        spot = new Vector2((left + right) / 2 * Screen.width, (bottom + top) / 2 * Screen.height);
        return left < right && bottom < top;
    }
}
