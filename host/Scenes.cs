/*
 * Builds each scene in code when Engine loads it. Register gives Engine one builder per scene
 * name. Each builder makes named objects through Button, Label and Body and adds the game's
 * scripts to them. Button and Label place objects in viewport units, where 0 to 1 spans the
 * screen, which is how Program shows and taps them. Body places world objects with a tag and a
 * Collider2D for the contacts the host starts. AddScene order sets the indices: Menu 0, MenuLevel
 * 1, MenuOptions 2, MenuAbout 3, then Level1 to Level15 as 4 to 18.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, built in plain code in place of scene files: the scripts on named objects, with
/// placeholder art whose names say what it is.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("MenuLevel", MenuLevel);
        Engine.AddScene("MenuOptions", MenuOptions);
        Engine.AddScene("MenuAbout", MenuAbout);
        for (int number = 1; number <= 15; number++)
        {
            // The copy gives each builder its own level; otherwise every lambda would capture the
            // one loop variable and, run after the loop has ended, see 16.
            int level = number;
            Engine.AddScene("Level" + level, () => Level(level));
        }
    }

    static void Menu()
    {
        GameObject music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<Music>();
        new GameObject("ad host").AddComponent<MainMenuAdControl>();
        new GameObject("ad control").AddComponent<AdmobControlScript>();
        new GameObject("game const").AddComponent<GameConst>();
        // These buttons get a null texture, so Show lists none of them, yet tap still reaches
        // them, because OnScreen needs only the GUITexture component, its position and its scale.
        Button("play", 0.5f, 0.6f, 0.2f, 0.1f, null).AddComponent<PlayButton>();
        Button("options", 0.5f, 0.45f, 0.2f, 0.1f, null).AddComponent<OptionsButton>();
        Button("about", 0.5f, 0.3f, 0.2f, 0.1f, null).AddComponent<AboutButton>();
        Button("exit", 0.5f, 0.15f, 0.2f, 0.1f, null).AddComponent<ExitScript>();
        Button("howtoplay", 0.15f, 0.15f, 0.2f, 0.1f, null).AddComponent<GuiHowToPlay>();
        Button("more", 0.85f, 0.3f, 0.2f, 0.1f, null).AddComponent<GuiHowToPlay>();
        Button("rategame", 0.85f, 0.15f, 0.2f, 0.1f, null).AddComponent<GuiHowToPlay>();
        // The help panel starts wholly below the screen: its y span of -2.05 to -0.05 clamps to
        // bottom 0 and top -0.05, so OnScreen is false and the panel is neither listed nor
        // tappable until something moves it.
        Button("help", 0, -1.05f, 2, 2, "help_panel").AddComponent<GuiHelpCont>();
        // Its x span of 0 to 3 clamps to the full screen width, so it counts as on screen and Show
        // lists it at 1.5, 0.5.
        Button("helppages", 1.5f, 0.5f, 3, 1, "help_pages").AddComponent<HelpSlide>();
        Button("helpexit", 0.9f, 0.9f, 0.1f, 0.1f, null).AddComponent<GuiHowToPlayExit>();
        Body("bird", "Untagged", 0, 3, false).AddComponent<BirdScriptMenu>();
    }

    /// <summary>
    /// What every menu page has: the ad control, the rising panel and the back button 666.
    /// </summary>
    static void MenuPage()
    {
        new GameObject("ad control").AddComponent<AdmobControlScript>();
        new GameObject("panel").AddComponent<ButtonsLevel>();
        // Named 666, so the command tap 666 reaches it.
        Button("666", 0.1f, 0.9f, 0.1f, 0.1f, null).AddComponent<Button1Script>();
    }

    static void MenuLevel()
    {
        MenuPage();
        for (int number = 1; number <= 15; number++)
        {
            // Five columns by three rows, with integer division choosing the row: button 7 has
            // index 6, so x is 0.2 + 0.15 × 1 = 0.35 and y is 0.7 - 0.2 × 1 = 0.5.
            GameObject button = Button(number.ToString(), 0.2f + 0.15f * ((number - 1) % 5), 0.7f - 0.2f * ((number - 1) / 5), 0.1f, 0.15f, null);
            button.AddComponent<GUIText>().text = number.ToString();
            button.AddComponent<Button1Script>();
            button.AddComponent<GUITextSize>();
        }
    }

    static void MenuOptions()
    {
        MenuPage();
        Label("title", "OPTIONS", 0.5f, 0.85f).AddComponent<GuiTextSizeSmall>();
        MuteMusic music = Button("music", 0.35f, 0.5f, 0.2f, 0.2f, "music_on").AddComponent<MuteMusic>();
        music.playText = music.guiTexture.texture;
        music.muteText = new Texture("music_off");
        MuteSound sound = Button("sound", 0.65f, 0.5f, 0.2f, 0.2f, "sound_on").AddComponent<MuteSound>();
        sound.playText = sound.guiTexture.texture;
        sound.muteText = new Texture("sound_off");
    }

    static void MenuAbout()
    {
        MenuPage();
        Label("credits", "(c) the authors", 0.5f, 0.1f).AddComponent<GuiCC>();
    }

    static void Level(int number)
    {
        new GameObject("ad control").AddComponent<AdmobControlScript>();
        // Centred at 0.5, 0.5 with size 1 by 1, this textureless button covers the screen, so its
        // HitTest holds at any point, and a swipe on slide starts at pixel 640, 360.
        Button("slide", 0.5f, 0.5f, 1, 1, null).AddComponent<GuiSlide>();
        GameObject player = Body("Player", "Player", 0, 0, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        PlayerMove move = player.AddComponent<PlayerMove>();
        move.foncik = new Font("count_font");
        move.letsGo = new AudioClip("start_clip");
        move.hyc = new AudioClip("jump_clip");
        move.sword = new AudioClip("sword_clip");
        move.guiCount = new Texture("count_texture");
        Button("jump", 0.1f, 0.15f, 0.2f, 0.3f, null).AddComponent<GuiJump>();
        Label("score", "", 0.1f, 0.95f).AddComponent<GUITextNumberScript>();
        Label("time", "", 0.85f, 0.95f).AddComponent<GuiTextTime>();
        GameObject floor = Body("floor", "Floor", 0, -1, false);
        Body("monster", "Moonster", 25, 0, false);
        // A trigger collider makes Engine send OnTrigger...2D messages with a Collider2D, which
        // AIScript handles; player and floor, neither a trigger, get OnCollision...2D instead.
        AIScript enemy = Body("enemy", "Untagged", 10, 0, true).AddComponent<AIScript>();
        enemy.guiTextureLeft = new Texture("hint_left");
        enemy.guiTextureUp = new Texture("hint_up");
        enemy.guiTextureRight = new Texture("hint_right");
        enemy.guiTextureDown = new Texture("hint_down");
        Body("enemy1", "Untagged", 15, 0, true).AddComponent<AIScript1>();
        Body("bird", "Untagged", 5, 3, false).AddComponent<BirdScript>();
        Body("moon", "Untagged", 8, 4, false).AddComponent<MoonScript>();
        Body("camera", "Untagged", 3, 0, false).AddComponent<CamerMove>();
        Body("background", "Untagged", 3, 0, false).AddComponent<BackMove>();
        // Contact only queues the touch: the first frame after the load sends Enter to both player
        // and floor, and each later frame sends Stay.
        Engine.Contact(player, floor, true);
    }

    static GameObject Button(string name, float x, float y, float width, float height, string texture)
    {
        GameObject button = new GameObject(name);
        button.transform.position = new Vector3(x, y);
        button.transform.localScale = new Vector3(width, height, 1);
        button.AddComponent<GUITexture>().texture = texture == null ? null : new Texture(texture);
        return button;
    }

    static GameObject Label(string name, string text, float x, float y)
    {
        GameObject label = new GameObject(name);
        label.transform.position = new Vector3(x, y);
        label.AddComponent<GUIText>().text = text;
        return label;
    }

    /// <summary>
    /// An object in the world, with a collider for the contacts that the host starts.
    /// </summary>
    static GameObject Body(string name, string tag, float x, float y, bool trigger)
    {
        GameObject body = new GameObject(name);
        body.tag = tag;
        body.transform.position = new Vector3(x, y);
        body.AddComponent<Collider2D>().isTrigger = trigger;
        return body;
    }
}
