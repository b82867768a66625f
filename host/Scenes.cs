/*
 * Builds the menu as scene 0, the forest as scene 1, and the guest player that
 * PhotonNetwork.Instantiate spawns under the name GuestPlayer. Each builder creates objects, adds
 * components, and fills each component's fields with the objects and components it works on, so
 * several scripts can share one Text or one CharacterController. Register must run before any
 * scene loads. Object names matter, since the typed commands find objects by name.
 */
using Photon.Chat.Demo;
using Photon.Pun;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes from the real components, with the references their inspectors hold.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Key 0 is the scene Boot loads. The prefab builder runs anew on every Instantiate, so each
    /// spawn is a fresh object.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = Forest;
        PhotonNetwork.Prefabs["GuestPlayer"] = GuestPlayer;
    }

    /// <summary>
    /// The parent is set before localPosition so the offset is relative to it. A GroundCheck at (0,
    /// -1, 0) under the player at (0, 1, 0) lands at world (0, 0, 0), the top of the ground box.
    /// </summary>
    static GameObject Child(string name, GameObject parent, Vector3 localPosition = default)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    static void Menu()
    {
        GameObject welcome = new GameObject("WelcomeText");
        welcome.AddComponent<WelcomeScript>().textBox = welcome.AddComponent<Text>();

        GameObject speedrun = new GameObject("SpeedrunToggle");
        AcctivateSpeedrunTimerMM setting = speedrun.AddComponent<AcctivateSpeedrunTimerMM>();
        setting.checkbox = speedrun.AddComponent<Toggle>();
        // Subscribing toggleTimer here means that changing the checkbox calls it.
        setting.checkbox.onValueChanged += setting.toggleTimer;

        VolumeSlider volume = new GameObject("VolumeSlider").AddComponent<VolumeSlider>();
        volume.mixer = new AudioMixer { name = "MainMixer" };
        volume.txt = Child("VolumeLabel", volume.gameObject).AddComponent<Text>();

        new GameObject("OptionsPanel").AddComponent<triggerOptionMenu>();
        BackgroundSongs songs = new GameObject("Music").AddComponent<BackgroundSongs>();
        songs.music.Add(new AudioClip { name = "Forest Walk" });
        songs.music.Add(new AudioClip { name = "Castle Hall" });
        new GameObject("MainMenu").AddComponent<MainMenu>();
        new GameObject("Exemple").AddComponent<Exemple>();

        GameObject menu = new GameObject("MenuManager");
        menu.AddComponent<MenuManager>().playButton = menu.AddComponent<Button>();
        new GameObject("ChatGui").AddComponent<ChatGui>();
        GameObject channel = new GameObject("ChannelButton");
        Child("ChannelButtonText", channel).AddComponent<Text>();
        channel.AddComponent<IgnoreUiRaycastWhenInactive>();
        // SetChannel runs while the scene is being built, before any Start.
        channel.AddComponent<ChannelSelector>().SetChannel("general");
        GameObject checker = new GameObject("ChatAppIdLabel");
        checker.AddComponent<ChatAppIdCheckerUI>().Description = checker.AddComponent<Text>();
    }

    static GameObject GuestPlayer()
    {
        GameObject guest = new GameObject("GuestPlayer");
        GuestPlayer script = guest.AddComponent<GuestPlayer>();
        script.controller = guest.AddComponent<CharacterController>();
        script.groundCheck = Child("GuestGroundCheck", guest, new Vector3(0, -1, 0)).transform;
        // 1 << 8 is 256, the mask for layer 8, which is the layer Forest gives its ground box.
        script.groundMask = 1 << 8;
        script.playerName = Child("GuestLabel", guest, new Vector3(0, 1.5f, 0)).AddComponent<Text>();
        return guest;
    }

    static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger = false)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        Collider collider = box.AddComponent<Collider>();
        collider.size = size;
        collider.isTrigger = isTrigger;
        return box;
    }

    static Interactible AddInteractible(GameObject target, string scriptToRun, GameObject player)
    {
        Interactible interactible = target.AddComponent<Interactible>();
        interactible.scriptToRun = scriptToRun;
        // The object is its own interaction point, and player is the first person player's
        // transform.
        interactible.interactionTransform = target.transform;
        interactible.player = player.transform;
        return interactible;
    }

    static void Forest()
    {
        // Centred at y -0.5 and 1 unit high, the ground's top face is at y 0. Layer 8 matches the
        // ground mask of both players.
        Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(200, 1, 200)).layer = 8;

        // The enter command uses this name as its default second object.
        GameObject player = new GameObject("First Person Player");
        player.transform.position = new Vector3(0, 1, 0);
        PlayerMovementScript movement = player.AddComponent<PlayerMovementScript>();
        movement.controller = player.AddComponent<CharacterController>();
        movement.groundCheck = Child("GroundCheck", player, new Vector3(0, -1, 0)).transform;
        movement.groundMask = 1 << 8;
        GameObject view = Child("Camera", player, new Vector3(0, 0.8f, 0));
        // MainCamera is the tag Unity's Camera.main looks for, and Click passes Camera.main to
        // raycast filters.
        view.tag = "MainCamera";
        view.AddComponent<Camera>();
        MouseLook look = view.AddComponent<MouseLook>();
        look.playerBody = player.transform;

        GameObject console = new GameObject("DevconsoleEmpty");
        DevConsoleScript devConsole = console.AddComponent<DevConsoleScript>();
        devConsole.consoleLog = console.AddComponent<Text>();
        devConsole.cl_showposText = Child("cl_showpos", console).AddComponent<Text>();
        devConsole.player = player;
        // MouseLook gets the console object and a Scrollbar on it, so it works on the same object
        // that DevConsoleScript sits on.
        look.DevConsole = console;
        look.scrollbar = console.AddComponent<Scrollbar>();

        look.pauseMenu = new GameObject("PauseMenu");
        look.pauseMenu.AddComponent<PauseMenuScript>().optioinsMenu = Child("PauseOptions", look.pauseMenu);

        GameObject dialogueBox = Child("DialagueBox", new GameObject("DialagueBoxEmpty"));
        dialogueBox.AddComponent<IsVisible>();
        GameObject textPanel = Child("TextPanel", dialogueBox);
        textPanel.AddComponent<IsVisible>();
        Text dialogueText = textPanel.AddComponent<Text>();
        // nameText goes to Hagrid's Interactible, HagridInteract and the DialagueManager, and
        // dialogueText to the last two, so they all write into the same components.
        Text nameText = Child("Name(GameObject)", dialogueBox).AddComponent<Text>();

        GameObject buttons = new GameObject("ButtonsEmpty");
        buttons.AddComponent<TradeButtonsVisible>();
        buttons.AddComponent<TradeButton>();

        // The camera starts at world (0, 1.8, 0) facing +z, so the coin sits 1.5 units straight
        // ahead at eye level and Hagrid 2.8 units ahead.
        AddInteractible(Box("Gold Coin", new Vector3(0, 1.8f, 1.5f), new Vector3(0.5f, 0.5f, 0.5f)), "Pickup", player);
        new GameObject("SaveCode").AddComponent<WriteToFile>();
        GameObject hagrid = Box("Hagrid", new Vector3(0, 1.5f, 2.8f), new Vector3(1, 3, 1));
        Interactible talk = AddInteractible(hagrid, "HagridInteract", player);
        talk.gameObjectName = nameText;
        talk.tradeButton = Child("TradeButton", buttons).AddComponent<Button>();
        talk.dontTradeButton = Child("DontTradeButton", buttons).AddComponent<Button>();
        HagridInteract hagridInteract = hagrid.AddComponent<HagridInteract>();
        hagridInteract.nameText = nameText;
        hagridInteract.dialogueText = dialogueText;
        hagridInteract.dialague = new Dialague { name = "Hagrid", sentences = new[] { "Hello there, traveller.", "Is that a Gold Coin? I'll trade you a wand and a spell for it.", "Look after them well." } };

        WandAndSpellRotate spell = new GameObject("SpellEmpty").AddComponent<WandAndSpellRotate>();
        spell.gameObject.AddComponent<Renderer>();
        spell.transform.position = new Vector3(1, 1.5f, 2);
        // The spell gets a Renderer, mode 1 and speedX 2. The wand has no Renderer, keeps mode 0,
        // and gets speedY 90 instead.
        spell.mode = 1;
        spell.speedX = 2;
        spell.start = true;
        WandAndSpellRotate wand = new GameObject("Wand").AddComponent<WandAndSpellRotate>();
        wand.transform.position = new Vector3(-1, 1.5f, 2);
        wand.speedY = 90;
        wand.start = true;

        SpeedrunTimer timer = new GameObject("SpeedrunTimer").AddComponent<SpeedrunTimer>();
        timer.timer = timer.gameObject.AddComponent<Text>();
        timer.timerToggle = new GameObject("SpeedrunTimerToggle").AddComponent<Toggle>();
        // The lambda drops the new toggle value and only calls valueChange.
        timer.timerToggle.onValueChanged += on => timer.valueChange();

        GameObject elevator = new GameObject("Elevator");
        elevator.transform.position = new Vector3(20, 0, 0);
        // The doors sit at world (20.5, 1, -1) and (19.5, 1, -1), with the rotation centre between
        // them at (20, 1, -1).
        Child("Elevator-RightDoor", elevator, new Vector3(0.5f, 1, -1));
        Child("Elevator-LeftDoor", elevator, new Vector3(-0.5f, 1, -1));
        Child("DoorRotationCenter", elevator, new Vector3(0, 1, -1));
        // Centred at z -3 and 2 units deep, this trigger spans z -4 to -2, just in front of the
        // doors.
        Box("ElevatorDoorTrigger", new Vector3(20, 1, -3), new Vector3(2, 2, 2), true).AddComponent<ElevatorDoorOpen>();
        // DoorClose is placed at world (20, 1, 0) and then reparented. The parent setter keeps its
        // world position, so its local position becomes (0, 1, 0) and it moves with the elevator.
        Box("DoorClose", new Vector3(20, 1, 0), new Vector3(2, 2, 2), true).AddComponent<ElevatorDown>().transform.parent = elevator.transform;
        Box("StopElevatorCube", new Vector3(20, -20, 0), new Vector3(2, 1, 2), true).AddComponent<StopElevator>();

        TeleportWithTrigger teleport = Box("Teleport", new Vector3(-20, 1, 0), new Vector3(2, 2, 2), true).AddComponent<TeleportWithTrigger>();
        teleport.TeleportGoal = new GameObject("TeleportGoal").transform;
        teleport.TeleportGoal.position = new Vector3(50, 1, 50);
        // The teleport gets the player's own CharacterController, the same instance
        // PlayerMovementScript holds.
        teleport.controller = movement.controller;
        EpicScript epic = Box("EpicZone", new Vector3(-40, 1, 0), new Vector3(4, 4, 4), true).AddComponent<EpicScript>();
        epic.FPP = player;
        epic.epicSong = epic.gameObject.AddComponent<AudioSource>();
        SetPresenceBoxes presence = Box("PresenceZone", new Vector3(0, 1, -20), new Vector3(4, 4, 4), true).AddComponent<SetPresenceBoxes>();
        presence.detailsL = "In forest";
        presence.stateL = "At Hagrid's hut";

        new GameObject("SentientCloud").AddComponent<SentientCloud>().transform.position = new Vector3(10, 30, 10);
        DialagueManager dialogue = new GameObject("DialagueManager").AddComponent<DialagueManager>();
        dialogue.nameText = nameText;
        dialogue.dialogueText = dialogueText;
        dialogue.gameObject.AddComponent<DialagueTrigger>().dialague = new Dialague { name = "Signpost", sentences = new[] { "Welcome to the forest.", "Hagrid lives straight ahead." } };
        new GameObject("MainMenuButton").AddComponent<ActivateMainMenu>();

        GameObject prefab = new GameObject("GuestPlayer");
        // This object is inactive, so Frame and GameObject.Find pass over it, while Named still
        // finds it. PhotonNetwork.Instantiate builds guests from the registered builder, not from
        // this object.
        prefab.SetActive(false);
        new GameObject("GameManager").AddComponent<GameManager>().player = prefab;
    }
}
